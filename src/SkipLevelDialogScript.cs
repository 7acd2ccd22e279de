/*
 * Skip-level dialog that pauses while open. Yes closes it and then loads a scene picked from the
 * saved progress and the scene's LevelScript. No only closes.
 */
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
		// Saved progress ahead of this level loads the next level, or the map after max_level. For
		// example, save 1/3 on level1_2 loads level1_3 if max_level is above 2. Otherwise
		// Success(true) is called, and a true result with a matching chapter loads the saved
		// level. Everything else loads the map.
		if (SettingManager.Instance.Chapter > level.currentChapter || SettingManager.Instance.Level > level.currentLevel) {
			Application.LoadLevelAsync(level.currentLevel < LevelScript.max_level ? "level" + level.currentChapter + "_" + (level.currentLevel + 1) : "map");
		} else if (level.Success(true) && SettingManager.Instance.Chapter == level.currentChapter) {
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
