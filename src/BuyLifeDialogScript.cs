/*
 * Buy-lives dialog that pauses the game when Reset gives it the hero. Yes starts a paid purchase
 * of Price, then closes. Closing unpauses, clears the escape flag and reactivates the hero if
 * lives remain, so Reset must come first.
 */
using UnityEngine;

public class BuyLifeDialogScript : MonoBehaviour {

	private GameObject hero;

	// a paid purchase comes back through NativeCodesReceiver.BuyLivesSuccess: "2" gives 20 lives, "4" 100
	protected virtual int Price {
		get { return 2; }
	}

	public void Reset(GameObject hero) {
		this.hero = hero;
		GameStatusController.Instance.Pause = true;
	}

	void onYes() {
		EtceteraAndroid.StartBuyLives(Price);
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
