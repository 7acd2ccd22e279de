/*
 * Grants ten lives after a successful purchase, saves them, and reactivates the hero if one is
 * assigned.
 */
using UnityEngine;

public class BuyItemScript : MonoBehaviour {

	public GameObject myHero;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BuyLivesSuccess(){
		SettingManager.Instance.Lives+=10;
		SettingManager.Instance.SaveFile();
		if (myHero != null) {
			myHero.SetActive(true);
		}
	}
}
