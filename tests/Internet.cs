using System.IO;
using System.Security.Cryptography.X509Certificates;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// El comienzo y las narraciones con el servidor simulado en marcha en esta máquina, y sin conexión.
public class Internet : Partida
{
    static readonly byte[] Vision = { 1, 2, 3, 4, 5 };
    ServidorSimulado servidor;
    X509Certificate2 confiable;

    /// <summary>El servidor sirve una carpeta temporal propia; su certificado es de confianza mientras dura la prueba.</summary>
    void Conectar()
    {
        var sitios = Directory.CreateDirectory(Path.Combine(carpeta, "sitios")).FullName;
        Directory.CreateDirectory(Path.Combine(sitios, "www.google.com"));
        File.WriteAllText(Path.Combine(sitios, "www.google.com", "index.html"), "");
        var medios = Directory.CreateDirectory(Path.Combine(sitios, "media.example", "simulador", "master")).FullName;
        File.WriteAllBytes(Path.Combine(medios, "msgVision.mp3"), Vision);
        File.WriteAllBytes(Path.Combine(medios, "msgMision.mp3"), new byte[] { 9 });
        servidor = new ServidorSimulado(sitios, Path.Combine(carpeta, "certificado.pem"));
        UsarProxy(servidor.Puerto);
        confiable = X509CertificateLoader.LoadCertificate(servidor.Certificado.RawData);
        using var raices = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        raices.Open(OpenFlags.ReadWrite);
        raices.Add(confiable);
    }

    public override void Dispose()
    {
        if (servidor != null)
        {
            using var raices = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            raices.Open(OpenFlags.ReadWrite);
            raices.Remove(confiable);
            servidor.Dispose();
        }
        base.Dispose();
    }

    [Fact]
    public void ConConexionElComienzoDiceQuePuedeTardar()
    {
        Conectar();
        Empezar("wait 0.02");
        var texto = Objeto("textoIndicatorio").GetComponent<Text>();
        Assert.Equal("Esto puede tardar un poco", texto.text);
        Assert.Equal(Color.white, texto.color);
    }

    [Fact]
    public void ConConexionLaNarracionSeDescargaSuenaYCallaLaMusicaHastaPararla()
    {
        Conectar();
        IrAlMenu();
        Jugar("MenuPrincipal.mas_entrar", "MenuPrincipal.mas_vision_entrar");
        var menu = Componente<MenuPrincipal>();
        menu.sonarVision();
        Assert.Equal("Cargando", menu.textBtnSonarVision.text);
        // Otra narración pedida antes de que acabe la descarga no se lleva el clip de la visión.
        menu.SonarMision();
        Jugar("wait 0.02");
        Assert.True(menu.msgVision.isPlaying && menu.msgMision.isPlaying);
        Assert.Equal(Vision, menu.msgVision.clip.bytes);
        Assert.False(menu.musica.isPlaying);
        Assert.True(Activo("btnPararVision") && !Activo("btnSonarVision"));
        Assert.Equal("Escuchar", menu.textBtnSonarVision.text);
        Jugar("MenuPrincipal.pararSonidoVision");
        Assert.False(menu.msgVision.isPlaying);
        Assert.True(menu.musica.isPlaying);
        Assert.True(Activo("btnSonarVision") && !Activo("btnPararVision"));

        // Sin el archivo en el servidor (404) no suena, se avisa y la música sigue.
        Jugar("MenuPrincipal.sonarHimno");
        Assert.False(menu.himno.isPlaying);
        Assert.True(menu.musica.isPlaying && Activo("pagNoConexion"));
        Assert.Equal("Escuchar", menu.textBtnSonarHimno.text);

        // Volver mientras se descarga la cancela: no suena después ni deja el botón en "Cargando".
        menu.sonarVision();
        Jugar("MenuPrincipal.mas_vision_atras", "wait 0.02");
        Assert.False(menu.msgVision.isPlaying);
        Assert.True(menu.musica.isPlaying);
        Assert.Equal("Escuchar", menu.textBtnSonarVision.text);
    }

    [Fact]
    public void SinConexionLaNarracionMuestraElAvisoYSuBotonLoCierra()
    {
        IrAlMenu();
        Jugar("MenuPrincipal.mas_entrar", "MenuPrincipal.mas_historia_entrar", "MenuPrincipal.SonarHistoria");
        var menu = Componente<MenuPrincipal>();
        Assert.True(Activo("pagNoConexion"));
        Assert.Equal("Escuchar", menu.textBtnSonarHistoria.text);
        Assert.False(menu.msgHistoria.isPlaying);
        Assert.True(menu.musica.isPlaying);
        Jugar("cerrarCuadroNoInternet.cerrarCuadro");
        Assert.False(Activo("pagNoConexion"));
    }
}
