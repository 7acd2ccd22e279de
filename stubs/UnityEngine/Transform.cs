// Stand-in for the engine's Transform: position, scale and rotation, with a parent that offsets the position.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform()
        {
            localScale = new Vector3(1, 1, 1);
            rotation = Quaternion.identity;
        }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; }

        public Quaternion rotation { get; set; }

        public Vector3 position
        {
            // Only the parent's position is added; in Unity the parent's rotation and scale also
            // transform the local position.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                Link(value);
                position = world;
            }
        }

        /// <summary>
        /// Matches the exact name of a direct child only; Unity's Find also takes a path such as
        /// a/b.
        /// </summary>
        public Transform FindChild(string name)
        {
            return children.Find(child => child.name == name);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles += new Vector3(xAngle, yAngle, zAngle);
        }

        public void RotateAround(Vector3 axis, float angle)
        {
            eulerAngles += axis * angle;
        }

        // Re-parents without moving the local position.
        internal void Link(Transform newParent)
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
        }

        internal Transform Root()
        {
            return parentTransform == null ? this : parentTransform.Root();
        }
    }
}
