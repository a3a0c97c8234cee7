/*
 * Moves this object along its local x and z axes at moveSpeed units per second whenever the
 * joystick is off center; normalizing discards how far the stick is pushed.
 */
using UnityEngine;

public class PlayerExample : MonoBehaviour
{

    public float moveSpeed;
    public Joystick joystick;

    private void Update()
    {
        Vector3 nextVelocity = (Vector3.right * joystick.Horizontal + Vector3.forward * joystick.Vertical).normalized;
        transform.Translate(nextVelocity * moveSpeed * Time.deltaTime);
    }
}
