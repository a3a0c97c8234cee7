/*
 * Keeps the player's progress values (money, hearts, three character counters, metres travelled
 * and ten photo counters) in one object that lives across scene loads. The first instance becomes
 * the shared `Almacen` and survives scene changes; any later copy destroys itself. On Start it
 * fills its fields from PlayerPrefs through `cargar`. `guardar` writes the current field values
 * back under the same keys, so other scripts change the fields and then call `guardar` to persist
 * them.
 */
using UnityEngine;

public class AlmacenDeDatos : MonoBehaviour
{
    /// <summary>
    /// Shared instance, set by the first object to run Awake; other scripts reach the saved values
    /// through it.
    /// </summary>
    public static AlmacenDeDatos Almacen;

    //SECCION PARA DECLARAR VARIABLES QUE QUERAMOS GUARDAR y cargar
    public int Dinero = 10, Corazones = 3, Personaje1=3,Personaje2=1,Personaje3=1;
    public int metrosRecorridos = 0;
    public int foto1=0, foto2=0, foto3=0, foto4=0, foto5=0, foto6=0, foto7=0, foto8=0, foto9=0, foto10=0;
    /// <summary>
    /// When a scene holding this object is loaded again, its new copy finds `Almacen` already set
    /// and is destroyed, so only the first instance keeps the data.
    /// </summary>
    void Awake()
    {
        if (Almacen == null)
        {
            Almacen = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else if (Almacen != this)
        {
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// Start runs after every Awake in the scene, so a script that reads `Almacen` in its own Awake
    /// sees the initial field values, not the saved ones.
    /// </summary>
    void Start()
    {
        cargar();
    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Reads each key, or writes its default first and reads that back, so after the first run
    /// every key exists. For example, on a first launch with no "Dinero" key it stores 10 and then
    /// sets `Dinero` to 10.
    /// </summary>
    public void cargar()
    {
        //SECCIÓN PARA CARGAR VARIABLES SI YA EXISTEN EN EL PLAYERPREFS 
        //O DEFINIR UN VALOR INICIAL SI NO EXISTEN(PRIMERA VEZ QUE ABRE EL JUEGO)

        if (PlayerPrefs.HasKey("Dinero")) Dinero = PlayerPrefs.GetInt("Dinero");
        else { PlayerPrefs.SetInt("Dinero", 10); Dinero = PlayerPrefs.GetInt("Dinero"); }

        if (PlayerPrefs.HasKey("Corazones")) Corazones = PlayerPrefs.GetInt("Corazones");
        else { PlayerPrefs.SetInt("Corazones", 3); Corazones = PlayerPrefs.GetInt("Corazones"); }

        if (PlayerPrefs.HasKey("Personaje1")) Personaje1 = PlayerPrefs.GetInt("Personaje1");
        else { PlayerPrefs.SetInt("Personaje1", 3); Personaje1 = PlayerPrefs.GetInt("Personaje1"); }

        if (PlayerPrefs.HasKey("Personaje2")) Personaje2 = PlayerPrefs.GetInt("Personaje2");
        else { PlayerPrefs.SetInt("Personaje2", 1); Personaje2 = PlayerPrefs.GetInt("Personaje2"); }
        
        if (PlayerPrefs.HasKey("Personaje3")) Personaje3 = PlayerPrefs.GetInt("Personaje3");
        else { PlayerPrefs.SetInt("Personaje3", 1); Personaje3 = PlayerPrefs.GetInt("Personaje3"); }

        if (PlayerPrefs.HasKey("metrosRecorridos")) metrosRecorridos = PlayerPrefs.GetInt("metrosRecorridos");
        else { PlayerPrefs.SetInt("metrosRecorridos", 0); metrosRecorridos = PlayerPrefs.GetInt("metrosRecorridos"); }
        // Photo counters start at 0 when their key is missing.
        if (PlayerPrefs.HasKey("foto1")) foto1 = PlayerPrefs.GetInt("foto1");
        else { PlayerPrefs.SetInt("foto1", 0); foto1 = PlayerPrefs.GetInt("foto1"); }
        if (PlayerPrefs.HasKey("foto2")) foto2 = PlayerPrefs.GetInt("foto2");
        else { PlayerPrefs.SetInt("foto2", 0); foto2 = PlayerPrefs.GetInt("foto2"); }
        if (PlayerPrefs.HasKey("foto3")) foto3 = PlayerPrefs.GetInt("foto3");
        else { PlayerPrefs.SetInt("foto3", 0); foto3 = PlayerPrefs.GetInt("foto3"); }
        if (PlayerPrefs.HasKey("foto4")) foto4 = PlayerPrefs.GetInt("foto4");
        else { PlayerPrefs.SetInt("foto4", 0); foto4 = PlayerPrefs.GetInt("foto4"); }
        if (PlayerPrefs.HasKey("foto5")) foto5 = PlayerPrefs.GetInt("foto5");
        else { PlayerPrefs.SetInt("foto5", 0); foto5 = PlayerPrefs.GetInt("foto5"); }
        if (PlayerPrefs.HasKey("foto6")) foto6 = PlayerPrefs.GetInt("foto6");
        else { PlayerPrefs.SetInt("foto6", 0); foto6 = PlayerPrefs.GetInt("foto6"); }
        if (PlayerPrefs.HasKey("foto7")) foto7 = PlayerPrefs.GetInt("foto7");
        else { PlayerPrefs.SetInt("foto7", 0); foto7 = PlayerPrefs.GetInt("foto7"); }
        if (PlayerPrefs.HasKey("foto8")) foto8 = PlayerPrefs.GetInt("foto8");
        else { PlayerPrefs.SetInt("foto8", 0); foto8 = PlayerPrefs.GetInt("foto8"); }
        if (PlayerPrefs.HasKey("foto9")) foto9 = PlayerPrefs.GetInt("foto9");
        else { PlayerPrefs.SetInt("foto9", 0); foto9 = PlayerPrefs.GetInt("foto9"); }
        if (PlayerPrefs.HasKey("foto10")) foto10 = PlayerPrefs.GetInt("foto10");
        else { PlayerPrefs.SetInt("foto10", 0); foto10 = PlayerPrefs.GetInt("foto10"); }
    }

    /// <summary>
    /// Writes all sixteen fields under the same key strings `cargar` reads; a key spelled
    /// differently here would not be loaded back.
    /// </summary>
    public void guardar()
    {
        //SECCION PARA GUARDAR LAS VARIABLES QUE QUERAMOS GUARDAR
      
        PlayerPrefs.SetInt("Dinero", Dinero);
        PlayerPrefs.SetInt("Corazones", Corazones);
        PlayerPrefs.SetInt("Personaje1", Personaje1);
        PlayerPrefs.SetInt("Personaje2", Personaje2);
        PlayerPrefs.SetInt("Personaje3", Personaje3);
        PlayerPrefs.SetInt("metrosRecorridos", metrosRecorridos);
        PlayerPrefs.SetInt("foto1", foto1);
        PlayerPrefs.SetInt("foto2", foto2);
        PlayerPrefs.SetInt("foto3", foto3);
        PlayerPrefs.SetInt("foto4", foto4);
        PlayerPrefs.SetInt("foto5", foto5);
        PlayerPrefs.SetInt("foto6", foto6);
        PlayerPrefs.SetInt("foto7", foto7);
        PlayerPrefs.SetInt("foto8", foto8);
        PlayerPrefs.SetInt("foto9", foto9);
        PlayerPrefs.SetInt("foto10", foto10);
    }
}
