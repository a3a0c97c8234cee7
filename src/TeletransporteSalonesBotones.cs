/*
 * Teleports the player between fixed destinations by writing hard-coded local positions and Euler
 * angles into assigned Transforms, then naming the destination in a UI Text. Each public method
 * handles one destination: it always places jugador and, depending on the destination, also moves
 * one shared set of props (Armario, pupitres, three ventiladores, lavamanos and three retretes)
 * into that room. The same props are reused for every room, so anything a method leaves untouched
 * stays where the previous call put it, and what the scene shows depends on call order. Start only
 * sets the label and moves nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class TeletransporteSalonesBotones : MonoBehaviour
{
    /// <summary>
    /// Moved by every method. All values are local and therefore relative to the parent, so
    /// reparenting jugador or any prop in the scene shifts where the same numbers land.
    /// </summary>
    public Transform jugador;
    /// <summary>
    /// One Armario and one pupitres object serve every classroom, and each irSalon method that sets
    /// them overwrites the previous pose. The two bathroom methods, volverAlPatio, irSalon1,
    /// irSalon16 and irInformatica all leave them where they were.
    /// </summary>
    public Transform pupitres,Armario;
    /// <summary>
    /// Among the fans, irSalon1 and irSalon16 set only ventilador1 and ventilador2, so ventilador3
    /// keeps the pose from the last classroom that placed it.
    /// </summary>
    public Transform ventilador1, ventilador2, ventilador3;
	
	/// <summary>
	/// lavamanos and the three retretes are moved only by irBañoHombres and irBañoMujeres; no other
	/// method touches them.
	/// </summary>
	public Transform lavamanos;
	
	public Transform retrete1;
	public Transform retrete2;
	public Transform retrete3;
	
    /// <summary>
    /// Written last in every method. If any Transform above is unassigned, the method throws at
    /// that line, the earlier moves stay applied, and the label keeps the previous destination.
    /// </summary>
    public Text texto;

    void Start()
    {
        // Sets the same text as volverAlPatio without moving jugador, so the label and the
        // position agree only if the player starts at that spot.
        texto.text = "Estás en el patio";
    }

    /// <summary>
    /// Places lavamanos and the three retretes first, then the player, then the label. Each
    /// assignment writes a different Transform, so reordering them changes nothing once the method
    /// returns.
    /// </summary>
    public void irBañoHombres()
    {
        lavamanos.localPosition = new Vector3(-136.8447f, 48.862f, 3883.443f);
        lavamanos.localEulerAngles = new Vector3(-90.00001f, 0, -90.00001f);
		
		// The three retretes share y and rotation and step by a fixed offset: retrete1 to retrete2
		// is +4.67 in x and +4.31 in z, and retrete2 to retrete3 is +4.52 and +4.16.
		retrete1.localPosition = new Vector3(-178.6216f, 53.00139f, 3855.274f);
        retrete1.localEulerAngles = new Vector3(-90.00001f, 0, 137.339f);
		
		retrete2.localPosition = new Vector3(-173.9502f, 53.00139f, 3859.579f);
        retrete2.localEulerAngles = new Vector3(-90.00001f, 0, 137.339f);
		
		retrete3.localPosition = new Vector3(-169.433f, 53.00139f, 3863.742f);
        retrete3.localEulerAngles = new Vector3(-90.00001f, 0, 137.339f);
		
		

        jugador.localPosition = new Vector3(-155.59f, 51.26f, 3866.3f);
        // Setting the full Euler triple with x and z at 0 clears any pitch or roll the player had.
        // Unity stores -139.62 as 220.38 and reports that value when read back.
        jugador.localEulerAngles = new Vector3(0, -139.62f, 0);
		
        texto.text = "Estás en baño de los hombres";
		
		
		
    }

    /// <summary>
    /// Uses the same props as irBañoHombres at other positions; here each retrete steps about +4.56
    /// in x and +4.4 to +4.5 in z from the previous one.
    /// </summary>
    public void irBañoMujeres()
    {
        lavamanos.localPosition = new Vector3(-196.28f, 49.58f, 3855.51f);
        // Unlike in irBañoHombres, the sink's local rotation has all three angles nonzero.
        lavamanos.localEulerAngles = new Vector3(-87.799f, 46.584f, 43.022f);
		
		retrete1.localPosition = new Vector3(-180.78f, 53.00139f, 3857.62f);
        // Same x and z angles as in irBañoHombres, but with y at 180 instead of 0.
        retrete1.localEulerAngles = new Vector3(-90.00001f, 180, 137.339f);
		
		retrete2.localPosition = new Vector3(-176.22f, 53.00139f, 3862.04f);
        retrete2.localEulerAngles = new Vector3(-90.00001f, 180, 137.339f);
		
		retrete3.localPosition = new Vector3(-171.66f, 53.00139f, 3866.56f);
        retrete3.localEulerAngles = new Vector3(-90.00001f, 180, 137.339f);

        jugador.localPosition = new Vector3(-172.65f, 50.42f, 3880.81f);
        jugador.localEulerAngles = new Vector3(0, -139.62f, 0);
		
        texto.text = "Estás en baño de los mujeres";
    }

    /// <summary>
    /// Moves only jugador; every prop stays in the last room that placed it.
    /// </summary>
    public void volverAlPatio()
    {
        jugador.localPosition = new Vector3(-18.51f, 13.08f, -7.06f);
        // Quaternion.Euler(0, 0, 0) is the identity rotation, the same result as setting
        // localEulerAngles to Vector3.zero.
        jugador.localRotation = Quaternion.Euler(0, 0, 0);
		
        texto.text = "Estás en el patio";
    }
	
	/// <summary>
	/// The classroom methods share one order: Armario, jugador, pupitres, the three ventiladores,
	/// then the label. Armario keeps an x angle of -89.98 and a z angle of 0 in every classroom
	/// except 14 and 15, and among those rooms only its y angle changes.
	/// </summary>
	public void irSalon12()
    {	
		Armario.localPosition = new Vector3(-195.5743f, 62.09457f, 3962.146f);
        Armario.localEulerAngles = new Vector3(-89.98f, 0, 0);
		
        jugador.localPosition = new Vector3(-170.13f, 63.94f, 3960.86f);
        jugador.localEulerAngles = new Vector3(0, -136.959f, 0);

        pupitres.localPosition = new Vector3(-156.5632f, 7.863701f, 3900.467f);
        // pupitres is a single object turned as a whole. Its y angle is 0 here and in irSalon13, 2
        // and 3; 180 in irSalon11 and 4; 90 in irSalon5 and 10; and -90 in irSalon6 to 9.
        pupitres.localEulerAngles = new Vector3(0, 0, 0);
		
		ventilador1.localPosition = new Vector3(-188.62f, 69.15475f, 3935.76f);
        // In irSalon11, 12 and 13 the fans get yaws of 0, 180 and 90; irSalon2 and irSalon3 turn
        // ventilador3 to 180 instead.
        ventilador1.localEulerAngles = new Vector3(0f, 0f, 0);

        ventilador2.localPosition = new Vector3(-164.65f, 69.15475f, 3965.2f);
        ventilador2.localEulerAngles = new Vector3(0f, 180f, 0);
		
		ventilador3.localPosition = new Vector3(-200.75f, 69.15475f, 3950.70f);
        ventilador3.localEulerAngles = new Vector3(0f, 90f, 0);

        texto.text = "Estás en el salón 12";
    }
	
	public void irSalon11()
    {	
		Armario.localPosition = new Vector3(-200.48f, 62.10f, 3970.46f);
        // Armario and pupitres both get a y angle of 180 here, against 0 in irSalon12, so they
        // face the other way.
        Armario.localEulerAngles = new Vector3(-89.98f, 180, 0);
		
        jugador.localPosition = new Vector3(-176.27f, 63.94f, 3969.51f);
        jugador.localEulerAngles = new Vector3(0, -23.549f, 0);

        pupitres.localPosition = new Vector3(-212.2f, 7.863701f, 4033.2f);
        pupitres.localEulerAngles = new Vector3(0, 180, 0);
		
        ventilador1.localPosition = new Vector3(-185.56f, 69.15475f, 3967.23f);
        ventilador1.localEulerAngles = new Vector3(0f, 0f, 0);

        ventilador2.localPosition = new Vector3(-175.18f, 69.15475f, 3996.69f);
        ventilador2.localEulerAngles = new Vector3(0f, 180f, 0);
		
		ventilador3.localPosition = new Vector3(-199.49f, 69.15475f, 3993.63f);
        ventilador3.localEulerAngles = new Vector3(0f, 90f, 0);

        texto.text = "Estás en el salón 11";
    }
	
    public void irSalon13()
    {
		Armario.localPosition = new Vector3(-95.62f, 62.10f, 3930.26f);
        Armario.localEulerAngles = new Vector3(-89.98f, 0, 0);
		
        jugador.localPosition = new Vector3(-178.04f, 63.94f, 3930.93f);
        jugador.localEulerAngles = new Vector3(0, -171.338f, 0);

        pupitres.localPosition = new Vector3(-156.5f, 7.863701f, 3867.5f);
        pupitres.localEulerAngles = new Vector3(0, 0, 0);
		
        ventilador1.localPosition = new Vector3(-195.95f, 69.15475f, 3904.13f);
        ventilador1.localEulerAngles = new Vector3(0f, 0f, 0);

        ventilador2.localPosition = new Vector3(-164.15f, 69.15475f, 3933.72f);
        ventilador2.localEulerAngles = new Vector3(0f, 180f, 0);
	
		ventilador3.localPosition = new Vector3(-200.676f, 69.15475f, 3919.17f);
        ventilador3.localEulerAngles = new Vector3(0f, 90f, 0);

        texto.text = "Estás en el salón 13";
    }
	
    /// <summary>
    /// irSalon2 repeats irSalon13's x and z for Armario, jugador, pupitres and ventilador1 and
    /// lowers only y. Armario goes from 62.10 to 48.44, a drop of 13.66, and jugador from 63.94 to
    /// 51.26, a drop of 12.68. The player's yaw of -171.338 is also the same.
    /// </summary>
    public void irSalon2()
    {
		Armario.localPosition = new Vector3(-95.62f, 48.44f, 3930.26f);
        Armario.localEulerAngles = new Vector3(-89.98f, 0, 0);
		
        jugador.localPosition = new Vector3(-178.04f, 51.26f, 3930.93f);
        jugador.localEulerAngles = new Vector3(0, -171.338f, 0);

        pupitres.localPosition = new Vector3(-156.5f, -5.90f, 3867.5f);
        pupitres.localEulerAngles = new Vector3(0, 0, 0);
		
        ventilador1.localPosition = new Vector3(-195.95f, 55f, 3904.13f);
        ventilador1.localEulerAngles = new Vector3(0f, 0f, 0);

        ventilador2.localPosition = new Vector3(-165.29f, 54.59f, 3933.72f);
        ventilador2.localEulerAngles = new Vector3(0f, 180f, 0);
	
		ventilador3.localPosition = new Vector3(-182.1f, 54.66f, 3933.88f);
        ventilador3.localEulerAngles = new Vector3(0f, 180f, 0);

        texto.text = "Estás en el salón 2";
    }
	
	public void irSalon3()
    {
		Armario.localPosition = new Vector3(-95.62f, 48.44f, 3962.16f);
        Armario.localEulerAngles = new Vector3(-89.98f, 0, 0);
		
        jugador.localPosition = new Vector3(-171.98f, 50.35f, 3962.88f);
        jugador.localEulerAngles = new Vector3(0, -139.62f, 0);

        // pupitres matches irSalon12's x and z to within 0.5, with y 13.76 lower (7.8637 there,
        // -5.90 here).
        pupitres.localPosition = new Vector3(-156.5f, -5.90f, 3900f);
        pupitres.localEulerAngles = new Vector3(0, 0, 0);
		
        ventilador1.localPosition = new Vector3(-195.95f, 55f, 3935.63f);
        ventilador1.localEulerAngles = new Vector3(0f, 0f, 0);

        ventilador2.localPosition = new Vector3(-165.29f, 54.59f, 3965.45f);
        ventilador2.localEulerAngles = new Vector3(0f, 180f, 0);
	
		ventilador3.localPosition = new Vector3(-182.1f, 54.66f, 3965.41f);
        ventilador3.localEulerAngles = new Vector3(0f, 180f, 0);

        texto.text = "Estás en el salón 3";
    }
	

    public void irSalon4()
    {
		Armario.localPosition = new Vector3(-200.51f, 48.42f, 3970.62f);
        Armario.localEulerAngles = new Vector3(-89.98f, 180, 0);
		
        jugador.localPosition = new Vector3(-177.5f, 50.35f, 3972f);
        jugador.localEulerAngles = new Vector3(0, -36.152f, 0);

        // pupitres sits within about 1.4 of irSalon11's x and z, 13.76 lower, with the same yaw of
        // 180.
        pupitres.localPosition = new Vector3(-212.3f, -5.90f, 4031.8f);
        pupitres.localEulerAngles = new Vector3(0, 180, 0);
		
        ventilador1.localPosition = new Vector3(-165.72f, 55f, 3996.58f);
        ventilador1.localEulerAngles = new Vector3(0f, 180f, 0);

        ventilador2.localPosition = new Vector3(-182.62f, 54.87f, 3996.61f);
        ventilador2.localEulerAngles = new Vector3(0f, 180, 0);
	
		ventilador3.localPosition = new Vector3(-188.2f, 54.66f, 3967.28f);
        ventilador3.localEulerAngles = new Vector3(0f, 0f, 0);
		
        texto.text = "Estás en el salón 4";
    }

    public void irSalon5()
    {	
		Armario.localPosition = new Vector3(-101.48f, 53.27f, 4047.20f);
        // Armario and pupitres are turned to a y angle of 90 here and in irSalon10, and to -90 in
        // irSalon6 to 9.
        Armario.localEulerAngles = new Vector3(-89.98f, 90f, 0);
		
        jugador.localPosition = new Vector3(-103.39f, 55.16f, 4026.73f);
        jugador.localEulerAngles = new Vector3(0f, -36.152f, 0);

        pupitres.localPosition = new Vector3(-162.7f, -1.2f, 4008.6f);
        pupitres.localEulerAngles = new Vector3(0f, 90f, 0);
		
        ventilador1.localPosition = new Vector3(-127.53f, 59.84f, 4057.1f);
        ventilador1.localEulerAngles = new Vector3(0f, 90, 0);

        ventilador2.localPosition = new Vector3(-127.53f, 59.84f, 4041.06f);
        ventilador2.localEulerAngles = new Vector3(0f, 90, 0);
	
		ventilador3.localPosition = new Vector3(-97.98f, 59.84f, 4017.95f);
        // ventilador3 faces the opposite way (-90) from the other two fans in this room.
        ventilador3.localEulerAngles = new Vector3(0f, -90f, 0);

        texto.text = "Estás en el salón 5";
    }

    public void irSalon6()
    {
		Armario.localPosition = new Vector3(-92.67f, 53.27f, 4052.4f);
        Armario.localEulerAngles = new Vector3(-89.98f, -90f, 0);
		
        jugador.localPosition = new Vector3(-90.31f, 55.16f, 4029.57f);
        jugador.localEulerAngles = new Vector3(0f, 47.68f, 0);

        // pupitres' x and z match irSalon9; only y differs, -1.2 here and 12.5 there.
        pupitres.localPosition = new Vector3(-30.3f, -1.2f, 4064.4f);
        pupitres.localEulerAngles = new Vector3(0f, -90, 0);
		
		ventilador1.localPosition = new Vector3(-66.47f, 59.84f, 4032.56f);
        ventilador1.localEulerAngles = new Vector3(0f, -90, 0);

        ventilador2.localPosition = new Vector3(-96.18f, 59.84f, 4056.55f);
        ventilador2.localEulerAngles = new Vector3(0f, 90, 0);
	
		ventilador3.localPosition = new Vector3(-66.47f, 59.84f, 4016.13f);
        ventilador3.localEulerAngles = new Vector3(0f, -90, 0);

        texto.text = "Estás en el salón 6";
    }
	
	/// <summary>
	/// irSalon7 and irSalon8 share x and z for Armario, pupitres and all three fans. irSalon8
	/// raises their y by 13.49, 13.7 and 14.01 (59.84 to 73.85) respectively. Only jugador's x and
	/// z differ between the two.
	/// </summary>
	public void irSalon7()
    {
		Armario.localPosition = new Vector3(-61.27f, 53.28f, 4052.4f);
        Armario.localEulerAngles = new Vector3(-89.98f, -90f, 0);
		
        jugador.localPosition = new Vector3(-61.94f, 55.16f, 4028.75f);
        jugador.localEulerAngles = new Vector3(0f, 47.68f, 0);

        pupitres.localPosition = new Vector3(1.3f, -1.2f, 4064.4f);
        pupitres.localEulerAngles = new Vector3(0f, -90, 0);
		
		ventilador1.localPosition = new Vector3(-34.97f, 59.84f, 4032.56f);
        ventilador1.localEulerAngles = new Vector3(0f, -90, 0);

        ventilador2.localPosition = new Vector3(-64.7f, 59.84f, 4055.95f);
        ventilador2.localEulerAngles = new Vector3(0f, 90, 0);
	
		ventilador3.localPosition = new Vector3(-34.95f, 59.84f, 4016.13f);
        ventilador3.localEulerAngles = new Vector3(0f, -90, 0);

        texto.text = "Estás en el salón 7";
    }
	
	public void irSalon8()
    {
		Armario.localPosition = new Vector3(-61.27f, 66.77f, 4052.4f);
        Armario.localEulerAngles = new Vector3(-89.98f, -90f, 0);
		
        jugador.localPosition = new Vector3(-61.56f, 69.15f, 4032.79f);
        jugador.localEulerAngles = new Vector3(0f, 47.68f, 0);

        pupitres.localPosition = new Vector3(1.3f, 12.5f, 4064.4f);
        pupitres.localEulerAngles = new Vector3(0f, -90, 0);
		
		ventilador1.localPosition = new Vector3(-34.97f, 73.85f, 4032.56f);
        ventilador1.localEulerAngles = new Vector3(0f, -90, 0);

        ventilador2.localPosition = new Vector3(-64.7f, 73.85f, 4055.95f);
        ventilador2.localEulerAngles = new Vector3(0f, 90, 0);
	
		ventilador3.localPosition = new Vector3(-34.95f, 73.85f, 4016.13f);
        ventilador3.localEulerAngles = new Vector3(0f, -90, 0);

        texto.text = "Estás en el salón 8";
    }
	
	public void irSalon9()
    {
		Armario.localPosition = new Vector3(-92.81f, 66.76f, 4052.4f);
        Armario.localEulerAngles = new Vector3(-89.98f, -90f, 0);
		
        jugador.localPosition = new Vector3(-91.10f, 68.89f, 4030.9f);
        jugador.localEulerAngles = new Vector3(0f, 47.68f, 0);

        pupitres.localPosition = new Vector3(-30.3f, 12.5f, 4064.4f);
        pupitres.localEulerAngles = new Vector3(0f, -90, 0);
		
		ventilador1.localPosition = new Vector3(-66.46999f, 73.85f, 4032.56f);
        ventilador1.localEulerAngles = new Vector3(0f, -90, 0);

        ventilador2.localPosition = new Vector3(-96.2f, 73.85f, 4036.05f);
        ventilador2.localEulerAngles = new Vector3(0f, 90, 0);
	
		ventilador3.localPosition = new Vector3(-66.45f, 73.85f, 4016.13f);
        ventilador3.localEulerAngles = new Vector3(0f, -90, 0);

        texto.text = "Estás en el salón 9";
    }
	
	/// <summary>
	/// Here ventilador1 is turned to -90, while the other two fans are at 90.
	/// </summary>
	public void irSalon10()
    {
		Armario.localPosition = new Vector3(-101.57f, 66.76f, 4047.23f);
        Armario.localEulerAngles = new Vector3(-89.98f, 90f, 0);
		
        jugador.localPosition = new Vector3(-102.56f, 68.89f, 4030.24f);
        // Same player yaw, -69.61, as in irSalon15.
        jugador.localEulerAngles = new Vector3(0f, -69.61f, 0);

        pupitres.localPosition = new Vector3(-163.7f, 12.5f, 4008.2f);
        pupitres.localEulerAngles = new Vector3(0, 90, 0);
		
		ventilador1.localPosition = new Vector3(-98.02f, 73.85f, 4027.70f);
        ventilador1.localEulerAngles = new Vector3(0f, -90, 0);

        ventilador2.localPosition = new Vector3(-127.59f, 73.85f, 4039.49f);
        ventilador2.localEulerAngles = new Vector3(0f, 90, 0);
	
		ventilador3.localPosition = new Vector3(-127.6f, 73.85f, 4054.28f);
        ventilador3.localEulerAngles = new Vector3(0f, 90, 0);

        texto.text = "Estás en el salón 10";
    }
	
	/// <summary>
	/// The angles here are not multiples of 90: Armario gets a z angle of -43.99, and the fans get
	/// yaws of about -41.5, -43.1 and 126.9. irSalon14 reuses every prop rotation except those of
	/// pupitres, Armario's y angle and the player's yaw.
	/// </summary>
	public void irSalon15()
    {	
		Armario.localPosition = new Vector3(-152.11f, 62.45f, 3826.91f);
        Armario.localEulerAngles = new Vector3(-89.9999f, 180, -43.98999f);
		
        jugador.localPosition = new Vector3(-136.12f, 64.44f, 3841.97f);
        jugador.localEulerAngles = new Vector3(0f, -69.61f, 0);

        pupitres.localPosition = new Vector3(-204.2f, 8.1f, 3857.8f);
        pupitres.localEulerAngles = new Vector3(0, 131.894f, 0);
		
        ventilador1.localPosition = new Vector3(-140.04f, 68.45f, 3834.42f);
        ventilador1.localEulerAngles = new Vector3(0f, -41.493f, 0);

        ventilador2.localPosition = new Vector3(-151.42f, 68.23f, 3822.81f);
        ventilador2.localEulerAngles = new Vector3(0f, -43.068f, 0);
	
		ventilador3.localPosition = new Vector3(-152.98f, 68.56f, 3863.25f);
        ventilador3.localEulerAngles = new Vector3(0f, 126.871f, 0);

        texto.text = "Estás en el salón 15";
    }
	
	public void irSalon14()
    {	
		Armario.localPosition = new Vector3(-185.67f, 62.45f, 3865.46f);
        Armario.localEulerAngles = new Vector3(-89.9999f, 0, -43.98999f);
		
        jugador.localPosition = new Vector3(-172.07f, 64.44f, 3879.15f);
        // -189.22 is the same heading as 170.78, and pupitres' 316.315 is the same as -43.685.
        // Unity accepts angles outside -180..180 and reports them in 0..360 when read back.
        jugador.localEulerAngles = new Vector3(0f, -189.22f, 0);

        pupitres.localPosition = new Vector3(-114.7f, 8.1f, 3849.5f);
        pupitres.localEulerAngles = new Vector3(0, 316.315f, 0);
		
        ventilador1.localPosition = new Vector3(-164.73f, 68.45f, 3852.89f);
        ventilador1.localEulerAngles = new Vector3(0f, -41.493f, 0);

        ventilador2.localPosition = new Vector3(-176.11f, 68.23f, 3841.28f);
        ventilador2.localEulerAngles = new Vector3(0f, -43.068f, 0);
	
		ventilador3.localPosition = new Vector3(-179.83f, 68.56f, 3878.75f);
        ventilador3.localEulerAngles = new Vector3(0f, 126.871f, 0);

        texto.text = "Estás en el salón 14";
    }
	
    /// <summary>
    /// Moves only jugador, ventilador1 and ventilador2; Armario, pupitres, ventilador3 and the
    /// bathroom props keep the pose of whichever method last set them.
    /// </summary>
    public void irSalon16()
    {
        jugador.localPosition = new Vector3(-167.71f, 78.17f, 3897.86f);
        jugador.localEulerAngles = new Vector3(0, -111.579f, 0);
		
		ventilador1.localPosition = new Vector3(-185.216f, 84.33f, 3869.541f);
        ventilador1.localEulerAngles = new Vector3(0f, -46.450f, 0);

        ventilador2.localPosition = new Vector3(-200.93f, 84.28f,3903.76f);
        ventilador2.localEulerAngles = new Vector3(0f, 91.40501f, 0);

        texto.text = "Estás en el salón 16";
    }

    /// <summary>
    /// Moves the same reduced set as irSalon16, with ventilador1 keeping the -46.450 yaw used
    /// there.
    /// </summary>
    public void irSalon1()
    {
        jugador.localPosition = new Vector3(-175.98f, 50.52f, 3899.38f);
        jugador.localEulerAngles = new Vector3(0, -138.632f, 0);
		
		ventilador1.localPosition = new Vector3(-189.77f, 54.56f, 3873.87f);
        ventilador1.localEulerAngles = new Vector3(0f, -46.450f, 0);

        ventilador2.localPosition = new Vector3(-181.83f, 54.51f, 3902.34f);
        ventilador2.localEulerAngles = new Vector3(0f, 180, 0);

        texto.text = "Estás en el salón 1";
    }

    /// <summary>
    /// Moves only jugador, to z 8467.04, far from every other destination, and sets no props.
    /// </summary>
    public void irInformatica()
    {
        jugador.localPosition = new Vector3(52.34f, 73.95f, 8467.04f);
        jugador.localEulerAngles = new Vector3(0, 159.733f, 0);
        texto.text = "Estás en la sala de informática";
    }
}
