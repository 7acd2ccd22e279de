// Stand-in for the engine's standard mobile touch joystick: touch input sets position, each axis -1..1; here the host sets it.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public Vector2 position;

    public void ResetJoystick()
    {
        position = Vector2.zero;
    }
}
