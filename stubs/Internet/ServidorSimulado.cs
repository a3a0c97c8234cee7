// Stand-in for the internet: an HTTP proxy on 127.0.0.1 that answers for the outside servers the
// game reaches (the connection check's www.google.com and the narrations' media server) with files
// from a folder, <folder>/<host>/<path>. A plain GET with an absolute URL is answered directly;
// CONNECT host:443 is answered by TLS with a self-signed certificate made at start for the hosts the
// folder holds and written as PEM to a file.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

public sealed class ServidorSimulado : IDisposable
{
    readonly string carpeta;
    readonly TcpListener escucha;

    public ServidorSimulado(string carpeta, string archivoPem, int puerto = 0)
    {
        this.carpeta = carpeta;
        Certificado = CrearCertificado(Directory.GetDirectories(carpeta).Select(Path.GetFileName));
        File.WriteAllText(archivoPem, Certificado.ExportCertificatePem());
        escucha = new TcpListener(IPAddress.Loopback, puerto);
        escucha.Start();
        _ = Aceptar();
    }

    public X509Certificate2 Certificado { get; }
    public int Puerto => ((IPEndPoint)escucha.LocalEndpoint).Port;

    public void Dispose() => escucha.Stop();

    static X509Certificate2 CrearCertificado(IEnumerable<string> hosts)
    {
        var nombres = new SubjectAlternativeNameBuilder();
        foreach (var host in hosts) nombres.AddDnsName(host);
        var peticion = new CertificateRequest("CN=Servidor simulado", RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        peticion.CertificateExtensions.Add(nombres.Build());
        return peticion.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
    }

    async Task Aceptar()
    {
        while (true)
        {
            TcpClient cliente;
            try { cliente = await escucha.AcceptTcpClientAsync(); }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { return; }
            _ = Task.Run(() => Atender(cliente));
        }
    }

    async Task Atender(TcpClient cliente)
    {
        using (cliente)
            try
            {
                Stream flujo = cliente.GetStream();
                var peticion = LeerPeticion(flujo);
                if (peticion[0] == "CONNECT")
                {
                    Escribir(flujo, "HTTP/1.1 200 Connection Established\r\n\r\n");
                    using var tls = new SslStream(flujo);
                    await tls.AuthenticateAsServerAsync(Certificado);
                    Responder(tls, peticion[1].Split(':')[0], LeerPeticion(tls)[1]);
                }
                else
                {
                    var url = new Uri(peticion[1]);
                    Responder(flujo, url.Host, url.AbsolutePath);
                }
            }
            catch (Exception e) when (e is IOException || e is UriFormatException || e is IndexOutOfRangeException) { }
    }

    /// <summary>The request line's words; the headers are read and left.</summary>
    static string[] LeerPeticion(Stream flujo)
    {
        var cabecera = new StringBuilder();
        while (!cabecera.ToString().EndsWith("\r\n\r\n"))
        {
            int b = flujo.ReadByte();
            if (b < 0) throw new IOException("connection closed");
            cabecera.Append((char)b);
        }
        return cabecera.ToString().Split("\r\n")[0].Split(' ');
    }

    /// <summary>The file for that host and path; a path ending in "/" gives index.html, a missing file 404.</summary>
    void Responder(Stream flujo, string host, string ruta)
    {
        ruta = Uri.UnescapeDataString(ruta.Split('?')[0]);
        var archivo = Path.Combine(carpeta, host, ruta.TrimStart('/') + (ruta.EndsWith("/") ? "index.html" : ""));
        var cuerpo = File.Exists(archivo) ? File.ReadAllBytes(archivo) : null;
        Escribir(flujo, (cuerpo != null ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
            + "\r\nContent-Length: " + (cuerpo?.Length ?? 0) + "\r\nConnection: close\r\n\r\n");
        if (cuerpo != null) flujo.Write(cuerpo);
        flujo.Flush();
    }

    static void Escribir(Stream flujo, string texto) => flujo.Write(Encoding.ASCII.GetBytes(texto));
}
