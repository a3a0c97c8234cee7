using System;
using UnityEngine;
using UnityEngine.Timeline;
using UnityEngine.Playables;

namespace Cinemachine.Timeline
{
    /// <summary>
    /// Timeline track that holds Cinemachine shots.  It is bound to a CinemachineBrain
    /// and creates a CinemachineMixer playable to mix the shots on it.
    /// </summary>
    [Serializable]
    [TrackClipType(typeof(CinemachineShot))]
    [TrackBindingType(typeof(CinemachineBrain))]
    [TrackMediaType(TimelineAsset.MediaType.Script)]
    [TrackColor(0.53f, 0.0f, 0.08f)]
    public class CinemachineTrack : TrackAsset
    {
        /// <summary>
        /// Creates a runtime instance of this track.
        /// Creates a ScriptPlayable with a CinemachineMixer playable behaviour.
        /// </summary>
        /// <param name="graph">The PlayableGraph to which the runtime instances are added.</param>
        /// <param name="go">The GameObject which acts as the _Root binding for this asset.</param>
        /// <param name="inputCount">The number of inputs on the instantiated mixer.</param>
        /// <returns>A CinemachineMixer playable.</returns>
        public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            // special handling: give all the clips in this track a decent default display name
            foreach (var clip in GetClips())
            {
                // The cast relies on TrackClipType limiting this track's clips to CinemachineShot.
                var shot = (CinemachineShot)clip.asset;
                // Resolve can return null when the exposed reference has no binding in this graph;
                // such clips keep their current display name.
                CinemachineVirtualCameraBase vcam = shot.VirtualCamera.Resolve(graph.GetResolver());
                if (vcam != null)
                    clip.displayName = vcam.Name;
            }

            // The mixer starts with no inputs; SetInputCount then gives it one input per clip, as
            // Timeline passes in.
            ScriptPlayable<CinemachineMixer> scriptPlayable = ScriptPlayable<CinemachineMixer>.Create(graph, 0);
            scriptPlayable.SetInputCount(inputCount);
            return scriptPlayable;
        }
    }

    /// <summary>
    /// This is an instance of a shot on the timeline
    /// </summary>
    sealed class CinemachineShotPlayable : PlayableBehaviour
    {
        public CinemachineVirtualCameraBase VirtualCamera;
    }
}
