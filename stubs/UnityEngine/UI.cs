// Stand-in for Unity's engine (UnityEngine, UnityEngine.UI, UnityEngine.EventSystems,
// UnityEngine.Rendering): UI, input, physics bodies, animator, camera, light, quality and the
// inspector attributes.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Collider : Component { }

    public class Rigidbody2D : Component
    {
        /// <summary>The frame loop moves the body by velocity times the frame's length.</summary>
        public Vector2 velocity { get; set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0;
    }

    public class Camera : Behaviour { }

    public static class RectTransformUtility
    {
        /// <summary>On a screen-space overlay canvas the screen point is the position's x and y.</summary>
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => new Vector2(worldPoint.x, worldPoint.y);
    }

    public enum LightShadows { None, Hard, Soft }

    public class Light : Behaviour
    {
        public LightShadows shadows { get; set; }
        public LightShadowResolution shadowResolution { get; set; } = LightShadowResolution.FromQualitySettings;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
        public static int GetQualityLevel() => level;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public class HideInInspectorAttribute : Attribute { }
}

namespace UnityEngine.Rendering
{
    public enum LightShadowResolution { FromQualitySettings = -1, Low, Medium, High }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class Slider : Behaviour
    {
        float current;

        /// <summary>Kept within the slider's range, 0 to 1.</summary>
        public float value { get => current; set => current = Mathf.Clamp01(value); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
}
