using UnityEngine;
public class ComprobarConexion : MonoBehaviour
{
    public static ComprobarConexion comprobarInternet;

    void Awake()
    {
        if (comprobarInternet == null)
        {
            comprobarInternet = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else if (comprobarInternet != this)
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
    /// <summary>
    /// A blocking HTTP request on the calling thread. Any exception, such as a timeout or DNS
    /// failure, counts as no connection. Opening the response stream is enough; nothing is read.
    /// </summary>
    public bool comprobarConexionInternet()
    {
        try
        {
            using (System.Net.WebClient cliente = new System.Net.WebClient())
            using (System.IO.Stream flujo = cliente.OpenRead("http://www.google.com/"))
            {
                return true; // si hay conexión a internet.
            }
        }
        catch
        {
            return false; // No hay conexión a internet.
        }
    }
}
