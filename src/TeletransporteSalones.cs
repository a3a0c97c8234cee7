/*
 * Shows the boton object while a collider is inside this object's trigger and hides it when the
 * collider leaves, starting hidden.
 */
using UnityEngine;

public class TeletransporteSalones : MonoBehaviour
{
    public Transform boton;
    void Start()                                            //el metodo start solo se usa para poner inactivo el boton en el principio
    {
        boton.gameObject.SetActive(false);
    }

    /// <summary>
    /// The collider argument is not checked, so any collider entering the trigger shows the button.
    /// </summary>
    public void OnTriggerEnter(Collider Player)            //cuando el trigger colisiona con le player entonces activara la opcion de boton
    {
        boton.gameObject.SetActive(true);
    }

    public void OnTriggerExit(Collider Player)             //cuando el trigger ya no esta colisionando con le player entonces cambiara la opcion boton a inactivo
    {
        boton.gameObject.SetActive(false);
    }
}
