/*
 * These xUnit tests drive the courtyard scene, its menus and settings, and the 2D game through the
 * Partida helpers. IrAlPatio and IrAlMenu open a starting scene, and Jugar runs steps written as
 * strings: pointer events on a named control, trigger enter and exit, method calls written as
 * Type.method, waits, and axis and slider values. Objeto, Componente and Activo then read the
 * scene state, and Cerca compares vectors approximately. Each assertion depends on the steps
 * before it having advanced the frames. The settings tests also read datos.dat in carpeta, so
 * saving and reloading across NuevaPartida is checked end to end.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Xunit;

// El recorrido del patio, sus menús y ajustes, y el juego 2D.
public class Patio : Partida
{
    [Fact]
    public void ElJoystickFijoLlevaAlVisitanteYElBotonSeMantienePulsado()
    {
        IrAlPatio();
        // 50 px a la derecha del centro (150, 150) de un fondo de 200: media inclinación, velocidad entera.
        Jugar("down FixedJoystick 200 150");
        var joystick = Componente<FixedJoystick>();
        Assert.Equal((0.5f, 0f), (joystick.Horizontal, joystick.Vertical));
        // The handle sits at input times the 100 px radius of a 200 px background: 0.5 gives 50
        // px.
        Assert.Equal(new Vector2(50, 0), joystick.handle.anchoredPosition);
        Jugar("wait 1");
        // 52 fotogramas de 0.02 s a 10 por segundo.
        Cerca(new Vector3(10.4f, 0, 0), Objeto("jugador").transform.position);
        // Releasing stops the movement, so a further second leaves the position unchanged, and the
        // handle returns to the centre.
        Jugar("up FixedJoystick 200 150", "wait 1");
        Cerca(new Vector3(10.4f, 0, 0), Objeto("jugador").transform.position);
        Assert.Equal(Vector2.zero, joystick.handle.anchoredPosition);
        // Girado por el salón 12, camina hacia su propia derecha.
        Jugar("TeletransporteSalonesBotones.irSalon12");
        var jugador = Objeto("jugador").transform;
        var salon = jugador.position;
        Jugar("down FixedJoystick 200 150", "wait 1", "up FixedJoystick 200 150");
        // The player covers the same 10.4 units along its own right vector, so the input is
        // applied relative to its rotation rather than along world X.
        Cerca(salon + jugador.right * 10.4f, jugador.position);

        // The button reports Pressed only between down and up.
        Jugar("down FixedButton 0 0");
        Assert.True(Componente<FixedButton>().Pressed);
        Jugar("up FixedButton 0 0");
        Assert.False(Componente<FixedButton>().Pressed);
    }

    [Fact]
    public void FueraDelRadioElJoystickSeQuedaEnUno()
    {
        IrAlPatio();
        // The point is 250 px above the centre, beyond the 100 px radius, so the input is clamped
        // to 1 and the handle stops at the edge (0, 100).
        Jugar("drag FixedJoystick 150 400");
        var joystick = Componente<FixedJoystick>();
        Assert.Equal((0f, 1f), (joystick.Horizontal, joystick.Vertical));
        Assert.Equal(new Vector2(0, 100), joystick.handle.anchoredPosition);
    }

    [Fact]
    public void EnLaSedeBElJoystickFlotanteApareceDondeSeTocaYLlevaAlVisitante()
    {
        IrAlMenu();
        // One 0.02 s frame after skipping lets the scene start before the hidden background is
        // checked.
        Jugar("MenuPrincipal.cargarCinematicaSEDEB", "ScenaCinematicaPrincipalSedeB.SaltarCinematica", "wait 0.02");
        Assert.False(Activo("FloatingJoystick.background"));
        Jugar("down FloatingJoystick 400 300");
        // The floating background moves to the touch point, so the drag below is measured from
        // (400, 300).
        Assert.Equal(new Vector3(400, 300, 0), Objeto("FloatingJoystick.background").transform.position);
        // A 50 px drag upward on a 100 px radius gives a vertical input of 0.5.
        Jugar("drag FloatingJoystick 400 350");
        Assert.Equal(0.5f, Componente<FloatingJoystick>().Vertical);
        // Vertical input moves the 3D visitor along world Z, not Y.
        Cerca(new Vector3(0, 0, 0.2f), Objeto("jugador").transform.position);
        Jugar("up FloatingJoystick 400 350");
        // Releasing hides the background again and sets the input back to zero.
        Assert.False(Activo("FloatingJoystick.background"));
        Assert.Equal(0f, Componente<FloatingJoystick>().Vertical);
    }

    [Fact]
    public void LasZonasMuestranSusBotonesYCadaSalonMueveAlVisitanteYRotulaElLugar()
    {
        IrAlPatio();
        // Each zone shows its buttons only while the visitor is inside it, and leaving hides them
        // again.
        Assert.False(Activo("boton"));
        Jugar("enter TeletransporteSalones");
        Assert.True(Activo("boton"));
        Jugar("exit TeletransporteSalones", "enter TeletransporteSalones2");
        Assert.False(Activo("boton"));
        Assert.True(Activo("boton1") && Activo("boton2"));
        Jugar("exit TeletransporteSalones2");
        Assert.False(Activo("boton1") || Activo("boton2"));

        Jugar("TeletransporteSalonesBotones.irSalon12");
        var jugador = Objeto("jugador").transform;
        Cerca(new Vector3(-170.13f, 63.94f, 3960.86f), jugador.position);
        // localEulerAngles reports angles from 0 to 360, so a yaw of -136.959 reads as 223.041.
        Cerca(new Vector3(0, 360 - 136.959f, 0), jugador.localEulerAngles);
        Cerca(new Vector3(-156.5632f, 7.863701f, 3900.467f), Objeto("pupitres").transform.position);
        Assert.Equal("Estás en el salón 12", Objeto("texto").GetComponent<Text>().text);
        // Every public method declared on TeletransporteSalonesBotones is called, so any button
        // method added to the class is covered too.
        foreach (var boton in typeof(TeletransporteSalonesBotones).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            // Resetting to the origin first means each call must move the visitor itself to pass.
            jugador.position = Vector3.zero;
            Jugar("TeletransporteSalonesBotones." + boton.Name);
            Assert.NotEqual(Vector3.zero, jugador.position);
            Assert.StartsWith("Estás en ", Objeto("texto").GetComponent<Text>().text);
        }
        // The label left on screen comes from the last method that reflection returned.
        Assert.Equal("Estás en la sala de informática", Objeto("texto").GetComponent<Text>().text);
    }

    [Fact]
    public void ElSolGiraYLasLamparasSeEnciendenEnSuFranjaYSeApaganEnLaOtra()
    {
        IrAlPatio();
        // El sol gira 1 grado por segundo alrededor del eje X. La franja de encendido empieza a 37.33
        // grados, la de apagado a 194.66; entre 97.3 y 109.83 no está en ninguna.
        Jugar("wait 37");
        Assert.False(Activo("bombillo1"));
        // At 38 s the sun has passed 37.33 degrees, so both lamps are on.
        Jugar("wait 1");
        Assert.True(Activo("bombillo1") && Activo("bombillo2"));
        Jugar("wait 62");
        Assert.True(Activo("bombillo1") && Activo("bombillo2"));
        var sol = Objeto("Sol").transform;
        // 5005 fotogramas: 100.1 grados desde (1020.934, 915.2, 0), siempre mirando al origen.
        Assert.Equal(1020.934f, sol.position.x, 0.001f);
        // The angle in the YZ plane is measured with atan2(z, y), with a tolerance of 0.05
        // degrees.
        Assert.Equal(100.1, Math.Atan2(sol.position.z, sol.position.y) * 180 / Math.PI, 0.05);
        Cerca(sol.position.normalized * -1, sol.forward);
        // At 200 s the sun is past 194.66 degrees, inside the off band.
        Jugar("wait 100");
        Assert.False(Activo("bombillo1") || Activo("bombillo2"));
    }

    [Fact]
    public void ElTutorialSeVeDoceSegundos()
    {
        IrAlPatio();
        // The two checks fall 0.1 s on either side of the 12 s mark.
        Jugar("wait 11.9");
        Assert.True(Activo("tutorialCanvas"));
        Jugar("wait 0.2");
        Assert.False(Activo("tutorialCanvas"));
    }

    [Fact]
    public void ElMenuDelJuegoAbreSusSubmenusYSaleAlMenuPrincipal()
    {
        IrAlPatio();
        Assert.True(Activo("BotonMenu") && !Activo("Menu"));
        Jugar("MenuJuego.abrirMenu");
        Assert.True(Activo("Menu") && !Activo("BotonMenu"));
        Jugar("MenuJuego.abrirConfiguracion");
        Assert.True(Activo("submenuConfiguracion") && !Activo("Menu"));
        Jugar("MenuJuego.cerrarConfiguracion", "MenuJuego.abrirMas");
        Assert.True(Activo("submenuMas") && !Activo("submenuConfiguracion") && !Activo("Menu"));
        Jugar("MenuJuego.cerrarMas", "MenuJuego.cerarMenu");
        Assert.True(Activo("BotonMenu") && !Activo("Menu") && !Activo("submenuMas"));
        // The loading screen is taken before salir, while MenuJuego is still in the scene.
        var cargando = Componente<MenuJuego>().pantallaCargando.gameObject;
        Jugar("MenuJuego.salir");
        Assert.True(cargando.activeSelf);
        Assert.Equal("MenuPrincipal", Escena);
    }

    [Fact]
    public void LosAjustesSeAplicanSeGuardanYSeLeenAlVolverAJugar()
    {
        IrAlPatio();
        var luz = Objeto("Sol").GetComponent<Light>();
        Assert.Equal(LightShadows.None, luz.shadows);
        Assert.True(Activo("btnSombras4") && Activo("btnGraficosMedios"));
        // Level 7 matches the medium-graphics button. High selects 9 and low selects 8.
        Assert.Equal(7, QualitySettings.GetQualityLevel());
        Jugar("Configurarjuego.seleccionarGraficosaltos");
        Assert.Equal(9, QualitySettings.GetQualityLevel());
        Jugar("Configurarjuego.seleccionarNivelSombras1", "Configurarjuego.seleccionarGraficosbajos", "slider sonido 0.3");
        Assert.Equal((LightShadows.Hard, LightShadowResolution.Low), (luz.shadows, luz.shadowResolution));
        Assert.Equal(8, QualitySettings.GetQualityLevel());
        Assert.Equal(0.3f, AudioListener.volume);
        Assert.True(Activo("btnSombras1") && !Activo("btnSombras4") && Activo("btnGraficosBajos") && !Activo("btnGraficosMedios"));
        // The save file is JSON text, so the chosen shadow level appears as a field.
        Assert.Contains("\"nivelSombras\":1", File.ReadAllText(Path.Combine(carpeta, "datos.dat")));

        // A new session rereads datos.dat, and the values must come back into the settings, the
        // slider, the light and the buttons.
        NuevaPartida();
        IrAlPatio();
        var ajustes = ConfiguracionJuego.configuracionjuego;
        Assert.Equal((1, 8, 0.3f), (ajustes.nivelSombras, ajustes.nivelCalidad, ajustes.nivelVolumenGeneral));
        Assert.Equal(0.3f, Objeto("sonido").GetComponent<Slider>().value);
        // The new scene has its own Sol, so the light is fetched again.
        luz = Objeto("Sol").GetComponent<Light>();
        Assert.Equal((LightShadows.Hard, LightShadowResolution.Low), (luz.shadows, luz.shadowResolution));
        Assert.True(Activo("btnSombras1") && !Activo("btnSombras4") && Activo("btnGraficosBajos") && !Activo("btnGraficosMedios"));
    }

    [Theory]
    [InlineData("{\"nivelSombras\":2,")]
    [InlineData(null)]
    public void UnDatosDatMalFormadoOAusenteDevuelveLosAjustesPorDefecto(string contenido)
    {
        Empezar();
        var ajustes = ConfiguracionJuego.configuracionjuego;
        (ajustes.nivelSombras, ajustes.nivelCalidad, ajustes.nivelVolumenGeneral) = (2, 9, 0.5f);
        var archivo = Path.Combine(carpeta, "datos.dat");
        if (contenido == null) File.Delete(archivo); else File.WriteAllText(archivo, contenido);
        ajustes.cargar();
        // Both a truncated JSON file and a missing file fall back to shadows 4, quality 7 and
        // volume 1.
        Assert.Equal((4, 7, 1f), (ajustes.nivelSombras, ajustes.nivelCalidad, ajustes.nivelVolumenGeneral));
    }

    [Fact]
    public void EnElJuego2dElEjeDaLaVelocidadElSentidoYLaAnimacion()
    {
        IrAlMenu();
        Jugar("MenuPrincipal.cargarJuego2d", "axis Horizontal -1", "wait 1");
        var jugador = Objeto("jugador2d");
        // The axis value times 140 sets the horizontal velocity. Over 51 frames of 0.02 s at -140
        // the body travels -142.8.
        Assert.Equal(new Vector2(-140, 0), jugador.GetComponent<Rigidbody2D>().velocity);
        // The animator receives the speed without its sign.
        Assert.Equal(140f, jugador.GetComponent<Animator>().GetFloat("Speed"));
        // A negative x scale flips the sprite to face left.
        Assert.Equal(-0.7155966f, jugador.transform.localScale.x);
        // La velocidad mueve al cuerpo desde el fotograma siguiente: 51 fotogramas.
        Cerca(new Vector3(-142.8f, 0, 0), jugador.transform.position);
        // Por debajo de 0.1 el personaje sigue mirando hacia donde miraba; el eje no toca la velocidad vertical.
        jugador.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -3);
        Jugar("axis Horizontal 0.05");
        // 0.05 × 140 = 7 sets x, and y keeps the -3 set above.
        Assert.Equal(new Vector2(7, -3), jugador.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(-0.7155966f, jugador.transform.localScale.x);
    }
}
