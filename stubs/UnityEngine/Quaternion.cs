// Stand-in for the engine's Quaternion: a rotation kept as its Euler angles in degrees, each in 0..360.
namespace UnityEngine
{
    public struct Quaternion
    {
        private Vector3 angles;

        public Vector3 eulerAngles
        {
            get { return angles; }
        }

        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion rotation = new Quaternion();
            rotation.angles = new Vector3(Wrap(x), Wrap(y), Wrap(z));
            return rotation;
        }

        private static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0 ? angle + 360f : angle;
        }
    }
}
