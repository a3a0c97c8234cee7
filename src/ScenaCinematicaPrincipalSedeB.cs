/*
 * Handles the timed scene for the second site. After 35 seconds, or when SaltarCinematica is
 * called, it loads Juego3dPatioSedeB asynchronously and shows the pantallaCargando overlay. espera
 * and SaltarCinematica share the same ending: they start cargarSiguienteScena, then activate the
 * overlay. Unlike the other two variants, the skip method here starts with a capital S, so any
 * button wired to it must use that name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScenaCinematicaPrincipalSedeB : MonoBehaviour                            //este script es para cuando se habra y cierra la cienamtica principal sede B
{
    /// <summary>
    /// Loading overlay, kept off until a load begins.
    /// </summary>
    public Transform pantallaCargando;
    private void Start()                                                                // se inicializa el metodo de espera
    {
        StartCoroutine(espera());
        pantallaCargando.gameObject.SetActive(false);                                   //la capa de carga tiene un metodo de saltar la cienamtica, pero tambien esta desactivada desde el principio para que no se vea cuando inicia la escena
    }

    void Update()
    {
        
    }

    public void SaltarCinematica()                                                      //metodo que llama la capa de carga boton saltear cienmatica
    {
        StartCoroutine(cargarSiguienteScena());
        pantallaCargando.gameObject.SetActive(true);                                    //se muestra la pantalla de carga cuando inicia el metodo carga la siguiente escena
    }
    IEnumerator espera()                                                                // metodo de espera tarda 35 segundos
    {
        yield return new WaitForSeconds(35);
        StartCoroutine(cargarSiguienteScena());                                          //envia a carga siguiente escena
        pantallaCargando.gameObject.SetActive(true);
    }

    IEnumerator cargarSiguienteScena()                                                  //buscar siguiente escena y la guarda en ao                                    
    {
        // The single-frame yield lets the overlay activation that follows the StartCoroutine call
        // take effect before loading begins.
        yield return null;
        AsyncOperation ao = SceneManager.LoadSceneAsync("Juego3dPatioSedeB");

        // Holding activation makes Unity pause progress at exactly 0.9 with isDone false. The loop
        // keeps yielding one frame at a time until the equality check releases it.
        ao.allowSceneActivation = false;
        while (!ao.isDone)
        {
            //Loaded
            if (ao.progress == 0.9f)
            {
                ao.allowSceneActivation = true;                                         //cuando la carga llega al 90% permite activarla
            }
            yield return null;
        }

    }

}
