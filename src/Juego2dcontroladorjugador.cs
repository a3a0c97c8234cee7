using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;


public class Juego2dcontroladorjugador : MonoBehaviour
{
	public float maxSpeed = 140f;
	public float speed = 140f;
	private float h;
	private Rigidbody2D rb2d;
	private Animator anim;
	// Use this for initialization
	void Start()
	{
		rb2d = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update()
	{
		anim.SetFloat("Speed", Mathf.Abs(rb2d.velocity.x));
	}

	void FixedUpdate()
	{
		// Obetenemos el valor del eje horizontal
		h = CrossPlatformInputManager.GetAxis("Horizontal");
		Debug.Log(h);
		// Añadimos velocidad al personaje con respecto al eje horizontal
		rb2d.velocity = new Vector2(h * speed, rb2d.velocity.y);
		// Between -0.1 and 0.1 the scale is left alone, so the character keeps facing its last
		// direction.
		if (h > 0.1f)
		{
			transform.localScale = new Vector3(0.7155966f, 0.7155966f, 0.7155966f);
		}
		if (h < -0.1f)
		{
			transform.localScale = new Vector3(-0.7155966f, 0.7155966f, 0.7155966f);
		}
	}
}
