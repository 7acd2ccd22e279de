/*
 * Quit dialog that pauses while open. Yes quits the application, and no removes the dialog,
 * unpauses and clears the escape flag.
 */
using UnityEngine;

public class LeaveGameDialogScript : MonoBehaviour {

	public void Reset() {
		GameStatusController.Instance.Pause = true;
	}

	void onYes() {
		Application.Quit();
	}

	void onNo() {
		Close();
	}

	private void Close() {
		Destroy(gameObject);
		GameStatusController.Instance.Pause = false;
		KeyboardListener.EscPressed = false;
	}
}
