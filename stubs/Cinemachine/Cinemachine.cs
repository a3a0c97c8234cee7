// Stand-in for Cinemachine's camera classes, the mixer and the shot asset, with the members the
// timeline track in src/Cinemachine uses.
using UnityEngine;
using UnityEngine.Playables;

namespace Cinemachine
{
    /// <summary>The camera's brain, to which a CinemachineTrack binds.</summary>
    public class CinemachineBrain : MonoBehaviour { }

    public class CinemachineVirtualCameraBase : MonoBehaviour
    {
        /// <summary>The name of the camera's GameObject.</summary>
        public string Name => name;
    }
}

namespace Cinemachine.Timeline
{
    /// <summary>The behaviour of the playable that mixes a track's shots.</summary>
    public sealed class CinemachineMixer : PlayableBehaviour { }

    /// <summary>A shot on the timeline: the virtual camera it shows, resolved through the graph.</summary>
    public sealed class CinemachineShot : PlayableAsset
    {
        public ExposedReference<CinemachineVirtualCameraBase> VirtualCamera;
    }
}
