// Stands in for Unity: the scene's objects and their components, written from how the scripts
// of src/ use them. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            // Unity also gives false for a destroyed object; here only null does, so a Destroyed
            // object still tests true.
            return !ReferenceEquals(obj, null);
        }

        public static GameObject Instantiate(GameObject original)
        {
            return original.Clone();
        }

        // A component is cloned with its whole object; the clone's component comes back.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            GameObject clone = original.gameObject.Clone();
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return (T)clone.GetComponent(original.GetType());
        }

        public static void Destroy(Object obj)
        {
            // Unity destroys components too and only at the end of the frame; here a GameObject
            // leaves the scene at once and anything else is ignored.
            if (obj is GameObject gameObject)
            {
                PlayerLoop.Remove(gameObject);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag;

        // A new object is in the scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            PlayerLoop.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public static GameObject Find(string name)
        {
            return PlayerLoop.Find(name);
        }

        public T GetComponent<T>() where T : class
        {
            return GetComponent(typeof(T)) as T;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // A copy with copies of the components and their field values, in the scene.
        internal GameObject Clone()
        {
            // Unity's Instantiate also copies child objects and only serialized fields; here every
            // field, private ones included, is copied and no children.
            GameObject clone = new GameObject(name + "(Clone)") { tag = tag, active = active };
            foreach (Component component in components)
            {
                Component copy = component is Transform ? clone.transform : clone.AddComponent(component.GetType());
                for (Type type = component.GetType(); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(copy, field.GetValue(component));
                    }
                }
            }
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(string type)
        {
            return gameObject.components.Find(component => component.GetType().Name == type);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        // Objects here hang in no moved parent, so local and world positions are one.
        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            PlayerLoop.Invoke(this, methodName, time);
        }
    }
}
