/*
 * On start, checks internet access through
 * ComprobarConexion.comprobarInternet.comprobarConexionInternet and sets textoIndicatorio to a
 * matching message. In both cases it waits 10 seconds, then loads MenuPrincipal asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScriptComienzoapp : MonoBehaviour
{
    public Text textoIndicatorio;

    private void Start()
    {
        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet())
        {
            textoIndicatorio.text = "Esto puede tardar un poco";
            StartCoroutine(cargarSiguienteScena());
        }
        else
        {
            // A failed check only changes the text and turns it red. The next scene still loads.
            textoIndicatorio.text = "Conexión a internet fallida, esto te impide algunas opciones del juego";
            textoIndicatorio.color = Color.red;
            StartCoroutine(cargarSiguienteScena());
        }
    }
    IEnumerator cargarSiguienteScena()
    {
        // The 10-second delay is fixed and does not depend on load time, so the message stays on
        // screen at least that long.
        yield return new WaitForSeconds(10);
        AsyncOperation ao = SceneManager.LoadSceneAsync("MenuPrincipal");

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
