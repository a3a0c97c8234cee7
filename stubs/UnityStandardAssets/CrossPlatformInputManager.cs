// Stand-in for Unity's Standard Assets cross-platform input: the axes are the values the start sets.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>The value last set for that axis, 0 for an axis never set.</summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0;

        public static void SetAxis(string name, float value) => axes[name] = value;
    }
}
