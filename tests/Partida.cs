using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

/// <summary>
/// Cada prueba es una partida nueva del arranque (example/): el motor vacío, una carpeta de datos
/// propia, sin internet (el proxy en un puerto cerrado de esta máquina) y la salida recogida.
/// </summary>
public abstract class Partida : IDisposable
{
    protected readonly string carpeta = Directory.CreateTempSubdirectory().FullName;
    protected readonly StringWriter salida = new StringWriter();
    readonly TextWriter consola = Console.Out;

    protected Partida()
    {
        Engine.Reset();
        Application.persistentDataPath = carpeta;
        CrossPlatformInputManager.SetAxis("Horizontal", 0);
        var cerrado = new TcpListener(IPAddress.Loopback, 0);
        cerrado.Start();
        UsarProxy(((IPEndPoint)cerrado.LocalEndpoint).Port);
        cerrado.Stop();
        Console.SetOut(salida);
    }

    public virtual void Dispose()
    {
        Console.SetOut(consola);
        Directory.Delete(carpeta, true);
    }

    // WebClient sigue a WebRequest.DefaultWebProxy, que toma HttpClient.DefaultProxy una sola vez.
#pragma warning disable SYSLIB0014
    protected static void UsarProxy(int puerto) =>
        WebRequest.DefaultWebProxy = HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + puerto);
#pragma warning restore SYSLIB0014

    protected static void Empezar(params string[] ordenes)
    {
        Programa.Iniciar();
        Jugar(ordenes);
    }

    protected static void Jugar(params string[] ordenes)
    {
        foreach (var orden in ordenes) Programa.Ejecutar(orden);
    }

    /// <summary>Una partida nueva sobre la misma carpeta de datos, como al volver a abrir el juego.</summary>
    protected static void NuevaPartida() => Engine.Reset();

    protected static void IrAlMenu() => Empezar("wait 10.1");

    /// <summary>Al patio por la cinemática saltada, y un fotograma en el que empiezan sus scripts.</summary>
    protected static void IrAlPatio()
    {
        IrAlMenu();
        Jugar("MenuPrincipal.cargarCinematica", "ScenaCinematicaPrincipal.saltarCinematica", "wait 0.02");
    }

    protected static string Escena => SceneManager.GetActiveScene().name;
    protected static GameObject Objeto(string nombre) => GameObject.Find(nombre);
    protected static bool Activo(string nombre) => GameObject.Find(nombre) != null;
    protected static T Componente<T>() where T : Component => (T)UnityEngine.Object.FindObjectOfType(typeof(T));
    protected string[] Lineas() => salida.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

    protected static void Cerca(Vector3 esperado, Vector3 real) =>
        Assert.True((esperado - real).magnitude < 0.01f, $"esperado {esperado}, real {real}");
}
