/*
 * Sets up a level scene and handles reaching its goal. Enter activates the hero, opens the
 * buy-life dialog when no lives remain, and builds the HUD and the chapter background. Update
 * keeps the lives counter in sync with SettingManager.Lives. When the hero enters this object's
 * trigger, OnTriggerEnter uses Success to advance the saved progress only if this is the furthest
 * unlocked level. It then marks the next scene with SceneManager and loads the "kiss" scene.
 */
using UnityEngine;

public class LevelScript : MonoBehaviour
{
	/// <summary>
	/// Levels per chapter; the last level of a chapter leads to the next chapter.
	/// </summary>
	public const int max_level = 18;
	private const int max_chapter = 3;
	public GameObject myHero;
	public int currentChapter = 1;
	public int currentLevel = 1;

	private NumberScript number;
	private Vector3 lifePos = new Vector3(-1.3f,0.9f,-0.12f);
	private Vector3 lifeScale = new Vector3(0.6f,0.6f,1);
	private Vector3 settingPos = new Vector3(1.485066f,0.9f,-0.1589229f);
	// Use this for initialization
	void Start ()
	{
		GameStatusController .Instance .Stop =false;
		Enter();

		MusicManager.Singleton.PlayBgMusic();
	}

	// Update is called once per frame
	void Update ()
	{
		// number is only set in Enter, so this guard matters for frames before Enter has run.
		if (number )
		{
			number.count = SettingManager.Instance.Lives ;
		}
	}

	public void Enter ()
	{

		if (myHero)
		{
			myHero.SetActive(true);
		}
		//判断生命，没生命直接弹出购买对话框
		if (SettingManager .Instance .Lives <1)
		{
			// The dialog needs an object named "Dialogs" that carries DialogGenerator. If it is
			// absent, no dialog opens and the hero stays active.
			GameObject item = GameObject.Find("Dialogs");
			if (item)
			{
				DialogGenerator dialog = item.GetComponent<DialogGenerator>();
				// The hero is passed to the dialog first and then deactivated. GameObject.Find
				// only returns active objects, so this order matters.
				dialog.LifeIsNotEnoughDialog(GameObject.Find("myHero"));	
				GameObject.Find("myHero").SetActive(false);
			}
		
		}
		// The ready_go prompt also appears in scenes whose name contains "Recovery", even with no
		// lives.
		if (SettingManager .Instance.Lives >0||Application.loadedLevelName.Contains ("Recovery"))
		{
			GameObject item2 = Resources.Load("prefabs/ready_go") as GameObject;
			GameObject ready_go = Instantiate(item2,new Vector3(0.0f,0.0f,0.0f), Quaternion.identity) as GameObject;
			ready_go.transform.position = new Vector3(-0.23f,-0.12f,0.6f);
			ready_go.transform.localScale = new Vector3(1.0f,1.0f,1);
		}
		GameObject item_setting = Resources.Load("prefabs/button_setting") as GameObject;
		GameObject setting = Instantiate(item_setting, new Vector3(0.0f,0.0f,0.0f), Quaternion.identity) as GameObject;
		setting.transform.position = settingPos;
		setting.transform.localScale = new Vector3(1.0f,1.0f,1);
		
		SettingDialogScript dialog_script = setting.GetComponent<SettingDialogScript>();		
		// The settings button needs the "Dialogs" object to open its dialog.
		dialog_script.DialogManager = GameObject.Find("Dialogs");
		
		GameObject progress_item= Resources.Load("prefabs/progressBar") as GameObject;
		GameObject item_progress = Instantiate(progress_item,new Vector3(0,0,0), Quaternion.identity) as GameObject;
		item_progress.transform.localScale = new Vector3(1,1,1);
		
		GameObject life_item = Resources.Load ("prefabs/lives") as GameObject;
		GameObject life = Instantiate (life_item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		life.transform.position = lifePos;
		life.transform.localScale = lifeScale;
		number = life.transform.FindChild ("number").gameObject.GetComponent<NumberScript> ();
		// The counter child is moved 0.2 further along negative z than the lives icon.
		life.transform.FindChild ("number").position+=new Vector3(0,0,-0.2f);
		

		number.count = SettingManager.Instance.Lives ;
		
		GameObject bg_item =null;
		// Only chapters 1 to 3 have backgrounds. bg_item stays null for any other value.
		switch (currentChapter)
		{
			case 1:
				bg_item = Resources.Load ("prefabs/bg_gaolaozhuang") as GameObject;
				break;
			case 2:
				bg_item = Resources.Load ("prefabs/bg_baigudong") as GameObject;
				break;
			case 3:
				bg_item = Resources.Load ("prefabs/bg_niumowang") as GameObject;
				break;
		}
		// The background is rotated 180 degrees about Z and stretched to 3.76 × 2.4.
		GameObject bg = Instantiate (bg_item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.Euler (0, 0, 180)) as GameObject;
		bg.transform.position = new Vector3 (0,0,1);
		bg.transform.localScale = new Vector3 (3.76f, 2.4f, 1);
	}
	
	/// <summary>
	/// Returns whether a next level exists after currentChapter and currentLevel. Only when
	/// needSave is true does it record the pass, move the saved position forward, add one life, and
	/// save.
	/// </summary>
	public bool Success (bool needSave)
	{
		if (needSave) {
	 			// This uses the saved chapter and level, not the current ones, and runs before the
	 			// range check, so it also runs when Success returns false.
	 			EtceteraAndroid.PassLevel(SettingManager .Instance .Chapter ,SettingManager .Instance .Level );
			
		}
		if (currentLevel < max_level) {
				if (needSave) {
						SettingManager.Instance.Level = currentLevel + 1;
						SettingManager.Instance.Lives = SettingManager.Instance.Lives + 1;
				}
				
		} else if (currentLevel == max_level && currentChapter < max_chapter) {
				if (needSave) {
						SettingManager.Instance.Chapter = currentChapter + 1;
						SettingManager.Instance.Level = 1;
						SettingManager.Instance.Lives = SettingManager.Instance.Lives + 1;
				}
		} else {
				return false;
		}
		if (needSave) {
				SettingManager.Instance.SaveFile ();
		}
		
		return true;
		
		
	}
	
	void OnTriggerEnter(Collider other)
	{

		if (other.gameObject.name == "myHero") {
			// This is true when the saved progress is at or before this chapter and level, meaning
			// the player reached a new level. Example: saved (1,4) while playing (1,4) passes,
			// saves (1,5), and marks LoadingNextLevel for (1,5) with true.
			if (SettingManager.Instance.Chapter <= currentChapter && SettingManager.Instance.Level <= currentLevel) {
				bool passed = Success (true);
				if (passed && SettingManager.Instance.Chapter == currentChapter) {
					SceneManager.MarkChangeSceneStatus (SceneManager.Behavior.LoadingNextLevel, SettingManager.Instance.Chapter, SettingManager.Instance.Level, true);
				} else if (passed && SettingManager.Instance.Chapter > currentChapter) {
					SceneManager.MarkChangeSceneStatus (SceneManager.Behavior.LoadingMap, 0, 0, false);
				} else if (!passed) {
					SceneManager.MarkChangeSceneStatus (SceneManager.Behavior.LoadingMap, 0, 0, false);
				}
			} else if (Success (false) && currentLevel == max_level) {
				SceneManager.MarkChangeSceneStatus (SceneManager.Behavior.LoadingMap, 0, 0, false);
			} else if (Success (false) && currentLevel != max_level) {
				// A replay goes to the next level in this chapter with the flag set to false, and
				// the saved progress is left unchanged.
				SceneManager.MarkChangeSceneStatus (SceneManager.Behavior.LoadingNextLevel, currentChapter, currentLevel + 1, false);
			} else if (Success (false)) {
				SceneManager.MarkChangeSceneStatus (SceneManager.Behavior.LoadingMap, 0, 0, false);
			}
			
			// The kiss scene always loads, and the SceneManager mark set above controls what
			// follows it.
			Application.LoadLevelAsync("kiss");
			SettingManager.Instance.Box = false;
			SettingManager.Instance.SaveFile();
		}
	}
}
