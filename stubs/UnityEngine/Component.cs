// Stand-in for the engine's Component: a part of a GameObject that reaches its object and siblings.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        /// <summary>
        /// Here this works on a destroyed component too. Unity throws MissingReferenceException.
        /// </summary>
        public Transform transform
        {
            get { return owner.transform; }
        }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public Rigidbody rigidbody
        {
            get { return owner.rigidbody; }
        }

        public Renderer renderer
        {
            get { return owner.renderer; }
        }

        public AudioSource audio
        {
            get { return owner.audio; }
        }

        public T GetComponent<T>() where T : class
        {
            return owner.GetComponent<T>();
        }
    }
}
