using UnityEngine;

public class DiaYNoche : MonoBehaviour
{    

    // Update is called once per frame
    void Update()
    {
        // Orbits the origin about the X axis at 1 degree per second, so a full cycle takes 360
        // seconds. LookAt keeps the light aimed at the origin.
        transform.RotateAround(Vector3.zero, Vector3.right, 1f * Time.deltaTime);
        transform.LookAt(Vector3.zero);
    }

   
}
