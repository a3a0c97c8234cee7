/*
 * When cargarCinematica is called, loads a scene asynchronously one frame later. Activation is
 * held back until Unity reports progress of 0.9, and then the switch is allowed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class prueba : MonoBehaviour
{
    public void cargarCinematica()
    {
        StartCoroutine(cargarCinema());

    }
    IEnumerator cargarCinema()
    {
        yield return null;
        AsyncOperation ao = SceneManager.LoadSceneAsync("asd");
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {
            //Loaded
            if (ao.progress == 0.9f)
            {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }
}
