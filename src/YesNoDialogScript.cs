/*
 * Confirmation dialog that pauses while open. Yes closes it, then sends GotoChapter to the linked
 * ButtonManager. No only closes.
 */
using UnityEngine;

public class YesNoDialogScript : MonoBehaviour {

	public GameObject ButtonManager;

	public void Reset() {
		GameStatusController.Instance.Pause = true;
	}

	void onYes() {
		Close();
		ButtonManager.SendMessage("GotoChapter");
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
