// Stand-in for the engine's UnityEngine.Object: names, cloning, destroying, and the "destroyed equals null" rule.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static Object Instantiate(Object original)
        {
            // The cast throws for anything but a GameObject here; Unity's Instantiate also clones
            // a component's object and returns the matching component.
            GameObject source = (GameObject)original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = Copy(source, map);
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    for (Type type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType)
                    {
                        // Only public fields are carried over, with references into the copied
                        // tree pointed at the copies; Unity also copies private fields marked
                        // SerializeField.
                        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        {
                            field.SetValue(pair.Value, Remap(field.GetValue(pair.Key), map));
                        }
                    }
                }
            }
            clone.Awaken();
            return clone;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = (GameObject)Instantiate(original);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        private static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.activeSelf = source.activeSelf;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.rotation = source.transform.rotation;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.components)
            {
                if (!(component is Transform))
                {
                    map[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType(), true));
                }
            }
            foreach (Transform child in source.transform.children)
            {
                Copy(child.gameObject, map).transform.Link(copy.transform);
            }
            return copy;
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            Array array = value as Array;
            if (array != null)
            {
                array = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(Remap(array.GetValue(i), map), i);
                }
                return array;
            }
            Object target;
            return value is Object && map.TryGetValue((Object)value, out target) ? target : value;
        }

        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                gameObject.transform.Link(null);
                gameObject.DestroyTree();
            }
            else if (obj is Component)
            {
                ((Component)obj).gameObject.components.Remove((Component)obj);
                // The component goes at once here; Unity's Destroy waits until after the current
                // frame's update.
                obj.destroyed = true;
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.transform.Root().gameObject.keptOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject gameObject in Engine.scene.ToArray())
            {
                T found = gameObject.activeInHierarchy ? gameObject.GetComponent<T>() : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
