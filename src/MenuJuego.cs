/*
 * Drives an in-game menu made of a main panel, a button that opens it, two subpanels and a loading
 * screen, by setting which of them are active. The public open and close methods switch among
 * these panels. salir shows the loading screen and starts a coroutine that loads the MenuPrincipal
 * scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuJuego : MonoBehaviour
{
    public Transform Menu;
    public Transform BotonMenu;
    public Transform submenuConfiguracion;
    public Transform submenuMas;
    public Transform pantallaCargando;
    // Start is called before the first frame update
    void Start()
    {
        Menu.gameObject.SetActive(false);
        BotonMenu.gameObject.SetActive(true);
        submenuMas.gameObject.SetActive(false);
        submenuConfiguracion.gameObject.SetActive(false);

    }
    public void abrirMenu()
    {
        Menu.gameObject.SetActive(true);
        submenuMas.gameObject.SetActive(false);
        submenuConfiguracion.gameObject.SetActive(false);
        BotonMenu.gameObject.SetActive(false);
    }
    public void cerarMenu()
    {
        Menu.gameObject.SetActive(false);
        submenuMas.gameObject.SetActive(false);
        submenuConfiguracion.gameObject.SetActive(false);
        BotonMenu.gameObject.SetActive(true);
    }

    public void salir()
    {
        pantallaCargando.gameObject.SetActive(true);
        StartCoroutine(cargarMenuPrincipal());
    }
    public void abrirConfiguracion()
    {
        submenuConfiguracion.gameObject.SetActive(true);
        submenuMas.gameObject.SetActive(false);
        Menu.gameObject.SetActive(false);
    }
    public void cerrarConfiguracion()
    {
        submenuConfiguracion.gameObject.SetActive(false);
        submenuMas.gameObject.SetActive(false);
        Menu.gameObject.SetActive(true);
    }
    public void abrirMas()
    {
        submenuMas.gameObject.SetActive(true);
        submenuConfiguracion.gameObject.SetActive(false);
        Menu.gameObject.SetActive(false);
    }
    public void cerrarMas()
    {
        submenuMas.gameObject.SetActive(false);
        submenuConfiguracion.gameObject.SetActive(false);
        Menu.gameObject.SetActive(true);
    }
    IEnumerator cargarMenuPrincipal()
    {
        // Waits one frame before starting the load, so the loading screen turned on in salir can
        // be drawn first.
        yield return null;
        AsyncOperation ao = SceneManager.LoadSceneAsync("MenuPrincipal");
        // While activation is not allowed, Unity stops the reported progress at 0.9 and isDone
        // stays false. The loop below keeps polling until that value is reached, then allows the
        // scene to switch.
        ao.allowSceneActivation = false;
        while (!ao.isDone)
        {
            if (ao.progress == 0.9f)
            {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }
}
