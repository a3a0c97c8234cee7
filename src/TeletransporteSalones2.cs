/*
 * Works like the single-button trigger, but toggles two button objects together: both are hidden
 * at start, shown when a collider enters the trigger and hidden when it leaves.
 */
using UnityEngine;

public class TeletransporteSalones2 : MonoBehaviour
{
    public Transform boton1, boton2;                        //este script es el mismo que el de teletransporte salones, con la diferencia que este es para el teletransporte de pisos, asi que usa dos botones

    void Start()
    {
        boton1.gameObject.SetActive(false);
        boton2.gameObject.SetActive(false);
    }

    public void OnTriggerEnter(Collider Player)
    {
        // Both buttons change together because neither handler checks which collider entered or
        // left.
        boton1.gameObject.SetActive(true);              //boton1 es el que sea se usara en el desplazamientoX y boton2 es el que se usara en el deslpazamientoZ, para esto es necesarios colocar el trigger y boton apropiado en la escena 
        boton2.gameObject.SetActive(true);
    }

    public void OnTriggerExit(Collider Player)
    {
        boton1.gameObject.SetActive(false);
        boton2.gameObject.SetActive(false);
    }
}
