// Stand-in for Unity's UnityEngine: objects, components and behaviours, with no renderer behind them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Clones the prefab and its components into the loaded scene.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.components = original.components.Select(c => c.CloneFor(clone)).ToList();
            clone.transform = clone.GetComponent<Transform>();
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.scene.Add(clone);
            return clone;
        }

        // Takes the object out of the scene once t seconds of game time have passed.
        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.destroying.Add(((GameObject)obj, t));
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            // A RectTransform takes the place of the plain Transform.
            if (component is Transform newTransform)
            {
                components.Remove(transform);
                transform = newTransform;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // The object itself first, then its children.
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
            {
                found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        // Calls the named method on each behaviour of the object that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.Find(o => o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.scene.Where(o => o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal virtual Component CloneFor(GameObject owner)
        {
            Component clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            return clone;
        }
    }

    public class MonoBehaviour : Component
    {
        // Unity calls a script's messages whether they are public or not.
        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}
