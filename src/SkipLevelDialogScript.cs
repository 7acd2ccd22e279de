using UnityEngine;

public class SkipLevelDialogScript : MonoBehaviour {

	private GameObject dialogs;

	public void Reset(GameObject dialogs) {
		this.dialogs = dialogs;
		GameStatusController.Instance.Pause = true;
	}

	void onYes() {
		Close();
		LevelScript level = FindObjectOfType<LevelScript>();
		if (level.Success(true) && SettingManager.Instance.Chapter == level.currentChapter) {
			Application.LoadLevelAsync("level" + SettingManager.Instance.Chapter + "_" + SettingManager.Instance.Level);
		} else {
			Application.LoadLevelAsync("map");
		}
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
