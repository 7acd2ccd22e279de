using UnityEngine;

public class BuyLifeDialogScript : MonoBehaviour {

	private GameObject hero;

	public void Reset(GameObject hero) {
		this.hero = hero;
		GameStatusController.Instance.Pause = true;
	}

	void onYes() {
		// a paid purchase comes back through NativeCodesReceiver.BuyLivesSuccess("2")
		EtceteraAndroid.StartBuyLives(2);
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
			hero.SetActive(true);
		}
	}
}
