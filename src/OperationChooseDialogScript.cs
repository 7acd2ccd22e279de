/*
 * Pauses while asking for the control mode. Either button saves Rocker (true is joystick, false is
 * tilt), tells the Android side, then removes the dialog and unpauses.
 */
using UnityEngine;

public class OperationChooseDialogScript : MonoBehaviour {

	public void Reset() {
		GameStatusController.Instance.Pause = true;
	}

	void onRocker() {
		Choose(true);
	}

	void onGravity() {
		Choose(false);
	}

	// true: the joystick, false: the tilt
	private void Choose(bool rocker) {
		SettingManager.Instance.Rocker = rocker;
		SettingManager.Instance.SaveFile();
		EtceteraAndroid.RockerChoose(rocker);
		Destroy(gameObject);
		GameStatusController.Instance.Pause = false;
		KeyboardListener.EscPressed = false;
	}
}
