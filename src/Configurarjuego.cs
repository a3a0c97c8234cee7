/*
 * Drives the settings menu. On Start it reads the values stored in
 * `ConfiguracionJuego.configuracionjuego` and calls the matching selection methods to restore the
 * scene light, the quality level and the button highlights. Each selection method applies its
 * setting, shows one highlight object in its group and hides the others, then saves through
 * `ConfiguracionJuego`. The volume slider is read every frame, applied to the AudioListener and
 * saved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Configurarjuego : MonoBehaviour
{
   

    public Transform btnSombras1,btnSombras2, btnSombras3, btnSombras4;
    public Slider sonido;
    public float valorsonido;
    public Transform btnGraficosBajos,btnGraficosMedios, btnGraficosAltos;
    public int nivelGraficos;
    public int nivelsombras;
    
    /// <summary>
    /// Needs the `ConfiguracionJuego` instance to exist already; its Awake sets it, and Awake runs
    /// before this Start.
    /// </summary>
    void Start()
    {
        //recogemos los ajustes que tiene guardados configuracionJuego
            nivelsombras = ConfiguracionJuego.configuracionjuego.nivelSombras;
            valorsonido = ConfiguracionJuego.configuracionjuego.nivelVolumenGeneral;
            sonido.value = ConfiguracionJuego.configuracionjuego.nivelVolumenGeneral;
            nivelGraficos = ConfiguracionJuego.configuracionjuego.nivelCalidad;
            //seleccionamos las opciones de sombras que tenias guardadas
            if (nivelsombras == 1) seleccionarNivelSombras1();
            if (nivelsombras == 2) seleccionarNivelSombras2();
            if (nivelsombras == 3) seleccionarNivelSombras3();
            if (nivelsombras == 4) seleccionarNivelSombras4();

            //seleccionamos las opciones de graficos que tenias guardadas 
            if(nivelGraficos==7)seleccionarGraficosmedios();
            if(nivelGraficos==8)seleccionarGraficosbajos();
            if(nivelGraficos==9)seleccionarGraficosaltos();

       
    }

    /// <summary>
    /// Copies the slider value into the shared settings and the global audio volume, then saves the
    /// settings file, on every frame.
    /// </summary>
    void Update()
    {
        //guardar el valor del slider del sonido 
        valorsonido = sonido.value;
        //guardar el valor del slider del sonido en la variable nivelvolumengeneral
        ConfiguracionJuego.configuracionjuego.nivelVolumenGeneral = valorsonido;// aqui esta el almacen donde guardamos el nivel de volumen
        //volume = volumen total del audio sera el valor que guardamos de la variable valosonido 
        AudioListener.volume = valorsonido;
        //siempre que cambie el valor de sonido se guardara por defecto en la ConfiguracionJuego
        //y el valor que guardara en ConfiguracionJuego sera el valor que tenga en valorsonido(nivelVolumenGeneral=valorsonido)
        ConfiguracionJuego.configuracionjuego.guardar();
    }
    /// <summary>
    /// Each shadow method looks up a GameObject named "Sol" with a Light component, so that object
    /// must be in the scene.
    /// </summary>
    public void seleccionarNivelSombras1() {
        
        GameObject.Find("Sol").GetComponent<Light>().shadows = LightShadows.Hard;
        GameObject.Find("Sol").GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.Low;
        btnSombras1.gameObject.SetActive(true);
        btnSombras2.gameObject.SetActive(false);
        btnSombras3.gameObject.SetActive(false);
        btnSombras4.gameObject.SetActive(false);
        ConfiguracionJuego.configuracionjuego.nivelSombras = 1;
        ConfiguracionJuego.configuracionjuego.guardar();
    }

    public void seleccionarNivelSombras2()
    {
        GameObject.Find("Sol").GetComponent<Light>().shadows = LightShadows.Hard;
        GameObject.Find("Sol").GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.Medium;
        btnSombras1.gameObject.SetActive(false);
        btnSombras2.gameObject.SetActive(true);
        btnSombras3.gameObject.SetActive(false);
        btnSombras4.gameObject.SetActive(false);
        ConfiguracionJuego.configuracionjuego.nivelSombras = 2;
        ConfiguracionJuego.configuracionjuego.guardar();
    }

    public void seleccionarNivelSombras3() {
        GameObject.Find("Sol").GetComponent<Light>().shadows = LightShadows.Soft;
        GameObject.Find("Sol").GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.High;
        btnSombras1.gameObject.SetActive(false);
        btnSombras2.gameObject.SetActive(false);
        btnSombras3.gameObject.SetActive(true);
        btnSombras4.gameObject.SetActive(false);
        ConfiguracionJuego.configuracionjuego.nivelSombras = 3;
        ConfiguracionJuego.configuracionjuego.guardar();
    }

    /// <summary>
    /// Turns shadows off and leaves the shadow resolution set by the previous choice.
    /// </summary>
    public void seleccionarNivelSombras4()
    {
        GameObject.Find("Sol").GetComponent<Light>().shadows = LightShadows.None;
        btnSombras1.gameObject.SetActive(false);
        btnSombras2.gameObject.SetActive(false);
        btnSombras3.gameObject.SetActive(false);
        btnSombras4.gameObject.SetActive(true);
        ConfiguracionJuego.configuracionjuego.nivelSombras = 4;
        ConfiguracionJuego.configuracionjuego.guardar();
    }

    /// <summary>
    /// Each graphics method sets the field, the shared setting and the saved file before switching
    /// the Unity quality level.
    /// </summary>
    public void seleccionarGraficosbajos()
    {
        nivelGraficos = 8;
        ConfiguracionJuego.configuracionjuego.nivelCalidad = 8;
        ConfiguracionJuego.configuracionjuego.guardar();
        btnGraficosBajos.gameObject.SetActive(true);
        btnGraficosMedios.gameObject.SetActive(false);
        btnGraficosAltos.gameObject.SetActive(false);
        // The second argument `true` also applies the settings that are expensive to change, such
        // as anti-aliasing.
        QualitySettings.SetQualityLevel(8,true);
    }
    public void seleccionarGraficosaltos()
    {
        nivelGraficos = 9;
        ConfiguracionJuego.configuracionjuego.nivelCalidad = 9;
        ConfiguracionJuego.configuracionjuego.guardar();
        btnGraficosBajos.gameObject.SetActive(false);
        btnGraficosMedios.gameObject.SetActive(false);
        btnGraficosAltos.gameObject.SetActive(true);
        QualitySettings.SetQualityLevel(9, true);
    }
    public void seleccionarGraficosmedios()
    {
        nivelGraficos = 7;
        ConfiguracionJuego.configuracionjuego.nivelCalidad = 7;
        ConfiguracionJuego.configuracionjuego.guardar();
        btnGraficosBajos.gameObject.SetActive(false);
        btnGraficosMedios.gameObject.SetActive(true);
        btnGraficosAltos.gameObject.SetActive(false);
        QualitySettings.SetQualityLevel(7, true);
    }
}
