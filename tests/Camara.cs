/*
 * Xunit tests that build a Cinemachine track, its clips and its mixer on the stub engine, and
 * check the camera quaternion helpers against values worked out by hand. The assembly attribute
 * runs tests one at a time, since they share static engine and game state.
 */
using System.Linq;
using Cinemachine;
using Cinemachine.Timeline;
using Cinemachine.Utility;
using UnityEngine;
using UnityEngine.Playables;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// La pista de Cinemachine y las matemáticas de la cámara. Los valores esperados están calculados a
// mano.
public class Camara
{
    /// <summary>
    /// Passes when the two points are less than 0.001 apart, so 0.7071 matches √½ in the
    /// expectations.
    /// </summary>
    static void Cerca(Vector3 esperado, Vector3 real) =>
        Assert.True((esperado - real).magnitude < 1e-3f, $"esperado {esperado}, real {real}");

    [Fact]
    public void LaPistaNombraCadaTomaPorSuCamaraYDaUnMezcladorConUnaEntradaPorToma()
    {
        Engine.Reset();
        var director = new GameObject("director").AddComponent<PlayableDirector>();
        var pista = ScriptableObject.CreateInstance<CinemachineTrack>();
        var camara = new GameObject("CM vcam1").AddComponent<CinemachineVirtualCameraBase>();
        // This clip's exposed name toma1 resolves through the director to the camera named CM
        // vcam1. The second clip's name nadie resolves to nothing, so that clip keeps the display
        // name set by hand.
        var conCamara = (CinemachineShot)pista.CreateClip<CinemachineShot>().asset;
        conCamara.VirtualCamera.exposedName = "toma1";
        director.SetReferenceValue("toma1", camara);
        var sinCamara = pista.CreateClip<CinemachineShot>();
        ((CinemachineShot)sinCamara.asset).VirtualCamera.exposedName = "nadie";
        sinCamara.displayName = "toma sin cámara";
        var grafo = PlayableGraph.Create();
        grafo.SetResolver(director);

        // Building the mixer is what renames the clips: the check after it expects CM vcam1 for
        // the first clip.
        var mezclador = pista.CreateTrackMixer(grafo, director.gameObject, 2);

        Assert.Equal(new[] { "CM vcam1", "toma sin cámara" }, pista.GetClips().Select(c => c.displayName));
        // The explicit cast throws InvalidCastException unless the mixer's behaviour is a
        // CinemachineMixer, so the cast is already part of the check.
        var mezcla = (ScriptPlayable<CinemachineMixer>)mezclador;
        Assert.IsType<CinemachineMixer>(mezcla.GetBehaviour());
        Assert.Equal(2, mezcla.GetInputCount());
    }

    [Fact]
    public void SlerpConArribaDeReferenciaGiraElRumboPorPartes()
    {
        var a = Quaternion.identity;
        var b = Quaternion.Euler(0, 90, 0);
        // A 0 mira al frente, a 1 a la derecha, a 0.5 a 45 grados entre ambos.
        Cerca(Vector3.forward, UnityQuaternionExtensions.SlerpWithReferenceUp(a, b, 0, Vector3.up) * Vector3.forward);
        Cerca(new Vector3(0.7071f, 0, 0.7071f), UnityQuaternionExtensions.SlerpWithReferenceUp(a, b, 0.5f, Vector3.up) * Vector3.forward);
        Cerca(Vector3.right, UnityQuaternionExtensions.SlerpWithReferenceUp(a, b, 1, Vector3.up) * Vector3.forward);
        // Un frente paralelo a arriba no tiene rumbo: se usa Slerp tal cual (90 grados hacia arriba, luego al frente).
        var haciaArriba = Quaternion.Euler(-90, 0, 0);
        Cerca(new Vector3(0, 0.7071f, 0.7071f), UnityQuaternionExtensions.SlerpWithReferenceUp(haciaArriba, a, 0.5f, Vector3.up) * Vector3.forward);
    }

    [Fact]
    public void LaRotacionHaciaElObjetivoDejaLaCamaraMirandoloSinAlabear()
    {
        var objetivo = new Vector3(1, 1, 0);
        // Girar 90 a la derecha y luego subir 45: (inclinación -45, giro 90).
        var giro = Quaternion.identity.GetCameraRotationToTarget(objetivo, Vector3.up);
        Assert.Equal(-45f, giro.x, 3);
        Assert.Equal(90f, giro.y, 3);
        var girada = Quaternion.identity.ApplyCameraRotation(giro, Vector3.up);
        Cerca(new Vector3(0.7071f, 0.7071f, 0), girada * Vector3.forward);
        // Right turns to (0, 0, -1) with the yaw and stays level under the pitch, which shows
        // there is no roll.
        Cerca(new Vector3(0, 0, -1), girada * Vector3.right);
        Assert.Equal(Vector2.zero, Quaternion.identity.GetCameraRotationToTarget(Vector3.zero, Vector3.up));
    }

    [Fact]
    public void NormalizarYAgrandarRectangulos()
    {
        // (0, 0, 3, 4) has length 5, so it scales to (0, 0, 0.6, 0.8).
        var q = new Quaternion(0, 0, 3, 4).Normalized();
        Assert.Equal((0f, 0f, 0.6f, 0.8f), (q.x, q.y, q.z, q.w));
        // A length of 1e-7 is treated as zero and gives all zeros, not the identity.
        var casiCero = new Quaternion(0, 0, 0, 1e-7f).Normalized();
        Assert.Equal((0f, 0f, 0f, 0f), (casiCero.x, casiCero.y, casiCero.z, casiCero.w));
        // Inflating by (1, 2) grows each side by that much: x and y move out by 1 and 2, while
        // width and height grow by 2 and 4.
        var r = new Rect(0, 0, 10, 4).Inflated(new Vector2(1, 2));
        Assert.Equal((-1f, -2f, 12f, 8f), (r.xMin, r.yMin, r.width, r.height));
    }
}
