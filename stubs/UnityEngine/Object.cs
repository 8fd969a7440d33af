// Stand-in of the Unity engine, for running this game's scripts outside Unity: objects and their components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // A live copy: fields are copied, and references to the original's own object or components point at the copy's.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy starts active even when the original is inactive, whereas a Unity clone
            // keeps the original's active state.
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
            var copies = new Dictionary<object, object> { [original] = copy, [original.transform] = copy.transform };
            foreach (Component part in original.components.Skip(1))
            {
                Component made = (Component)Activator.CreateInstance(part.GetType());
                copy.components.Add(made);
                copies[part] = made;
            }
            foreach (Component part in original.components)
            {
                for (Type type = part.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    // Every field but NonSerialized ones is copied, private ones included, while
                    // Unity copies only serialized fields, so a private field without
                    // SerializeField keeps its initial value there.
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.IsDefined(typeof(NonSerializedAttribute)))
                        {
                            continue;
                        }
                        object value = field.GetValue(part);
                        if (value != null && copies.TryGetValue(value, out object own))
                        {
                            value = own;
                        }
                        else if (value is Array array)
                        {
                            value = array.Clone();
                        }
                        field.SetValue(copies[part], value);
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (MonoBehaviour behaviour in copy.components.OfType<MonoBehaviour>())
            {
                Engine.Wake(behaviour);
            }
            return copy;
        }

        // Gone at the end of the frame.
        public static void Destroy(GameObject obj)
        {
            Engine.doomed.Add(obj);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }

        public static T[] FindObjectsOfType<T>()
        {
            return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Sends no Awake or OnEnable now, unlike Unity's AddComponent.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // An inactive object, such as a prefab, never runs and is never found.
        public void SetActive(bool value)
        {
            // Only the flag changes: unlike Unity, no OnEnable, OnDisable or Awake is sent.
            activeSelf = value;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 right => rotation * Vector2.right;
        public Vector3 up => rotation * Vector3.up;

        // Moves in local space.
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }
    }

    public class MonoBehaviour : Component
    {
        [NonSerialized] internal bool awake;
        [NonSerialized] internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            new Routine(this, routine, null).Resume();
        }

        public void Invoke(string methodName, float time)
        {
            Engine.routines.Add(new Routine(this, null, methodName) { due = Time.time + time });
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // A coroutine, or a method that Invoke calls once.
    class Routine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator body;
        readonly string method;
        internal float due;

        internal Routine(MonoBehaviour owner, IEnumerator body, string method)
        {
            this.owner = owner;
            this.body = body;
            this.method = method;
        }

        internal void Resume()
        {
            if (method != null)
            {
                Engine.Send(owner, method);
            }
            else if (body.MoveNext())
            {
                due = Time.time + (body.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
                Engine.routines.Add(this);
            }
        }
    }
}
