using UnityEngine;

public class LackOfLifeDialogScript : MonoBehaviour {

	private GameObject parent;

	public void Reset(GameObject parent) {
		this.parent = parent;
		GameStatusController.Instance.Pause = true;
	}

	void onYes() {
		// a paid purchase comes back through NativeCodesReceiver.BuyLivesSuccess("4")
		EtceteraAndroid.StartBuyLives(4);
		Close();
	}

	void onNo() {
		Close();
	}

	private void Close() {
		Destroy(gameObject);
		GameStatusController.Instance.Pause = false;
		KeyboardListener.EscPressed = false;
		if (SettingManager.Instance.Lives > 0) {
			parent.SetActive(true);
		}
	}
}
