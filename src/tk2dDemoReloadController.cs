/*
 * Restarts the demo by loading again, by build index, the scene currently open whenever a Reload
 * message arrives from the sprite button.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit/Demo/tk2dDemoReloadController")]
/// <summary>
/// This script reloads the current scene when the sprite reload button is pressed
/// 
/// The script knows when a mouse down event was detected on a sprite button using sendMessage
/// The messages that are sent are Reload.
/// </summary>

public class tk2dDemoReloadController : MonoBehaviour {
	
	// Reload is called by the reload button as a result of sendMessage()
	private void Reload() {
		
		// Reload current level
		Application.LoadLevel(Application.loadedLevel);
	}

}
