// Stand-in for Unity's engine (UnityEngine): objects, game objects, components and transforms.
// There is no parenting: a transform's position is its local position.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>Destroys at once: the object leaves the scene and compares equal to null from then on.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                GameObject.all.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
            }
            else if (obj is Component c)
                c.gameObject.components.Remove(c);
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target) =>
            ((target as Component)?.gameObject ?? (GameObject)target).keepOnLoad = true;

        /// <summary>The active game objects when type is GameObject, else the active components of that type.</summary>
        public static Object[] FindObjectsOfType(Type type) => type == typeof(GameObject)
            ? GameObject.all.Where(g => g.activeSelf).ToArray()
            : GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();

        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b) =>
            a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Adds a component and runs its Awake. A transform replaces the object's transform.</summary>
        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            if (c is Transform t)
            {
                components.Remove(transform);
                transform = t;
                components.Insert(0, t);
            }
            else
                components.Add(c);
            if (c is MonoBehaviour) Engine.Send(c, "Awake");
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Calls the method of that name, public or not, on every script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToList()) Engine.Send(c, methodName, value);
        }

        /// <summary>The first active game object with that name, or null.</summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the coroutine at once up to its first yield; the frame loop resumes it.</summary>
        public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StopAllCoroutines() => Engine.StopCoroutines(this);
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position { get => localPosition; set => localPosition = value; }
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
        }
        public Vector3 right => rotation * Vector3.right;
        public Vector3 forward => rotation * Vector3.forward;

        /// <summary>Moves by translation in the transform's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchoredPosition { get; set; }
    }
}
