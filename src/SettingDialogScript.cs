/*
 * A click opens the settings dialog through the linked DialogGenerator.
 */
using UnityEngine;

public class SettingDialogScript : MonoBehaviour {

	public GameObject DialogManager;

	void onClick() {
		DialogManager.GetComponent<DialogGenerator>().SettingDialog();
	}
}
