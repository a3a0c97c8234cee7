using UnityEngine;

public class Controlesjuego2d : MonoBehaviour
{
    private float dirreccionX;
    private Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        // Cached once; this is null if the object has no Rigidbody2D.
        rb = GetComponent<Rigidbody2D>();
    }

}
