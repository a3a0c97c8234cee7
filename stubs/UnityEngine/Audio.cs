// Stand-in for Unity's engine (UnityEngine): audio and the WWW download. No sound is made: a source
// only keeps whether it plays.
using System;
using System.Net.Http;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>The stand-in's own: the clip's data (PCM for a created clip, the file for a downloaded one).</summary>
        public byte[] bytes { get; internal set; } = Array.Empty<byte>();

        /// <summary>A silent clip of that length, in 16-bit samples.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, bytes = new byte[lengthSamples * channels * 2] };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>Plays when the source holds a clip with data.</summary>
        public void Play()
        {
            if (clip != null && clip.bytes.Length > 0) isPlaying = true;
        }

        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    /// <summary>Fetches its URL when constructed (the process's proxy settings apply), so it is done at once.</summary>
    public class WWW : IDisposable
    {
        readonly byte[] bytes = Array.Empty<byte>();

        public WWW(string url)
        {
            try
            {
                using (var client = new HttpClient()) bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
            }
            catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException)
            {
                error = e.Message;
            }
        }

        public string error { get; }

        /// <summary>A clip holding the downloaded bytes; after a failure, one with no data.</summary>
        public AudioClip GetAudioClip() => new AudioClip { bytes = bytes };

        public void Dispose() { }
    }
}
