/*
 * Spins the demo's 3D button around the world up axis at a speed that the sprite buttons set
 * through SendMessage calls.
 */
using UnityEngine;

[AddComponentMenu( "2D Toolkit/Demo/tk2dDemoButtonController" )]
/// <summary>
/// This script makes the 3d button in the ButtonSample scene rotate one way or the other (or stop)
/// when its corresponding sprite buttons are pressed or released.
///
/// The script knows when a mouse up/down event was detected on a sprite button using sendMessage.
/// The messages are SpinLeft, SpinRight, and StopSpinning
/// </summary>
public class tk2dDemoButtonController : MonoBehaviour
{
	// the speed to spin the button
	private float spinSpeed = 0;

	// rotate the button according to its spin speed
	private void Update()
	{
		// Scaling by Time.deltaTime ties the turn to elapsed time, not frame count, and a speed of
		// 0 leaves the rotation untouched.
		transform.RotateAround(Vector3.up, spinSpeed * Time.deltaTime);
	}

	// invoked by the left arrow button as a result of sendMessage()
	private void SpinLeft()
	{
		// Only the sign differs from SpinRight, so both directions turn at the same rate.
		spinSpeed = 4;
	}

	// invoked by the right arrow button as a result of sendMessage()
	private void SpinRight()
	{
		spinSpeed = -4;
	}

	// invoked by both buttons as a result of sendMessage()
	private void StopSpinning()
	{
		spinSpeed = 0;
	}
}
