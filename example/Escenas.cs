using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cinemachine;
using Cinemachine.Timeline;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;

/// <summary>
/// Lo que harían los archivos de escena: crea los objetos de cada escena y llena los campos de sus
/// scripts. Cada campo recibe su propio objeto, con el nombre del campo.
/// </summary>
public static class Escenas
{
    public static void Construir(string escena)
    {
        switch (escena)
        {
            case "Comienzo":
                Nuevo<ComprobarConexion>();
                Nuevo<ConfiguracionJuego>();
                Nuevo<AlmacenDeDatos>();
                Cablear(Nuevo<ScriptComienzoapp>());
                break;
            case "MenuPrincipal": Menu(); break;
            case "cinematicaPrincipal": Cinematica(); break;
            case "cinematicaPrincipalSedeB": Cablear(Nuevo<ScenaCinematicaPrincipalSedeB>()); break;
            case "inicioGame": Cablear(Nuevo<ScenaCineamaticaPrevencion>()); break;
            case "Juego3dPatio": Patio(Nuevo<FixedJoystick>, Nuevo<FloatingJoystick>); break;
            case "Juego3dPatioSedeB": Patio(Nuevo<FloatingJoystick>, Nuevo<FixedJoystick>); break;
            case "juego2dMenu":
                var jugador = new GameObject("jugador2d");
                jugador.AddComponent<Rigidbody2D>();
                jugador.AddComponent<Animator>();
                jugador.AddComponent<Juego2dcontroladorjugador>();
                jugador.AddComponent<Controlesjuego2d>();
                MenuDelJuego();
                break;
        }
    }

    /// <summary>Un objeto con el nombre dado (o el de la clase) que lleva ese script.</summary>
    static T Nuevo<T>(string nombre) where T : Component => new GameObject(nombre).AddComponent<T>();
    static T Nuevo<T>() where T : Component => Nuevo<T>(typeof(T).Name);

    /// <summary>Da a cada campo público de tipo componente que siga vacío un objeto propio.</summary>
    static T Cablear<T>(T script, string prefijo = "", string excepto = null) where T : Component
    {
        foreach (var campo in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (typeof(Component).IsAssignableFrom(campo.FieldType) && campo.GetValue(script) == null && campo.Name != excepto)
            {
                var objeto = new GameObject(prefijo + campo.Name);
                campo.SetValue(script, campo.FieldType == typeof(Transform) ? objeto.transform : objeto.AddComponent(campo.FieldType));
            }
        return script;
    }

    static void Menu()
    {
        var menu = Cablear(Nuevo<MenuPrincipal>(), excepto: "source");
        foreach (var campo in typeof(MenuPrincipal).GetFields())
        {
            // Se ve solo el panel principal; los botones de sonar y parar los ajusta el menú.
            if (campo.FieldType == typeof(Transform) && campo.Name != "principal" && !campo.Name.StartsWith("btn"))
                ((Transform)campo.GetValue(menu)).gameObject.SetActive(false);
            if (campo.Name.StartsWith("textBtnSonar"))
                ((Text)campo.GetValue(menu)).text = "Escuchar";
        }
        menu.musica.clip = AudioClip.Create("musica", 44100, 2, 44100, false);
        Nuevo<cerrarCuadroNoInternet>().mensaje = menu.pagNoConexion;
        Nuevo<prueba>();
    }

    /// <summary>
    /// La cinemática con su línea de tiempo: dos tomas que apuntan a las cámaras por medio del
    /// director y una que no apunta a nada. Se hace la parte del director: el grafo con el director
    /// como resolutor y el mezclador de la pista.
    /// </summary>
    static void Cinematica()
    {
        Cablear(Nuevo<ScenaCinematicaPrincipal>());
        var director = Nuevo<PlayableDirector>("director");
        var pista = ScriptableObject.CreateInstance<CinemachineTrack>();
        foreach (var camara in new[] { "CM vcam1", "CM vcam2", null })
        {
            var toma = (CinemachineShot)pista.CreateClip<CinemachineShot>().asset;
            toma.VirtualCamera.exposedName = Guid.NewGuid().ToString();
            if (camara != null)
                director.SetReferenceValue(toma.VirtualCamera.exposedName, Nuevo<CinemachineVirtualCameraBase>(camara));
        }
        var grafo = PlayableGraph.Create();
        grafo.SetResolver(director);
        var mezclador = pista.CreateTrackMixer(grafo, director.gameObject, pista.GetClips().Count());
        Console.WriteLine("timeline: " + string.Join(", ", pista.GetClips().Select(c => c.displayName))
            + " (mixer inputs: " + mezclador.GetInputCount() + ")");
    }

    /// <summary>El patio; el visitante camina con el primer joystick.</summary>
    static void Patio(Func<Joystick> joystickDelJugador, Func<Joystick> otroJoystick)
    {
        var jugador = Nuevo<PlayerExample>("jugador");
        jugador.gameObject.AddComponent<Collider>();
        jugador.moveSpeed = 10;
        jugador.joystick = PrepararJoystick(joystickDelJugador());
        PrepararJoystick(otroJoystick());
        Nuevo<FixedButton>();
        Cablear(Nuevo<TeletransporteSalones>());
        Cablear(Nuevo<TeletransporteSalones2>());
        var botones = Nuevo<TeletransporteSalonesBotones>();
        botones.jugador = jugador.transform;
        Cablear(botones);
        var sol = Nuevo<DiaYNoche>("Sol");
        sol.gameObject.AddComponent<Light>();
        sol.transform.position = new Vector3(1020.934f, 915.2f, 0);
        var iluminacion = Nuevo<IluminacionPatio>();
        iluminacion.sol = sol.transform;
        iluminacion.bombillos = new List<Transform> { new GameObject("bombillo1").transform, new GameObject("bombillo2").transform };
        MenuDelJuego();
        Cablear(Nuevo<Configurarjuego>());
        Cablear(Nuevo<TutorialJugar1>());
    }

    /// <summary>Fondo y palanca propios, con el nombre del joystick delante: fondo de 200 en (150, 150).</summary>
    static Joystick PrepararJoystick(Joystick joystick)
    {
        Cablear(joystick, joystick.name + ".");
        joystick.background.position = new Vector3(150, 150, 0);
        joystick.background.sizeDelta = new Vector2(200, 200);
        return joystick;
    }

    static void MenuDelJuego() => Cablear(Nuevo<MenuJuego>()).pantallaCargando.gameObject.SetActive(false);
}
