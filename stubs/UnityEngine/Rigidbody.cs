// Stand-in for the engine's Rigidbody: velocity and gravity switch; no physics runs here.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
    }
}
