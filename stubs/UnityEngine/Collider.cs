// Stand-in for the engine's Collider: what the host hands to OnTriggerEnter when objects touch.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
