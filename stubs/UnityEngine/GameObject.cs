// Stand-in for the engine's GameObject: a named, activatable holder of components in the running scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Attach(new Transform());
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; internal set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Rigidbody rigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        /// <summary>
        /// Here a name with slashes is matched as a plain name. Unity reads it as a path through
        /// the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in Engine.scene)
            {
                if (gameObject.name == name && gameObject.activeInHierarchy)
                {
                    return gameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Here only Awake is run. Unity also sends OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            Awaken();
        }

        public void SetActiveRecursively(bool state)
        {
            activeSelf = state;
            foreach (Transform child in transform.children)
            {
                child.gameObject.SetActiveRecursively(state);
            }
            Awaken();
        }

        public T AddComponent<T>() where T : Component
        {
            foreach (RequireComponent required in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null)
                {
                    Attach((Component)Activator.CreateInstance(required.type, true));
                }
            }
            T component = (T)Attach((Component)Activator.CreateInstance(typeof(T), true));
            Awaken();
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return GetComponent(typeof(T)) as T;
        }

        private Component GetComponent(Type type)
        {
            foreach (Component component in components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        /// <summary>
        /// Here a message with no receiver is silently ignored. Unity's default RequireReceiver
        /// logs an error.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            if (this == null || !activeInHierarchy)
            {
                return;
            }
            foreach (Component component in components.ToArray())
            {
                Engine.Call(component, methodName, value);
            }
        }

        internal Component Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
            return component;
        }

        // Awake runs once on each behaviour, when its object is first active in the scene.
        internal void Awaken()
        {
            if (!activeInHierarchy || !Engine.scene.Contains(this))
            {
                return;
            }
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && !behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Engine.Call(behaviour, "Awake", null);
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Awaken();
            }
        }

        internal void DestroyTree()
        {
            destroyed = true;
            Engine.scene.Remove(this);
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.DestroyTree();
            }
        }
    }
}
