/*
 * Settings dialog that pauses while open. Music, sound and joystick each flip one saved setting
 * and save at once. Music also starts or stops the background track, and joystick also tells the
 * Android side. Closing unpauses and clears the escape flag.
 */
using UnityEngine;

public class GameSettingDialogScript : MonoBehaviour {

	public void Reset() {
		GameStatusController.Instance.Pause = true;
	}

	void onMusic() {
		SettingManager.Instance.Music = !SettingManager.Instance.Music;
		SettingManager.Instance.SaveFile();
		if (SettingManager.Instance.Music) {
			MusicManager.Singleton.PlayBgMusic();
		} else {
			MusicManager.Singleton.StopBGMusic();
		}
	}

	void onSound() {
		SettingManager.Instance.Sound = !SettingManager.Instance.Sound;
		SettingManager.Instance.SaveFile();
	}

	void onRocker() {
		SettingManager.Instance.Rocker = !SettingManager.Instance.Rocker;
		SettingManager.Instance.SaveFile();
		EtceteraAndroid.RockerChoose(SettingManager.Instance.Rocker);
	}

	void onClose() {
		Destroy(gameObject);
		GameStatusController.Instance.Pause = false;
		KeyboardListener.EscPressed = false;
	}
}
