// Stand-in for Unity's objects: GameObject, its components and their transforms.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        public static void Destroy(Object obj, float t)
        {
            // Only a GameObject is removed: a component or other object gives a null target and
            // nothing is destroyed, unlike Unity, which destroys it.
            Engine.Destroy(obj as GameObject, t);
        }
    }

    public class GameObject : Object
    {
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            List<T> found = GetComponents<T>();
            return found.Count > 0 ? found[0] : default(T);
        }

        public List<T> GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            return found;
        }

        internal bool IsInside(GameObject other)
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (t.gameObject == other)
                {
                    return true;
                }
            }
            return false;
        }

        public static GameObject Find(string name)
        {
            GameObject found = null;
            foreach (string part in name.Split('/'))
            {
                Transform parent = found == null ? null : found.transform;
                found = null;
                foreach (GameObject o in Engine.objects)
                {
                    if (o.name == part && (parent == null || o.transform.parent == parent))
                    {
                        found = o;
                        break;
                    }
                }
                if (found == null)
                {
                    return null;
                }
            }
            return found;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// This is a stored vector only, not combined with the parent as Unity's world-space
        /// position is.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// This returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }
}
