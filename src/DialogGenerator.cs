/*
 * Builds the game's pop-up dialogs and first-time guide overlays. Each public method loads a
 * prefab by path from Resources, instantiates it, parents it under this object, sets its local
 * offset and scale, and then hands context to the prefab's own script through Reset. The dialog
 * methods do nothing while GameStatusController reports Pause or Stop, or while
 * KeyboardListener.EscPressed is set. The guide methods first check a one-time flag on
 * SettingManager and clear and save that flag before applying the same pause check.
 */
using UnityEngine;

public class DialogGenerator : MonoBehaviour
{
	
	/// <summary>
	/// Only LeaveLevelDialog uses this: it copies the reference into the dialog's YesNoDialogScript
	/// before calling Reset.
	/// </summary>
	public GameObject ButtonManager;
	
	// Use this for initialization
	void Start ()
	{
			
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void LeaveLevelDialog ()
	{
		// An early return here means no dialog object is created at all, so the caller cannot tell
		// whether the dialog opened.
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
		
		// The path is relative to a Resources folder, and the prefab is loaded on every call
		// rather than cached.
		GameObject item = Resources.Load ("prefabs/dialog_box") as GameObject;
		GameObject dialog = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		// The dialog is created at the world origin and then parented; the localPosition and
		// localScale set next are therefore measured from this generator's transform.
		dialog.transform.parent = gameObject.transform;
		// Every dialog method here uses the same local offset of (0.2, -0.1, 0), so all dialogs
		// appear at one spot relative to the generator.
		dialog.transform.localPosition = new Vector3 (0.2f, -0.1f, 0.0f);
		dialog.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
		YesNoDialogScript dialog_manager = dialog.GetComponent<YesNoDialogScript> ();
	
		// The reference is assigned before Reset so that Reset can already use it.
		dialog_manager.ButtonManager = ButtonManager;
		dialog_manager.Reset ();
	}
	
	public void LifeIsNotEnoughDialog (GameObject hero)
	{
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
		
		GameObject item = Resources.Load ("prefabs/dialog_buy_box") as GameObject;
		GameObject dialog = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		dialog.transform.parent = gameObject.transform;
		dialog.transform.localPosition = new Vector3 (0.2f, -0.1f, 0.0f);
		// The buy box keeps scale 1.0 while most other dialogs here use 1.4.
		dialog.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		BuyLifeDialogScript dialog_manager = dialog.GetComponent<BuyLifeDialogScript> ();	
		// The hero object goes straight to the dialog script, which decides what to do with it.
		dialog_manager.Reset (hero);
	}
	
	public void LifeIsLacked (GameObject parent)
	{
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
			
		GameObject item = Resources.Load ("prefabs/dialog_buy_lack_box") as GameObject;
		GameObject dialog = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		dialog.transform.parent = gameObject.transform;
		dialog.transform.localPosition = new Vector3 (0.2f, -0.1f, 0.0f);
		dialog.transform.localScale = new Vector3 (1.4f, 1.4f, 1.0f);
		
		LackOfLifeDialogScript dialog_manager = dialog.GetComponent<LackOfLifeDialogScript> ();	
		// Whatever object the caller passes is forwarded unchanged to the dialog's Reset.
		dialog_manager.Reset (parent);
	}
	
	public void SkipLevelDialog ()
	{
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
		
		GameObject item = Resources.Load ("prefabs/dialog_skip_box") as GameObject;
		GameObject dialog = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		dialog.transform.parent = gameObject.transform;
		dialog.transform.localPosition = new Vector3 (0.2f, -0.1f, 0.0f);
		dialog.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
		
		SkipLevelDialogScript dialog_manager = dialog.GetComponent<SkipLevelDialogScript> ();
		// The generator passes its own GameObject, not a caller-supplied one, to the skip dialog.
		dialog_manager.Reset (gameObject);
	}
	
	public void SettingDialog ()
	{
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
		
		GameObject item = Resources.Load ("prefabs/dialog_setting_box") as GameObject;
		GameObject dialog = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		dialog.transform.parent = gameObject.transform;
		dialog.transform.localPosition = new Vector3 (0.2f, -0.1f, 0.0f);
		dialog.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
		
		GameSettingDialogScript dialog_manager = dialog.GetComponent<GameSettingDialogScript> ();
		// Reset is called only after the dialog has been parented and placed.
		dialog_manager.Reset ();
	}

	public void OpenGameOverDialog()	
	{
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
		GameObject item = Resources.Load ("prefabs/dialog_failed_box") as GameObject;
		GameObject dialog = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		dialog.transform.parent = gameObject.transform;
		dialog.transform.localPosition = new Vector3 (0.2f, -0.1f, 0.0f);
		dialog.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
		// The dialog script is looked up on the instantiated copy, not on the loaded prefab.
		SaveTangsenFailedDialogScript dialog_manager = dialog.GetComponent<SaveTangsenFailedDialogScript> ();
		dialog_manager.Reset ();
	}

	public void OpenLeaveGameDialog()
	{
		Debug.Log ("aaaa");
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
		Debug.Log ("bbbb");
		GameObject item = Resources.Load ("prefabs/dialog_exit") as GameObject;
		GameObject dialog = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		dialog.transform.parent = gameObject.transform;
		dialog.transform.localPosition = new Vector3 (0.2f, -0.1f, 0.0f);
		// The exit dialog uses scale 1.0 here, unlike the 1.4 used by most other dialogs.
		dialog.transform.localScale = new Vector3 (1.0f, 1.0f, 1);

		LeaveGameDialogScript dialog_manager = dialog.GetComponent<LeaveGameDialogScript> ();
		dialog_manager.Reset ();
	}

	public void OpenFirstBossDialog()
	{
		// The guide is shown at most once: a false flag means it was already consumed.
		if (SettingManager.Instance.First_Boss == false)
			return ;
		
		// The flag is cleared and saved before the pause check below, so a call made while paused
		// uses up the flag without showing the guide.
		SettingManager.Instance.First_Boss = false;
		SettingManager.Instance.SaveFile ();

		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
		GameObject item = Resources.Load ("prefabs/guid2") as GameObject;
		GameObject guid = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		guid.transform.parent = gameObject.transform;
		// Guides use their own local offsets, including a negative z, instead of the shared dialog
		// offset.
		guid.transform.localPosition = new Vector3 (-0.118515f, 0.4845581f, -0.1743164f);
		guid.transform.localScale = new Vector3(1, 1, 1);
	}

	public void OpenLevel3FirstDialog()
	{
		if (SettingManager.Instance.First_3Level == false)
			return ;
	
		SettingManager.Instance.First_3Level = false;
		SettingManager.Instance.SaveFile ();
	
		
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
		
		GameObject item = Resources.Load ("prefabs/guid3") as GameObject ;
		GameObject guid = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		guid.transform.parent = gameObject.transform;
		guid.transform.localPosition = new Vector3 (0.4772392f, 0.06404961f, -0.1251043f);
		// This guide is shrunk to 0.6 in x and y, and the level-4 guide below to 0.5.
		guid.transform.localScale = new Vector3(0.6f, 0.6f, 1);
	
	}
	
	public void OpenLevel4FirstDialog()
	{
		if (SettingManager.Instance.First_4Level == false)
			return ;
		
		SettingManager.Instance.First_4Level = false;
		SettingManager.Instance.SaveFile ();
		
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
					
		GameObject item = Resources.Load ("prefabs/guid") as GameObject;
		GameObject guid = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		guid.transform.parent = gameObject.transform;
		guid.transform.localPosition = new Vector3 (0.6339808f, 0.5633322f, -0.1251043f);
		guid.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		
	}
	
	
	public void OpenOperationChooseDialog()
	{
		// The same once-only pattern as the guides applies here, using the general First flag.
		if (!SettingManager.Instance.First)
			return ;
					
		SettingManager.Instance.First = false;
		SettingManager.Instance.SaveFile ();
		
		if (GameStatusController.Instance .Pause || GameStatusController.Instance.Stop || KeyboardListener.EscPressed)
			return;
		GameObject item = Resources.Load ("prefabs/caozuoxuanze") as GameObject;
		GameObject dialog = Instantiate (item, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		dialog.transform.parent = gameObject.transform;
		// Like the guides, this dialog is placed at local z of -1, unlike the dialogs at z 0.
		dialog.transform.localPosition = new Vector3 (-0.16f, 0.14f, -1f);
		dialog.transform.localScale = new Vector3 (1.0f, 1.0f, 1);
	
		OperationChooseDialogScript dialog_manager = dialog.GetComponent<OperationChooseDialogScript> ();
		dialog_manager.Reset ();
	}
}
