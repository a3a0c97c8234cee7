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
            //[0 - 0.9] >> [0 - 1]
            float progress = Mathf.Clamp01(ao.progress / 0.9f);

            //Loaded
            if (ao.progress == 0.9f)
            {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }
}
