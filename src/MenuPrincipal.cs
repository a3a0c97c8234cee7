using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu controller. It shows exactly one panel at a time from the Transform fields below and
/// drives nine narrated sections. Each section's audio is downloaded when requested and replaces
/// the looping background music while it plays.
/// </summary>
public class MenuPrincipal : MonoBehaviour {
    /// <summary>
    /// Overwritten by every CargarAudio coroutine with the section's own AudioSource. It holds
    /// whichever section was requested most recently, so no code should depend on it between calls.
    /// </summary>
    public AudioSource source;
    /// <summary>
    /// Panel shown when a play button is pressed while the connection check fails, or when the
    /// download fails. Nothing in this class hides it again.
    /// </summary>
    public Transform pagNoConexion;
    /// <summary>
    /// Panel shown while one of the scene-loading coroutines runs. It stays visible until the new
    /// scene replaces this one.
    /// </summary>
    public Transform PagCargando;

    public Transform principal;
    public Transform mas_simbolos;
    public Transform mas_simbolos_escudo;
    public Transform mas_simbolos_bandera;
    public Transform mas_simbolos_colores;
    public Transform mas_simbolos_himno;
    public Transform mas_mision;
    public Transform mas_vision;
    public Transform mas_historia;
    public Transform mas_objetivos;
    public Transform mas_resena;
    public Transform mas;
    public Transform colegio;
    public Transform creditos;

    [Header("Audio principal")]
    public AudioSource musica; //Captura toda la musica que el reproductor está sonando.

    [Header("Audio Historia")]
    public AudioSource msgHistoria; 
    public Transform btnPararHistoria;
    /// <summary>
    /// Shows "Cargando" while the clip downloads. Its coroutine sets it back to "Escuchar" once
    /// playback starts.
    /// </summary>
    public Text textBtnSonarHistoria;
    public Transform btnSonarHistoria;

    [Header("Audio Vision")]
    public AudioSource msgVision;
    public Transform btnPararVision;
    public Text textBtnSonarVision;
    public Transform btnSonarVision;

    [Header("Audio Mision")]
    public AudioSource msgMision;
    public Transform btnPararMision;
    public Text textBtnSonarMision;
    public Transform btnSonarMision;

    [Header("Audio Himno")]
    public AudioSource himno;
    public Transform btnPararHimno;
    public Text textBtnSonarHimno;
    public Transform btnSonarHimno;

    [Header("Audio Objetivos")]
    public AudioSource msgObjetivos;
    public Transform btnPararObjetivos;
    public Text textBtnSonarObjetivos;
    public Transform btnSonarObjetivos;

    [Header("Audio Resena")]
    public AudioSource msgResena;
    public Transform btnPararResena;
    public Text textBtnSonarResena;
    public Transform btnSonarResena;

    [Header("Audio Bandera")]
    public AudioSource msgBandera;
    public Transform btnPararBandera;
    public Text textBtnSonarBandera;
    public Transform btnSonarBandera;

    [Header("Audio Escudo")]
    public AudioSource msgEscudo;
    public Transform btnPararEscudo;
    public Text textBtnSonarEscudo;
    public Transform btnSonarEscudo;

    [Header("Audio Colores")]
    public AudioSource msgColores;
    public Transform btnPararColores;
    public Text textBtnSonarColores;
    public Transform btnSonarColores;
    
    //ENTRAR A ESCENAS***
    
    // Iniciador de todo el Sistema
    void Start () {
        pararSonidoHistoria();
        pararSonidoMision();
        pararSonidoHimno();
        pararSonidoVision();
        pararSonidoObjetivos();
        pararSonidoResena();
        pararSonidoEscudo();
        pararSonidoBandera();
        pararSonidoColores();
        musica.loop = true; //se establece la reproduccion de la musica en bucle
        musica.Play(); //se inicializa la reproduccion de la musica
    }

    //Se establece un flujo de codigo que se repite en cada ciclo del computador
    private void Update() {

        //Reproduccion de audios en seccion de HISTORIA
        if (msgHistoria.isPlaying == true) {
            // Hiding play and showing stop keeps exactly one of the pair visible at all times.
            btnSonarHistoria.gameObject.SetActive(false);
            btnPararHistoria.gameObject.SetActive(true);
        }else{
            btnPararHistoria.gameObject.SetActive(false);
            btnSonarHistoria.gameObject.SetActive(true);
        }

        //Reproduccion de audios en seccion de VISION
        if (msgVision.isPlaying == true) {
            btnSonarVision.gameObject.SetActive(false);
            btnPararVision.gameObject.SetActive(true);
        }else{
            btnPararVision.gameObject.SetActive(false);
            btnSonarVision.gameObject.SetActive(true);
        }

        //Reproduccion de audios en seccion de MISION
        if (msgMision.isPlaying == true) {
            btnSonarMision.gameObject.SetActive(false);
            btnPararMision.gameObject.SetActive(true);
        }else{
            btnPararMision.gameObject.SetActive(false);
            btnSonarMision.gameObject.SetActive(true);
        }

        //Reproduccion de audios en seccion de OBJETIVOS
        if (msgObjetivos.isPlaying == true) {
            btnSonarObjetivos.gameObject.SetActive(false);
            btnPararObjetivos.gameObject.SetActive(true);
        }else{
            btnPararObjetivos.gameObject.SetActive(false);
            btnSonarObjetivos.gameObject.SetActive(true);
        }

        //Reproduccion de audios en seccion de RESEÑA
        if (msgResena.isPlaying == true){
            btnSonarResena.gameObject.SetActive(false);
            btnPararResena.gameObject.SetActive(true);
        }else{
            btnPararResena.gameObject.SetActive(false);
            btnSonarResena.gameObject.SetActive(true);
        }

        //Reproduccion de audios en seccion de BANDERA
        if (msgBandera.isPlaying == true){
            btnSonarBandera.gameObject.SetActive(false);
            btnPararBandera.gameObject.SetActive(true);
        }else{
            btnPararBandera.gameObject.SetActive(false);
            btnSonarBandera.gameObject.SetActive(true);
        }

        //Reproduccion de audios en seccion de ESCUDO
        if(msgEscudo.isPlaying == true) {
            btnSonarEscudo.gameObject.SetActive(false);
            btnPararEscudo.gameObject.SetActive(true);
        }else{
            btnPararEscudo.gameObject.SetActive(false);
            btnSonarEscudo.gameObject.SetActive(true);
        }

        //Reproduccion de audios en seccion de COLORES
        if (msgColores.isPlaying == true){
            btnSonarColores.gameObject.SetActive(false);
            btnPararColores.gameObject.SetActive(true);
        }else{
            btnPararColores.gameObject.SetActive(false);
            btnSonarColores.gameObject.SetActive(true);
        }

        //Reproduccion de audios en seccion de HIMNO
        if(himno.isPlaying == true) {
            btnSonarHimno.gameObject.SetActive(false);
            btnPararHimno.gameObject.SetActive(true);
        }else{
            btnPararHimno.gameObject.SetActive(false);
            btnSonarHimno.gameObject.SetActive(true);
        }
    }
    //Metodo que inicia la carga de la escena de la cinematica
    public void cargarCinematica() {
        // The coroutine runs synchronously up to its first yield. Because that yield comes before
        // LoadSceneAsync, the loading panel is already active when loading begins, whichever of
        // these two lines comes first.
        StartCoroutine(cargarCinema());
        PagCargando.gameObject.SetActive(true);
    }
 
    //Metodo que inicia la carga de la escena del videojuego en dos dimensiones
    public void cargarJuego2d() {
        StartCoroutine(cargarMenuJuego2d());
        PagCargando.gameObject.SetActive(true);
    }

    //Metodo que inicia la carga de la escena de la cinematica del colegio de la sede B
    public void cargarCinematicaSEDEB() {
        // The activation order here is reversed compared with the sibling methods. Because of the
        // leading yield in every loader, this has no visible effect.
        PagCargando.gameObject.SetActive(true);
        StartCoroutine(cargarCinemaSedeB());
    }

    /// <summary>
    /// Loads the scene named "inicioGame" through cargarScenaPrevencion.
    /// </summary>
    public void cargarPrevencion() {
        StartCoroutine(cargarScenaPrevencion());
        PagCargando.gameObject.SetActive(true);
    }

    //AUDIOS PRINCIPAL***
    //Metodo para pausar el audio principal
    public void pausarMusicaFondo() {
        // The guard avoids pausing an already paused or stopped source. Pause keeps the playback
        // position, unlike Stop.
        if(musica.isPlaying) {
            musica.Pause();
        }
    }
    //Metodo para reanudar el audio principal
    public void reanudarMusicaFondo() {
        /*DEVUELVE VERDADERO O FALSO, SEGUN SI SE ESTÁ REPRODUCIENDO O NO*/
        if(musica.isPlaying == false) {
            // Loop is set again here so that resuming after a pause still loops, even if something
            // changed the flag meanwhile.
            musica.loop = true; //Con True se reproduce la musica en bucle.
            musica.Play();
        } 
    }


    //AUDIOS SECCIÓN SIMBOLOS***
    #region SIMBOLOS
    public void salir() {
        // Application.Quit has no effect inside the Unity editor. It only closes built players.
        Application.Quit();
    }

    public void SonarHistoria() {
        // The connection check runs before any download starts. When it fails, the only feedback
        // is the no-connection panel, and the label stays unchanged.
        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet()) {
            // The label is changed before the coroutine starts. The coroutine then waits for the
            // whole download, so "Cargando" is visible for the full download time.
            textBtnSonarHistoria.text = "Cargando";
            StartCoroutine(CargarAudioHistoria());
        } else {
            pagNoConexion.gameObject.SetActive(true);
        }

        
    }

    public void pararSonidoHistoria() {
        // Stop rewinds the clip. A later play request downloads the file again, because the
        // coroutine always builds a new request.
        msgHistoria.Stop();
        btnSonarHistoria.gameObject.SetActive(true);
        btnPararHistoria.gameObject.SetActive(false);
        // Resuming here means that stopping any one narration brings the music back, even if
        // another narration is still playing.
        reanudarMusicaFondo();
    }

    //METODOS DE LA VISION
    public void sonarVision() {
        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet()) {
            textBtnSonarVision.text = "Cargando";
            StartCoroutine(CargarAudioVision());

        } else {
            pagNoConexion.gameObject.SetActive(true);
        }


    }

    public void pararSonidoVision() {
        msgVision.Stop();
        btnSonarVision.gameObject.SetActive(true);
        btnPararVision.gameObject.SetActive(false);
        reanudarMusicaFondo();
    }

    //METODOS DE LA MISION
    public void SonarMision() {
        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet()) {
            textBtnSonarMision.text = "Cargando";
            StartCoroutine(CargarAudioMision());
        } else {
            pagNoConexion.gameObject.SetActive(true);
        }

        
    }

    public void pararSonidoMision() {
        msgMision.Stop();
        btnSonarMision.gameObject.SetActive(true);
        btnPararMision.gameObject.SetActive(false);
        reanudarMusicaFondo();
    }

    public void sonarHimno() {
        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet()) {
            textBtnSonarHimno.text = "Cargando";
            StartCoroutine(CargarAudioHimno());
        } else {
            pagNoConexion.gameObject.SetActive(true);
        }

        
    }

    //METODO PARA REALIZAR LA ACCION DE PARAR EL AUDIO DE HIMNO
    public void pararSonidoHimno() {
        himno.Stop();
        btnSonarHimno.gameObject.SetActive(true);
        btnPararHimno.gameObject.SetActive(false);
        reanudarMusicaFondo();
    }

    public void sonarObjetivos() {

        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet()) {
            textBtnSonarObjetivos.text = "Cargando";
            StartCoroutine(CargarAudioObjetivos());
        } else {
            pagNoConexion.gameObject.SetActive(true);
        }

        
    }

    public void pararSonidoObjetivos() {
        msgObjetivos.Stop();
        btnSonarObjetivos.gameObject.SetActive(true);
        btnPararObjetivos.gameObject.SetActive(false);
        reanudarMusicaFondo();
    }

    //METODO PARA REALIZAR LA ACCION DE SONAR EL AUDIO DE LA RESEÑA Y PARARLO 
    public void sonarResena() {
        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet()) {
            textBtnSonarResena.text = "Cargando";
            StartCoroutine(CargarAudioResena());
        } else {
            pagNoConexion.gameObject.SetActive(true);
        }

        
    }

    public void pararSonidoResena() {
        msgResena.Stop();
        btnSonarResena.gameObject.SetActive(true);
        btnPararResena.gameObject.SetActive(false);
        reanudarMusicaFondo();
    }

    //METODOS PARA SONAR Y PARAR AUDIOS DE BANDERA
    public void sonarBandera() {
        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet()) {
            textBtnSonarBandera.text = "Cargando";
            StartCoroutine(CargarAudioBandera());
        } else {
            pagNoConexion.gameObject.SetActive(true);
        }

        
    }

    public void pararSonidoBandera() {
        msgBandera.Stop();
        btnSonarBandera.gameObject.SetActive(true);
        btnPararBandera.gameObject.SetActive(false);
        reanudarMusicaFondo();
    }

    ////METODOS PARA SONAR Y PARAR AUDIOS DE ESCUDO
    public void sonarEscudo() {

        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet()) {
            textBtnSonarEscudo.text = "Cargando";
            StartCoroutine(CargarAudioEscudo());
        } else {
            pagNoConexion.gameObject.SetActive(true);
        }

        
    }

    public void pararSonidoEscudo() {
        msgEscudo.Stop();
        btnSonarEscudo.gameObject.SetActive(true);
        btnPararEscudo.gameObject.SetActive(false);
        reanudarMusicaFondo();
    }

    //METODOS PARA SONAR Y PARAR AUDIOS DE COLORES
    public void pararSonidoColores() {
        msgColores.Stop();
        btnSonarColores.gameObject.SetActive(true);
        btnPararColores.gameObject.SetActive(false);
        reanudarMusicaFondo();
    }

    public void sonarColores() {
        if (ComprobarConexion.comprobarInternet.comprobarConexionInternet()) {
            textBtnSonarColores.text = "Cargando";
            StartCoroutine(CargarAudioColores());
        } else {
            pagNoConexion.gameObject.SetActive(true);
        }

        
    }


    /// <summary>
    /// Used by every "atras" navigation method, so leaving a section always silences every
    /// narration, and cancels any download still running. The last stop called leaves the
    /// background music running.
    /// </summary>
    public void pararTodosLosSonidos() {
        StopAllCoroutines(); // cancela las descargas en curso; sus botones vuelven a "Escuchar"
        textBtnSonarHistoria.text = textBtnSonarMision.text = textBtnSonarHimno.text = "Escuchar";
        textBtnSonarVision.text = textBtnSonarObjetivos.text = textBtnSonarResena.text = "Escuchar";
        textBtnSonarBandera.text = textBtnSonarEscudo.text = textBtnSonarColores.text = "Escuchar";
        //Tambien para y restablece todos los botones de la seccion de simbolos
        pararSonidoHistoria();
        pararSonidoMision();
        pararSonidoHimno();
        pararSonidoVision();
        pararSonidoObjetivos();
        pararSonidoResena();
        pararSonidoBandera();
        pararSonidoEscudo();
        pararSonidoColores();
    }
    
    #endregion

    //AUDIOS SECCIÓN COLEGIO***

    #region COLEGIO
    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE COLEGIO
    public void colegio_entrar() {
        //Activa la configuracion del objeto GameObject que se llama "colegio"
        colegio.gameObject.SetActive(true);

        //Desactivar las UI que estan dentro de la escena "MenusPrincipal" y "colegio"
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);

        //Desactivar las UI que estan dentro de la escena "MenusPrincipal" y "mas"
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);

        //Desactivar la UI que estan dentro de la escena "MenusPrincipal" y "Principal"
        principal.gameObject.SetActive(false);

        //Desactivar la UI que estan dentro de la escena "MenusPrincipal" y "mas"
        mas.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides every content panel except principal, then stops all narrations. The stop calls come
    /// last, so the panels change before any audio state does.
    /// </summary>
    public void colegio_atras() {

        //Desactivar las UI que estan dentro de la escena "MenusPrincipal" y "colegio"
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);

        //Desactivar las UI que estan dentro de la escena "MenusPrincipal" y "mas"
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);

        //Activa la configuracion del objeto GameObject que se llama "Principal"
        principal.gameObject.SetActive(true);

        //Desactivar la UI que estan dentro de la escena "MenusPrincipal" y "mas"
        mas.gameObject.SetActive(false);

        //Desactivar la configuracion del objeto GameObject que se llama "colegio"
        colegio.gameObject.SetActive(false);

        pararTodosLosSonidos();
    }

    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE CREDITOS
    public void creditos_entrar() {

        //Establecer los demas valores en falso
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);

        //Activa la configuracion del objeto GameObject que se llama "creditos"
        creditos.gameObject.SetActive(true);
    }

    public void creditos_atras() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);

        //Desactivar las UI que estan dentro de la escena "MenusPrincipal" y "mas"
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(true);
        colegio.gameObject.SetActive(false);

        //Desactivar la configuracion del objeto GameObject que se llama "creditos"
        creditos.gameObject.SetActive(false);

        pararTodosLosSonidos();
    }
    #endregion

    #region MAS
    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE MAS DEL MENU PRINCIPAL
    public void mas_entrar() {
        mas.gameObject.SetActive(true);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns to principal and stops all narrations. Any narration started inside a subsection
    /// never keeps playing after the user goes back.
    /// </summary>
    public void mas_atras() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(true);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }

    /// <summary>
    /// Entering a subsection never stops audio. Only the atras methods call pararTodosLosSonidos.
    /// </summary>
    public void mas_simbolos_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(true);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    /// <summary>
    /// Goes back one level to the mas panel, not to principal.
    /// </summary>
    public void mas_simbolos_atras() {
        mas.gameObject.SetActive(true);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);

        pararTodosLosSonidos();

    }

    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE MAS - SIMBOLOS -BANDERA
    public void mas_simbolos_bandera_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(true);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    /// <summary>
    /// Leaving a symbol page stops every narration, including ones started on other pages.
    /// </summary>
    public void mas_simbolos_bandera_atras() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(true);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }

    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE MAS - SIMBOLOS -ESCUDO
    public void mas_simbolos_escudo_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(true);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    public void mas_simbolos_escudo_atras() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(true);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }

    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE MAS - SIMBOLOS -HIMNO
    public void mas_simbolos_himno_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(true);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    public void mas_simbolos_himno_atras() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(true);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }

    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE MAS - SIMBOLOS - COLORES
    public void mas_simbolos_colores_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(true);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    public void mas_simbolos_colores_atras() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(true);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }
    #endregion

    #region MAS - HISTORIA
    /// <summary>
    /// The historia, mision, vision, objetivos and resena sections all return to mas.
    /// </summary>
    public void mas_historia_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(true);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    public void mas_historia_atras() {
        mas.gameObject.SetActive(true);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }

    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE MAS - MISION
    public void mas_mision_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(true);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    public void mas_mision_atras() {
        mas.gameObject.SetActive(true);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }

    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE MAS - VISION
    public void mas_vision_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(true);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    public void mas_vision_atras() {
        mas.gameObject.SetActive(true);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }

    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE MAS - OBJETIVOS
    public void mas_objetivos_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(true);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    public void mas_objetivos_atras() {
        mas.gameObject.SetActive(true);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }

    //METODOS PARA INGRESAR Y SALIR DE LA SECCION DE MAS - RESEÑA
    public void mas_resena_entrar() {
        mas.gameObject.SetActive(false);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(true);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
    }

    public void mas_resena_atras() {
        mas.gameObject.SetActive(true);
        mas_simbolos.gameObject.SetActive(false);
        mas_simbolos_bandera.gameObject.SetActive(false);
        mas_simbolos_colores.gameObject.SetActive(false);
        mas_simbolos_escudo.gameObject.SetActive(false);
        mas_simbolos_himno.gameObject.SetActive(false);
        mas_resena.gameObject.SetActive(false);
        mas_objetivos.gameObject.SetActive(false);
        mas_historia.gameObject.SetActive(false);
        mas_mision.gameObject.SetActive(false);
        mas_vision.gameObject.SetActive(false);
        principal.gameObject.SetActive(false);
        colegio.gameObject.SetActive(false);
        creditos.gameObject.SetActive(false);
        pararTodosLosSonidos();
    }
    #endregion

    //FUNCIONES PARA EL CAMBIO DE ESCENAS CON EL USO DE COROUTINES

    //Funciones para la carga de escenas
    IEnumerator cargarCinema() {
        yield return null;
        AsyncOperation ao = SceneManager.LoadSceneAsync("cinematicaPrincipal");
        // With activation disabled, Unity loads the scene but stops progress at 0.9 and does not
        // switch scenes. The check below then re-enables activation so the load can finish.
        ao.allowSceneActivation = false;

        // isDone only becomes true after activation is allowed and the scene has switched. Until
        // then, this loop polls once per frame.
        while (!ao.isDone) {
            // 0.9 is the value Unity reports when loading is complete but waiting for activation.
            // Setting the flag here lets the scene switch on a following frame.
            if (ao.progress == 0.9f) {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }

    //Funciones para la carga de escenas
    IEnumerator cargarMenuJuego2d() {
        yield return null;
        AsyncOperation ao = SceneManager.LoadSceneAsync("juego2dMenu");
        ao.allowSceneActivation = false;

        while (!ao.isDone) {
            if (ao.progress == 0.9f) {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }

    //Funciones para la carga de escenas
    IEnumerator cargarCinemaSedeB() {
        yield return null;
        AsyncOperation ao = SceneManager.LoadSceneAsync("cinematicaPrincipalSedeB");
        ao.allowSceneActivation = false;

        while (!ao.isDone) {
            if (ao.progress == 0.9f) {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }

    //Funciones para la carga de escenas
    IEnumerator cargarScenaPrevencion() {
        yield return null;
        AsyncOperation ao = SceneManager.LoadSceneAsync("inicioGame");
        ao.allowSceneActivation = false;

        while (!ao.isDone) {
            if (ao.progress == 0.9f) {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }

    //Funciones para la carga de audios
    IEnumerator CargarAudioHimno() {
        // GetComponent returns the first AudioSource on the same GameObject. Another request may
        // overwrite source during the download, so the clip is assigned to himno, the one played.
        source = himno.GetComponent<AudioSource>();
        //Obtener el audio desde una URL (version web)
        using (WWW www = new WWW("https://media.example/simulador/master/HimnoColegio.mp3")) {
            // Yielding a WWW suspends the coroutine until the download finishes, whether it
            // succeeds or fails. The lines after it only run after that.
            yield return www;
            // A failed request shows the no-connection panel, resets the label and keeps the music.
            if (!string.IsNullOrEmpty(www.error)) {
                pagNoConexion.gameObject.SetActive(true);
                textBtnSonarHimno.text = "Escuchar";
                yield break;
            }

            himno.clip = www.GetAudioClip();
            // Play starts the new clip from the beginning. If this section was already playing, it
            // restarts.
            himno.Play();
            // Update would set the same button state on the next frame, because the source is now
            // playing.
            btnSonarHimno.gameObject.SetActive(false);
            btnPararHimno.gameObject.SetActive(true);
            textBtnSonarHimno.text = "Escuchar"; // se cambia el nombre del boton a escuchar
            // Music is paused only after playback starts. Until the download finishes, the music
            // keeps playing under the "Cargando" label.
            pausarMusicaFondo();
        }
    }

    //Funciones para la carga de audios
    IEnumerator CargarAudioBandera() {
        // Same steps as CargarAudioHimno, for the flag narration.
        source = msgBandera.GetComponent<AudioSource>();
        //Obtener el audio desde una URL (version web)
        using (WWW www = new WWW("https://media.example/simulador/master/msgBandera.mp3")) {
            yield return www;
            if (!string.IsNullOrEmpty(www.error)) {
                pagNoConexion.gameObject.SetActive(true);
                textBtnSonarBandera.text = "Escuchar";
                yield break;
            }

            msgBandera.clip = www.GetAudioClip();
            msgBandera.Play();
            btnSonarBandera.gameObject.SetActive(false);
            btnPararBandera.gameObject.SetActive(true);
            textBtnSonarBandera.text = "Escuchar";
            pausarMusicaFondo();
        }
    }

    //Funciones para la carga de audios
    IEnumerator CargarAudioObjetivos() {
        // Same steps as CargarAudioHimno, for the objectives narration.
        source = msgObjetivos.GetComponent<AudioSource>();
        //Obtener el audio desde una URL (version web)
        using (WWW www = new WWW("https://media.example/simulador/master/msgObjetivos.mp3")) {
            yield return www;
            if (!string.IsNullOrEmpty(www.error)) {
                pagNoConexion.gameObject.SetActive(true);
                textBtnSonarObjetivos.text = "Escuchar";
                yield break;
            }

            msgObjetivos.clip = www.GetAudioClip();
            msgObjetivos.Play();
            btnSonarObjetivos.gameObject.SetActive(false);
            btnPararObjetivos.gameObject.SetActive(true);
            textBtnSonarObjetivos.text = "Escuchar";
            pausarMusicaFondo();
        }
    }

    //Funciones para la carga de audios
    IEnumerator CargarAudioMision() {
        // Same steps as CargarAudioHimno, for the mission narration.
        source = msgMision.GetComponent<AudioSource>();
        //Obtener el audio desde una URL (version web)
        using (WWW www = new WWW("https://media.example/simulador/master/msgMision.mp3")) {
            yield return www;
            if (!string.IsNullOrEmpty(www.error)) {
                pagNoConexion.gameObject.SetActive(true);
                textBtnSonarMision.text = "Escuchar";
                yield break;
            }

            msgMision.clip = www.GetAudioClip();
            msgMision.Play();
            btnSonarMision.gameObject.SetActive(false);
            btnPararMision.gameObject.SetActive(true);
            textBtnSonarMision.text = "Escuchar";
            pausarMusicaFondo();
        }
    }
    
    //Funciones para la carga de audios
    IEnumerator CargarAudioVision() {
        // Same steps as CargarAudioHimno, for the vision narration.
        source = msgVision.GetComponent<AudioSource>();
        //Obtener el audio desde una URL (version web)
        using (WWW www = new WWW("https://media.example/simulador/master/msgVision.mp3")) {
            yield return www;
            if (!string.IsNullOrEmpty(www.error)) {
                pagNoConexion.gameObject.SetActive(true);
                textBtnSonarVision.text = "Escuchar";
                yield break;
            }

            msgVision.clip = www.GetAudioClip();
            msgVision.Play();
            btnSonarVision.gameObject.SetActive(false);
            btnPararVision.gameObject.SetActive(true);
            textBtnSonarVision.text = "Escuchar";
            pausarMusicaFondo();
        }
    }

    
    //Funciones para la carga de audios
    IEnumerator CargarAudioResena() {
        // Same steps as CargarAudioHimno, for the overview narration.
        source = msgResena.GetComponent<AudioSource>();
        
        //Obtener el audio desde una URL (version web)
        using (WWW www = new WWW("https://media.example/simulador/master/msgResena.mp3")) {
            yield return www;
            if (!string.IsNullOrEmpty(www.error)) {
                pagNoConexion.gameObject.SetActive(true);
                textBtnSonarResena.text = "Escuchar";
                yield break;
            }

            msgResena.clip = www.GetAudioClip();
            msgResena.Play();
            btnSonarResena.gameObject.SetActive(false);
            btnPararResena.gameObject.SetActive(true);
            textBtnSonarResena.text = "Escuchar";
            pausarMusicaFondo();
        }
    }
    
    //Funciones para la carga de audios
    IEnumerator CargarAudioHistoria() {
        // Same steps as CargarAudioHimno, for the history narration.
        source = msgHistoria.GetComponent<AudioSource>();
        //Obtener el audio desde una URL (version web)
        using (WWW www = new WWW("https://media.example/simulador/master/msgHistoria.mp3")) {
            yield return www;
            if (!string.IsNullOrEmpty(www.error)) {
                pagNoConexion.gameObject.SetActive(true);
                textBtnSonarHistoria.text = "Escuchar";
                yield break;
            }

            msgHistoria.clip = www.GetAudioClip();
            msgHistoria.Play();
            btnSonarHistoria.gameObject.SetActive(false);
            btnPararHistoria.gameObject.SetActive(true);
            textBtnSonarHistoria.text = "Escuchar";
            pausarMusicaFondo();
        }
    }

    
    //Funciones para la carga de audios
    IEnumerator CargarAudioColores() {
        // Same steps as CargarAudioHimno, for the colours narration.
        source = msgColores.GetComponent<AudioSource>();
        //Obtener el audio desde una URL (version web)
        using (WWW www = new WWW("https://media.example/simulador/master/msgColores.mp3")) {
            yield return www;
            if (!string.IsNullOrEmpty(www.error)) {
                pagNoConexion.gameObject.SetActive(true);
                textBtnSonarColores.text = "Escuchar";
                yield break;
            }

            msgColores.clip = www.GetAudioClip();
            msgColores.Play();
            btnSonarColores.gameObject.SetActive(false);
            btnPararColores.gameObject.SetActive(true);
            textBtnSonarColores.text = "Escuchar";
            pausarMusicaFondo();
        }
    }

    //Funciones para la carga de audios
    IEnumerator CargarAudioEscudo() {
        // Same steps as CargarAudioHimno, for the shield narration.
        source = msgEscudo.GetComponent<AudioSource>();
        //Obtener el audio desde una URL (version web)
        using (WWW www = new WWW("https://media.example/simulador/master/msgEscudo.mp3")) {
            // Two narrations can play at once if a second one is requested before the first is
            // stopped. Nothing here stops the other sources.
            yield return www;
            if (!string.IsNullOrEmpty(www.error)) {
                pagNoConexion.gameObject.SetActive(true);
                textBtnSonarEscudo.text = "Escuchar";
                yield break;
            }

            msgEscudo.clip = www.GetAudioClip();
            msgEscudo.Play();
            btnSonarEscudo.gameObject.SetActive(false);
            btnPararEscudo.gameObject.SetActive(true);
            textBtnSonarEscudo.text = "Escuchar";
            pausarMusicaFondo();
        }
    }


}
