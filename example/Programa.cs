/*
 * Runs the game from standard input. Iniciar links Application.quitting to the static terminado
 * flag. Before loading the first scene, it arranges for every loaded scene's name to be printed
 * and handed to Escenas.Construir. Main passes each input line to Ejecutar until input ends or the
 * application quits. Ejecutar dispatches on the first word to fake pointer, trigger, axis, slider
 * or button input, or to print state, and answers a bad or unknown line with one line of output
 * instead of stopping.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// El arranque: hace lo que harían el reproductor de Unity y las escenas. Carga "Comienzo" y lee una
/// orden por línea (las manos del jugador y las esperas); tras cada orden salvo show corre un
/// fotograma de 0.02 s.
/// </summary>
public static class Programa
{
    const float Fotograma = 0.02f;
    /// <summary>
    /// Set only by the quitting handler; once it is true, Main stops reading and does not call Quit
    /// a second time.
    /// </summary>
    static bool terminado;

    public static void Main()
    {
        Iniciar();
        string linea;
        while (!terminado && (linea = Console.ReadLine()) != null)
            Ejecutar(linea);
        // At the end of input the run is closed with a quit, so quitting handlers fire just once
        // either way.
        if (!terminado) Application.Quit();
    }

    public static void Iniciar()
    {
        terminado = false;
        Application.quitting += () => terminado = true;
        // Registered before LoadScene so the first scene is printed and built like every later
        // one.
        SceneManager.sceneLoaded += (escena, modo) =>
        {
            Console.WriteLine("scene: " + escena.name);
            Escenas.Construir(escena.name);
        };
        SceneManager.LoadScene("Comienzo");
    }

    public static void Ejecutar(string linea)
    {
        // Empty words are dropped, so repeated spaces don't shift the fields; a blank line returns
        // here without running a frame.
        var partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0) return;
        try
        {
            switch (partes[0])
            {
                case "show":
                    // Returns instead of breaking, so inspecting state never advances time.
                    if (partes.Length == 1) Mostrar();
                    else MostrarObjeto(Nombre(partes, 0));
                    return;
                case "wait":
                    // Seconds become whole frames by rounding: wait 9.9 gives 495 frames, and with
                    // the frame run after every command 9.92 s pass. A value of 0.01 or less gives
                    // no loop frames. A missing or non-numeric value throws and is reported as a
                    // bad command.
                    for (int i = (int)Math.Round(Numero(partes[1]) / Fotograma); i > 0; i--) Engine.RunFrame(Fotograma);
                    break;
                case "down":
                case "drag":
                case "up":
                    // Words are order, name, x, y: the last two are the screen point and the name
                    // is everything between, so "down Boton Jugar 3 4" hits "Boton Jugar" at (3,
                    // 4).
                    Puntero(partes[0], Objeto(Nombre(partes, 2)), new Vector2(Numero(partes[^2]), Numero(partes[^1])));
                    break;
                case "enter":
                case "exit":
                    // The message carries the Collider of the object named jugador, or null when
                    // there is none; a missing target makes the whole command a no-op.
                    Objeto(Nombre(partes, 0))?.SendMessage(partes[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit",
                        GameObject.Find("jugador")?.GetComponent<Collider>());
                    break;
                case "axis":
                    CrossPlatformInputManager.SetAxis(Nombre(partes, 1), Numero(partes[^1]));
                    break;
                case "slider":
                    var slider = Objeto(Nombre(partes, 1))?.GetComponent<Slider>();
                    if (slider != null) slider.value = Numero(partes[^1]);
                    break;
                default:
                    // Any other single word with a dot is taken as Clase.metodo, a button press.
                    if (partes.Length == 1 && partes[0].Contains('.')) Pulsar(partes[0]);
                    else Console.WriteLine("unknown command: " + linea);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            // Only parse, index and argument errors land here. That covers a missing value, a text
            // that is not a number and a name range that runs past the words, as in "axis" alone.
            // Any other exception propagates out of Ejecutar.
            Console.WriteLine("bad command: " + linea);
        }
        Engine.RunFrame(Fotograma);
    }

    /// <summary>El nombre entre la orden y los últimos valores; puede llevar espacios.</summary>
    static string Nombre(string[] partes, int valores) => string.Join(' ', partes[1..^valores]);

    /// <summary>
    /// Invariant culture: "0.5" parses the same on every machine, and a comma decimal throws.
    /// </summary>
    static float Numero(string texto) => float.Parse(texto, CultureInfo.InvariantCulture);

    static GameObject Objeto(string nombre)
    {
        var objeto = GameObject.Find(nombre);
        // Callers take the null with ?. or an explicit check, so a missing object only costs this
        // line of output.
        if (objeto == null) Console.WriteLine("no active object: " + nombre);
        return objeto;
    }

    /// <summary>Clase.metodo: llama ese método público sin argumentos en el componente activo de esa clase, como un botón.</summary>
    static void Pulsar(string orden)
    {
        int punto = orden.LastIndexOf('.');
        // The class is looked up by full name in the assembly that holds MenuPrincipal; an unknown
        // class leaves tipo null and is reported below as no active component.
        var tipo = typeof(MenuPrincipal).Assembly.GetType(orden[..punto]);
        var componente = tipo == null ? null : UnityEngine.Object.FindObjectOfType(tipo);
        // Type.EmptyTypes picks only the parameterless overload, as a button would call it.
        var metodo = tipo?.GetMethod(orden[(punto + 1)..], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
        // A missing component is checked first, so a class with no active instance reports that
        // even if the method is also missing. Exceptions thrown inside the method are unwrapped
        // and written to standard error, leaving standard output unchanged.
        if (componente == null) Console.WriteLine("no active " + orden[..punto]);
        else if (metodo == null) Console.WriteLine("no method: " + orden);
        else
            try { metodo.Invoke(componente, null); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
    }

    static void Puntero(string orden, GameObject objeto, Vector2 punto)
    {
        if (objeto == null) return;
        var datos = new PointerEventData { position = punto };
        // Every matching handler on the object itself is called, none on its parents or children.
        if (orden == "down") foreach (var h in objeto.GetComponents<IPointerDownHandler>()) h.OnPointerDown(datos);
        if (orden == "drag") foreach (var h in objeto.GetComponents<IDragHandler>()) h.OnDrag(datos);
        if (orden == "up") foreach (var h in objeto.GetComponents<IPointerUpHandler>()) h.OnPointerUp(datos);
    }

    /// <summary>La escena activa y una línea por objeto activo: nombre, texto, si suena, posición.</summary>
    static void Mostrar()
    {
        Console.WriteLine(SceneManager.GetActiveScene().name);
        foreach (GameObject objeto in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
        {
            var linea = objeto.name;
            var texto = objeto.GetComponent<Text>();
            // The text is quoted, and its colour is added only when it is not white, so red text
            // ends with RGBA(1.000, 0.000, 0.000, 1.000).
            if (texto != null) linea += " \"" + texto.text + "\"" + (texto.color.Equals(Color.white) ? "" : " " + texto.color);
            if (objeto.GetComponent<AudioSource>()?.isPlaying == true) linea += " playing";
            if (objeto.transform.position.magnitude > 0) linea += " " + objeto.transform.position;
            Console.WriteLine("  " + linea);
        }
    }

    /// <summary>Cada campo y propiedad pública de tipo valor o texto del Transform y los componentes del objeto.</summary>
    static void MostrarObjeto(string nombre)
    {
        var objeto = Objeto(nombre);
        if (objeto == null) return;
        foreach (var componente in objeto.GetComponents<Component>())
        {
            Console.WriteLine(componente.GetType().Name);
            foreach (var miembro in componente.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                var propiedad = miembro as PropertyInfo;
                // Fields and properties without index parameters are kept; indexers are skipped
                // because reading them needs arguments.
                var tipo = (miembro as FieldInfo)?.FieldType ?? (propiedad?.GetIndexParameters().Length == 0 ? propiedad.PropertyType : null);
                if (tipo != null && (tipo.IsValueType || tipo == typeof(string)))
                    Console.WriteLine("  " + miembro.Name + " = " + (propiedad != null ? propiedad.GetValue(componente) : ((FieldInfo)miembro).GetValue(componente)));
            }
        }
    }
}
