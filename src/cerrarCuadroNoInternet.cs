using UnityEngine;

public class cerrarCuadroNoInternet : MonoBehaviour
{
    public Transform mensaje;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Hides the message rather than destroying it, so it can be shown again.
    /// </summary>
    public void cerrarCuadro()
    {
        mensaje.gameObject.SetActive(false);
    }
}
