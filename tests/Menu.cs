/*
 * Plays scripted sessions with the same command lines Programa reads (wait, Clase.metodo, show),
 * through helpers inherited from Partida. Each test then checks the active scene, which panels are
 * active, the audio state, the saved values and the lines printed. Several tests start a second
 * session with NuevaPartida to see what carries over, or what quitting does.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// El comienzo, el menú principal, sus escenas, las cinemáticas y el almacén.
public class Menu : Partida
{
    /// <summary>
    /// Object names of the menu panels; PanelesVisibles keeps the active ones in this order, so a
    /// one-name result means exactly one panel is shown.
    /// </summary>
    static readonly string[] Paneles =
        "principal mas mas_simbolos mas_simbolos_escudo mas_simbolos_bandera mas_simbolos_colores mas_simbolos_himno mas_mision mas_vision mas_historia mas_objetivos mas_resena colegio creditos".Split(' ');

    static string[] PanelesVisibles() => Paneles.Where(Activo).ToArray();

    [Fact]
    public void SinConexionElComienzoAvisaEnRojoYAbreElMenuALosDiezSegundos()
    {
        // With Programa's rounding, wait 9.9 is 495 frames plus the frame after the command: 9.92
        // s, just short of ten. Then wait 0.2 adds 11 frames and crosses it.
        Empezar("wait 9.9");
        var texto = Objeto("textoIndicatorio").GetComponent<Text>();
        Assert.Equal("Conexión a internet fallida, esto te impide algunas opciones del juego", texto.text);
        Assert.Equal(Color.red, texto.color);
        Assert.Equal("Comienzo", Escena);
        Jugar("wait 0.2");
        Assert.Equal("MenuPrincipal", Escena);
        // Only the two scene lines are printed, so the warning appears only in the on-screen text.
        Assert.Equal(new[] { "scene: Comienzo", "scene: MenuPrincipal" }, Lineas());
    }

    [Fact]
    public void LosPanelesSeMuestranDeUnoEnUnoYVolverCallaLasNarraciones()
    {
        IrAlMenu();
        Assert.Equal(new[] { "principal" }, PanelesVisibles());
        Jugar("MenuPrincipal.mas_entrar", "MenuPrincipal.mas_simbolos_entrar", "MenuPrincipal.mas_simbolos_escudo_entrar");
        Assert.Equal(new[] { "mas_simbolos_escudo" }, PanelesVisibles());
        var menu = Componente<MenuPrincipal>();
        // The narration gets a clip and is started while the music is paused, so going back can be
        // seen to stop the one and resume the other.
        menu.msgEscudo.clip = AudioClip.Create("escudo", 100, 1, 44100, false);
        menu.msgEscudo.Play();
        menu.musica.Pause();
        Jugar("MenuPrincipal.mas_simbolos_escudo_atras");
        Assert.Equal(new[] { "mas_simbolos" }, PanelesVisibles());
        Assert.False(menu.msgEscudo.isPlaying);
        Assert.True(menu.musica.isPlaying);
        Jugar("MenuPrincipal.mas_simbolos_atras", "MenuPrincipal.mas_resena_entrar");
        Assert.Equal(new[] { "mas_resena" }, PanelesVisibles());
        Jugar("MenuPrincipal.mas_resena_atras", "MenuPrincipal.mas_atras", "MenuPrincipal.creditos_entrar");
        Assert.Equal(new[] { "creditos" }, PanelesVisibles());
        Jugar("MenuPrincipal.creditos_atras", "MenuPrincipal.colegio_entrar");
        Assert.Equal(new[] { "colegio" }, PanelesVisibles());
        Jugar("MenuPrincipal.colegio_atras");
        Assert.Equal(new[] { "principal" }, PanelesVisibles());
    }

    [Fact]
    public void LaMusicaSuenaEnBucleDesdeElInicioYSePausaYReanuda()
    {
        IrAlMenu();
        var musica = Componente<MenuPrincipal>().musica;
        Assert.True(musica.isPlaying);
        Assert.True(musica.loop);
        Jugar("MenuPrincipal.pausarMusicaFondo");
        Assert.False(musica.isPlaying);
        Jugar("MenuPrincipal.reanudarMusicaFondo");
        Assert.True(musica.isPlaying);
    }

    [Theory]
    [InlineData("MenuPrincipal.cargarCinematica", "cinematicaPrincipal")]
    [InlineData("MenuPrincipal.cargarCinematicaSEDEB", "cinematicaPrincipalSedeB")]
    [InlineData("MenuPrincipal.cargarJuego2d", "juego2dMenu")]
    [InlineData("MenuPrincipal.cargarPrevencion", "inicioGame")]
    public void LosBotonesDelMenuCarganSuEscenaTrasElPanelDeCarga(string boton, string escena)
    {
        IrAlMenu();
        // Taken before the press, because afterwards the menu's scene is unloaded and its
        // component is no longer found.
        var cargando = Componente<MenuPrincipal>().PagCargando.gameObject;
        Jugar(boton);
        Assert.True(cargando.activeSelf);
        Assert.Equal(escena, Escena);
        Assert.Null(Componente<MenuPrincipal>());
    }

    [Fact]
    public void PruebaCargaUnaEscenaVaciaYSalirCierraElJuego()
    {
        IrAlMenu();
        // The scene asd is left holding only the three objects carried over from Comienzo.
        Jugar("prueba.cargarCinematica");
        Assert.Equal("asd", Escena);
        Assert.Equal(new[] { "ComprobarConexion", "ConfiguracionJuego", "AlmacenDeDatos" },
            UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Select(o => o.name));

        NuevaPartida();
        IrAlMenu();
        bool cerrado = false;
        // The handler records that salir quits the application.
        Application.quitting += () => cerrado = true;
        Jugar("MenuPrincipal.salir");
        Assert.True(cerrado);
    }

    [Theory]
    [InlineData("MenuPrincipal.cargarCinematica", "wait 33.9", "Juego3dPatio")]
    [InlineData("MenuPrincipal.cargarCinematicaSEDEB", "wait 34.9", "Juego3dPatioSedeB")]
    [InlineData("MenuPrincipal.cargarPrevencion", "wait 79.9", "MenuPrincipal")]
    public void CadaCinematicaPasaASuEscenaAlTerminar(string boton, string casiElFinal, string siguiente)
    {
        IrAlMenu();
        Jugar(boton, casiElFinal);
        Assert.NotEqual(siguiente, Escena);
        Jugar("wait 0.2");
        Assert.Equal(siguiente, Escena);
    }

    [Theory]
    [InlineData("MenuPrincipal.cargarCinematica", "ScenaCinematicaPrincipal.saltarCinematica", "Juego3dPatio")]
    [InlineData("MenuPrincipal.cargarCinematicaSEDEB", "ScenaCinematicaPrincipalSedeB.SaltarCinematica", "Juego3dPatioSedeB")]
    [InlineData("MenuPrincipal.cargarPrevencion", "ScenaCineamaticaPrevencion.saltarCinematica", "MenuPrincipal")]
    public void SaltarLaCinematicaMuestraLaCargaYPasaEnseguida(string boton, string saltar, string siguiente)
    {
        IrAlMenu();
        Jugar(boton, "wait 1");
        var escena = Escena;
        // The class is found by name in Assembly-CSharp and its public pantallaCargando field is
        // read by reflection, so one test covers all three cinematic classes.
        var cinematica = UnityEngine.Object.FindObjectOfType(Type.GetType(saltar.Split('.')[0] + ", Assembly-CSharp"));
        var pantalla = ((Transform)cinematica.GetType().GetField("pantallaCargando").GetValue(cinematica)).gameObject;
        Assert.False(pantalla.activeSelf);
        Jugar(saltar);
        Assert.True(pantalla.activeSelf);
        Assert.Equal(siguiente, Escena);
        // The cinematic scene was loaded and announced before the skip moved on.
        Assert.Contains("scene: " + escena, Lineas());
    }

    [Fact]
    public void LaLineaDeTiempoDeLaCinematicaNombraLasTomasPorSusCamaras()
    {
        IrAlMenu();
        Jugar("MenuPrincipal.cargarCinematica");
        // Two shots take their cameras' names, a third keeps the type name, and the mixer has one
        // input per shot.
        Assert.Contains("timeline: CM vcam1, CM vcam2, CinemachineShot (mixer inputs: 3)", Lineas());
    }

    [Fact]
    public void ElAlmacenDaValoresInicialesGuardaYLosRecuperaEnLaSiguientePartida()
    {
        Empezar("wait 0.02");
        var almacen = AlmacenDeDatos.Almacen;
        // The values a first start stores are Dinero 10, Corazones 3, Personaje1 3, Personaje2 1
        // and foto10 0, and they are already written to PlayerPrefs.
        Assert.Equal((10, 3, 3, 1, 0), (almacen.Dinero, almacen.Corazones, almacen.Personaje1, almacen.Personaje2, almacen.foto10));
        Assert.Equal(10, PlayerPrefs.GetInt("Dinero"));
        Assert.True(PlayerPrefs.HasKey("foto10"));
        almacen.Dinero = 25;
        almacen.foto3 = 1;
        Jugar("AlmacenDeDatos.guardar");
        // Quitting ends the session, and the next one reads back what was saved: Dinero is 25,
        // foto3 is 1, and Corazones keeps its starting 3.
        Application.Quit();

        NuevaPartida();
        Empezar("wait 0.02");
        Assert.Equal((25, 1, 3), (AlmacenDeDatos.Almacen.Dinero, AlmacenDeDatos.Almacen.foto3, AlmacenDeDatos.Almacen.Corazones));
    }

    [Fact]
    public void UnComienzoRepetidoDestruyeLasCopiasDeLosObjetosUnicos()
    {
        Empezar("wait 0.02");
        var unicos = (ComprobarConexion.comprobarInternet, ConfiguracionJuego.configuracionjuego, AlmacenDeDatos.Almacen);
        // Loading Comienzo again makes second copies; the static references must stay the same and
        // only one component of each kind may remain.
        SceneManager.LoadScene("Comienzo");
        Jugar("wait 0.02");
        Assert.Equal(unicos, (ComprobarConexion.comprobarInternet, ConfiguracionJuego.configuracionjuego, AlmacenDeDatos.Almacen));
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(ComprobarConexion)));
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(ConfiguracionJuego)));
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(AlmacenDeDatos)));
    }

    [Fact]
    public void ElArranqueAvisaDeOrdenesYNombresDesconocidos()
    {
        // Each line gets one reply: an unknown word, a missing object, a class with no active
        // instance in Comienzo, a missing method and a number that won't parse.
        Empezar("saltar", "show nadie", "MenuPrincipal.mas_entrar", "ScriptComienzoapp.volar", "wait x");
        Assert.Equal(new[] { "scene: Comienzo", "unknown command: saltar", "no active object: nadie",
            "no active MenuPrincipal", "no method: ScriptComienzoapp.volar", "bad command: wait x" }, Lineas());
    }
}
