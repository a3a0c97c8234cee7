// Stand-in for Unity's engine (UnityEngine.Playables, UnityEngine.Timeline): playables, exposed
// references, the director's reference table, tracks and clips.
using System;
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public class PlayableAsset : ScriptableObject { }

    public class PlayableBehaviour { }

    /// <summary>What a playable handle points at: its behaviour and its number of inputs.</summary>
    sealed class PlayableNode
    {
        public PlayableBehaviour behaviour;
        public int inputCount;
    }

    public struct Playable
    {
        internal PlayableNode node;

        public int GetInputCount() => node.inputCount;
    }

    public struct ScriptPlayable<T> where T : PlayableBehaviour, new()
    {
        PlayableNode node;

        /// <summary>
        /// The graph argument is ignored in this stub and the playable is a bare node, unlike
        /// Unity, where Create makes the playable inside that graph.
        /// </summary>
        public static ScriptPlayable<T> Create(PlayableGraph graph, int inputCount = 0) =>
            new ScriptPlayable<T> { node = new PlayableNode { behaviour = new T(), inputCount = inputCount } };

        public void SetInputCount(int value) => node.inputCount = value;
        public int GetInputCount() => node.inputCount;
        public T GetBehaviour() => (T)node.behaviour;

        public static implicit operator Playable(ScriptPlayable<T> playable) => new Playable { node = playable.node };

        /// <summary>Throws InvalidCastException when the playable's behaviour is not a T.</summary>
        public static explicit operator ScriptPlayable<T>(Playable playable) =>
            playable.node.behaviour is T ? new ScriptPlayable<T> { node = playable.node } : throw new InvalidCastException();
    }

    public struct PlayableGraph
    {
        IExposedPropertyTable resolver;

        public static PlayableGraph Create() => new PlayableGraph();

        public void SetResolver(IExposedPropertyTable value) => resolver = value;
        public IExposedPropertyTable GetResolver() => resolver;
    }

    public class PlayableDirector : Behaviour, IExposedPropertyTable
    {
        readonly Dictionary<PropertyName, Object> references = new Dictionary<PropertyName, Object>();

        public void SetReferenceValue(PropertyName id, Object value) => references[id] = value;

        public Object GetReferenceValue(PropertyName id, out bool idValid)
        {
            idValid = references.TryGetValue(id, out var value);
            return value;
        }
    }
}

namespace UnityEngine
{
    public interface IExposedPropertyTable
    {
        Object GetReferenceValue(PropertyName id, out bool idValid);
    }

    public readonly record struct PropertyName(string id)
    {
        public static implicit operator PropertyName(string name) => new PropertyName(name);
    }

    public struct ExposedReference<T> where T : Object
    {
        public PropertyName exposedName;
        public Object defaultValue;

        /// <summary>The resolver's object for exposedName if it holds one, else defaultValue.</summary>
        public T Resolve(IExposedPropertyTable resolver)
        {
            bool valid = false;
            var value = resolver?.GetReferenceValue(exposedName, out valid);
            return (valid ? value : defaultValue) as T;
        }
    }
}

namespace UnityEngine.Timeline
{
    using UnityEngine.Playables;

    public class TimelineAsset : PlayableAsset
    {
        public enum MediaType { Script }
    }

    public class TimelineClip
    {
        public Object asset { get; set; }
        public string displayName { get; set; }
    }

    public class TrackAsset : PlayableAsset
    {
        readonly List<TimelineClip> clips = new List<TimelineClip>();

        /// <summary>Adds a clip with a new asset of type T, named after the type.</summary>
        public TimelineClip CreateClip<T>() where T : PlayableAsset, new()
        {
            var clip = new TimelineClip { asset = CreateInstance<T>(), displayName = typeof(T).Name };
            clips.Add(clip);
            return clip;
        }

        public IEnumerable<TimelineClip> GetClips() => clips;

        public virtual Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount) =>
            new Playable { node = new PlayableNode { inputCount = inputCount } };
    }

    public class TrackClipTypeAttribute : Attribute
    {
        /// <summary>
        /// The argument is dropped in this stub, as are those of the attribute constructors below,
        /// unlike Unity's timeline attributes, which keep them on the attribute.
        /// </summary>
        public TrackClipTypeAttribute(Type clipClass) { }
    }

    public class TrackBindingTypeAttribute : Attribute
    {
        public TrackBindingTypeAttribute(Type type) { }
    }

    public class TrackMediaTypeAttribute : Attribute
    {
        public TrackMediaTypeAttribute(TimelineAsset.MediaType mediaType) { }
    }

    public class TrackColorAttribute : Attribute
    {
        public TrackColorAttribute(float r, float g, float b) { }
    }
}
