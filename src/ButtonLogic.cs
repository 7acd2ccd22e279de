/*
 * Loads game scenes whose names are built from the chapter and level saved in SettingManager.
 * Chapter navigation chooses a map by testing the current scene's name, and loading a level also
 * clears the Esc and pause flags.
 */
using UnityEngine;

public class ButtonLogic : MonoBehaviour {
	private const string	  fileName = "info.txt";
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void onStart()
	{
		EtceteraAndroid.StartGame();
		Application.LoadLevelAsync ("level" + SettingManager.Instance.Chapter + "_" + SettingManager.Instance.Level);
	}
	
	void onContinue()
	{
		int level = SettingManager.Instance.Level;
		Application.LoadLevelAsync ("level" + SettingManager.Instance.Chapter + "_" + level);
	}

	private void GotoChapter(){
		string currentLevelName = Application.loadedLevelName;
		GameStatusController.Instance.Pause = false;
		// The first substring that matches wins, so the order of these tests matters. A scene
		// matching none of them loads nothing, although pause is still cleared.
		if(currentLevelName.Contains("1_")){
			GotoChapterOne();
		}else if(currentLevelName.Contains("2_")){
			GotoChapterTwo();
		}else if(currentLevelName.Contains("3_")){
			GotoChapterThree();
		}else if(currentLevelName.Contains("Recovery")){
			Application.LoadLevelAsync("map");
		}
	}
	
	private void GotoChapterOne(){
		Application.LoadLevelAsync("chapter_1");
	}
	
	private void GotoChapterTwo(){
		Application.LoadLevelAsync("chapter_2");
	}

	private void GotoChapterThree(){
		Application.LoadLevelAsync("chapter_3");
	}

	// level means chapter-level
	public void GotoLevel(string level) {
	
		KeyboardListener.EscPressed = false;
		GameStatusController.Instance.Pause = false;
		// An argument of "2_3" loads the scene "Level2_3".
		Application.LoadLevelAsync("Level"+level);
	}

}
