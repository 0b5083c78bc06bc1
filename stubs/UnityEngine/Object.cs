// Stand-in for the Unity engine: the object model the scripts use (Object, GameObject, components,
// Transform, MonoBehaviour). EngineHost drives it frame by frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int count;
        internal int id = ++count;
        internal bool destroyed;
        public string name;

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return id;
        }

        internal Object CopyFields()
        {
            Object copy = (Object)MemberwiseClone();
            copy.id = ++count;
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)EngineHost.Clone(original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = Instantiate(original);
            Transform t = clone is GameObject go ? go.transform : ((Component)(Object)clone).transform;
            t.position = position;
            t.rotation = rotation;
            return clone;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            // Only a GameObject is queued for removal here; a component passed in is left in
            // place, whereas Unity's Destroy on a component removes that component from its
            // object.
            if (obj is GameObject go)
            {
                EngineHost.DestroyLater(go, t);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab, joined;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            EngineHost.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool inScene => !destroyed && !Root().prefab;

        internal GameObject Root()
        {
            Transform t = transform;
            while (t.parent != null) t = t.parent;
            return t.gameObject;
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToArray())
                foreach (GameObject go in child.gameObject.Tree())
                    yield return go;
        }

        public void SetActive(bool value)
        {
            if (value == active) return;
            List<GameObject> wasActive = new List<GameObject>();
            foreach (GameObject go in Tree())
                if (go.activeInHierarchy) wasActive.Add(go);
            active = value;
            // Activation returns here without sending OnEnable to the scripts that become active,
            // which Unity does; only deactivation sends OnDisable and stops coroutines.
            if (value) return;
            foreach (GameObject go in wasActive)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour m)
                    {
                        m.StopAllCoroutines();
                        if (m.awoken && m.enabled) EngineHost.Call(m, "OnDisable");
                    }
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found)
        {
            foreach (Component c in go.components)
                if (c is T t) found.Add(t);
            foreach (Transform child in go.transform.children)
                if (child.gameObject.activeSelf) Collect(child.gameObject, found);
        }

        /// <summary>Calls the named method, private ones too, on each script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m) EngineHost.Call(m, methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that no object carries just gives an empty array, while Unity throws for a tag
            // that is not defined in the project.
            return EngineHost.objects.FindAll(go => go.inScene && go.activeInHierarchy && go.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                bool disabling = isEnabled && !value;
                isEnabled = value;
                // Setting enabled back to true sends nothing in this stub, while Unity calls
                // OnEnable.
                if (disabling && this is MonoBehaviour m && m.awoken && gameObject.activeInHierarchy) EngineHost.Call(m, "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            coroutines.Add(c);
            c.Step();
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = EngineHost.FindMethod(GetType(), methodName);
            return StartCoroutine((IEnumerator)method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null));
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine.stopped = true;
            coroutines.Remove(routine);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in coroutines) c.stopped = true;
            coroutines.Clear();
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent => parentTransform;
        public int childCount => children.Count;
        public Vector3 right => rotation * Vector3.right;

        public Vector3 position
        {
            // The parent's localScale is not applied, so under a scaled parent this world position
            // differs from Unity's, which scales the local offset by the parent's scale.
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 localEulerAngles
        {
            set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Keeps the world position and rotation, as the engine does by default.</summary>
        public void SetParent(Transform parent)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = parent;
            parent?.children.Add(this);
            position = pos;
            rotation = rot;
        }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray()) child.SetParent(null);
        }

        /// <summary>Moves in local space: along the object's own rotation.</summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }
}
