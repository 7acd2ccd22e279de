/*
 * Retry dialog. Yes closes it and reloads the current scene by name, and no only closes. Closing
 * unpauses and clears escape.
 */
using UnityEngine;

public class SaveTangsenFailedDialogScript : MonoBehaviour {

	public void Reset() {
		GameStatusController.Instance.Pause = true;
	}

	void onYes() {
		Close();
		Application.LoadLevelAsync(Application.loadedLevelName);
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
