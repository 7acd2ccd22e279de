/*
 * Drives one level button on the selection screen. At Start, the optional locked overlay is shown
 * for levels beyond the saved chapter and level. onClick applies the same rule and, for unlocked
 * levels, asks ButtonLogic to load "chapter_level".
 */
using UnityEngine;

public class LevelSelectScript : MonoBehaviour
{
	public GameObject ButtonManager;
	
	public GameObject locked;

	public int Chapter = 1;
	public int Level = 1;

	// Use this for initialization
	void Start ()
	{ 
		if (locked)
		{
			// Example: saved (1,5) locks every chapter-2 button, and locks chapter-1 buttons from
			// level 6 upward.
			if (SettingManager.Instance.Chapter < Chapter)
			{
				locked.SetActive(true);
			}
			else if (SettingManager.Instance.Chapter <=Chapter &&Level > SettingManager.Instance.Level )
			{
				locked.SetActive(true);
			}else{
				locked.SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void onClick()
	{
		
		// This is the same lock rule as in Start, and a locked level does nothing when clicked.
		if (Chapter > SettingManager.Instance.Chapter ||( Level > SettingManager.Instance.Level&&Chapter == SettingManager.Instance.Chapter) )
		{
			return ;
		}
		if (ButtonManager)
		{			
			ButtonLogic logic = ButtonManager.GetComponent<ButtonLogic>();
			// Example: chapter 2, level 7 produces the name "2_7".
			logic.GotoLevel(Chapter +"_"+Level );
		}

	}
	
}
