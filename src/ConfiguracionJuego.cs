/*
 * Holds the shadow, volume and quality settings in a single instance that lives across scenes. It
 * stores them as JSON in a file under the persistent data path. The settings are loaded once when
 * the first instance wakes, and `guardar` rewrites the whole file.
 */
using UnityEngine;
using System.IO;

public class ConfiguracionJuego: MonoBehaviour
{
    private string rutaArchivo;
    public static ConfiguracionJuego configuracionjuego;
    public int nivelSombras = 4;
    public float nivelVolumenGeneral = 1;
    public int nivelCalidad = 7;

    void Awake()
    {
        // The path is set before the singleton check because `cargar` reads it in the same Awake.
        rutaArchivo = Application.persistentDataPath + "/datos.dat";
        if (configuracionjuego == null)
        {
            configuracionjuego = this;
            cargar();
            DontDestroyOnLoad(this.gameObject);
        }
        else if (configuracionjuego != this)
        {
            Destroy(this.gameObject);
        }
    }
    // Start is called before the first frame update
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
    public void guardar() {
        DatosAGuardarConfiguracion datos = new DatosAGuardarConfiguracion();
        datos.nivelSombras = nivelSombras;
        datos.nivelVolumenGeneral= nivelVolumenGeneral;
        datos.nivelCalidad = nivelCalidad;
        File.WriteAllText(rutaArchivo, JsonUtility.ToJson(datos));
    }
    /// <summary>
    /// Falls back to 1, 4 and 7, the same values as the field initializers, when the file is
    /// missing or unreadable.
    /// </summary>
    public void  cargar() {
        DatosAGuardarConfiguracion datos = null;
        if (File.Exists(rutaArchivo)){
            // A malformed file makes FromJson throw ArgumentException, which is caught here and
            // treated as having no saved data.
            try { datos = JsonUtility.FromJson<DatosAGuardarConfiguracion>(File.ReadAllText(rutaArchivo)); }
            catch (System.ArgumentException) { datos = null; }
        }
        if (datos != null) {
            nivelVolumenGeneral = datos.nivelVolumenGeneral;
            nivelSombras = datos.nivelSombras;
            nivelCalidad = datos.nivelCalidad;
        }
        else {
            nivelVolumenGeneral = 1;
            nivelSombras = 4;
            nivelCalidad = 7;
        }
    }
}

/// <summary>
/// Must stay serializable, with public fields, for JsonUtility to read and write it.
/// </summary>
[System.Serializable]
class DatosAGuardarConfiguracion
{
    public int nivelSombras, nivelCalidad;
    public float nivelVolumenGeneral;
}
