/*
 * Turns a list of lamp objects on and off according to how far the sol transform is from two fixed
 * points. Start hides every lamp. Each frame, being more than 100 and less than 1000 units from
 * the first point switches them on, and the same range around the second point switches them off.
 */
using System.Collections.Generic;
using UnityEngine;

public class IluminacionPatio : MonoBehaviour
{
    public Transform sol; // Asigna el GameObject con tu script en el inspector
    public List<Transform> bombillos;

    // Start is called before the first frame update
    void Start()
    {
        foreach (var item in bombillos)
        {
            item.gameObject.SetActive(false);
        }
    }
    void Update()
    {
        float distanceThreshold = 100f;
        float maxDistance = 1000f;
        Vector3 posicion1 = new Vector3(1020.934f, -214.5629f, 889.6901f);
        Vector3 posicion2 = new Vector3(1020.934f, -144.9806f, -903.6407f);
        float distance1 = Vector3.Distance(sol.position, posicion1);
        if (distance1 > distanceThreshold && distance1 < maxDistance)
        {
            foreach (var item in bombillos)
            {
                item.gameObject.SetActive(true);
            }
        }
        float distance2 = Vector3.Distance(sol.position, posicion2);

        // This runs after the first check, so if both distances are in range in one frame the
        // lamps end up inactive. Outside both ranges they keep their last state.
        if (distance2 > distanceThreshold && distance2 < maxDistance)
        {
            foreach (var item in bombillos)
            {
                item.gameObject.SetActive(false);
            }
        }
    }
}
