/*
 * Handlers that add purchased lives, switch scenes or end the process; every one of them finally
 * clears KeyboardListener.EscPressed and GameStatusController's Pause so play resumes.
 */
using UnityEngine;
using System;
using System.Diagnostics;
using AssemblyCSharp.Helper;

public class NativeCodesReceiver : MonoBehaviour 
{
	public GameObject myHero;

	// Use this for initialization
	void Start () 
	{
		if( myHero == null )
		{
			UnityEngine.Debug.LogError("myHero is null");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void CloseDialog() {
		GotoChapter();
	}

	public void BuyLivesSuccess (string type)
	{
		// Type code 2 adds 20 lives and 4 adds 100; any other code adds none but still saves and
		// resumes play.
		if (type == "2") {
			SettingManager.Instance.Lives += 20;
		}
		else if (type == "4") {
			SettingManager.Instance.Lives += 100;
		}
		SettingManager.Instance.SaveFile();

		// myHero may be unassigned; Start only logs that case.
		if( myHero != null )
		{
			myHero.SetActive(true);
		}
		GameStatusController.Instance.WuDi = false;

		KeyboardListener.EscPressed = false;
		GameStatusController.Instance.Pause = false;
	}
	
	public void GotoChapter ()
	{
		string level_name = Application.loadedLevelName;
		// Substring match on the current scene: level1_3 loads chapter_1; a name matching none
		// loads nothing but still unpauses.
		if( level_name.Contains("1_") )
			Application.LoadLevelAsync("chapter_1");
		else if( level_name.Contains("2_") )
			Application.LoadLevelAsync("chapter_2");
		else if( level_name.Contains("3_") )
			Application.LoadLevelAsync("chapter_3");
		
		KeyboardListener.EscPressed = false;
		GameStatusController.Instance.Pause = false;
	}
	
	public void GotoMap ()
	{
		Application.LoadLevelAsync("map");
		
		KeyboardListener.EscPressed = false;
		GameStatusController.Instance.Pause = false;
	}
	
	public void GotoWelcome () 
	{
		Application.LoadLevelAsync("welcome");
		
		KeyboardListener.EscPressed = false;
		GameStatusController.Instance.Pause = false;
	}
	
	public void LeaveGame()
	{
		Process process = Process.GetCurrentProcess();
		process.Kill();
		
		KeyboardListener.EscPressed = false;
		GameStatusController.Instance.Pause = false;
	}
}
