using UnityEngine;

public class HeroCountScript : MonoBehaviour
{
	private GUIText guiText;

	// Use this for initialization
	void Start ()
	{
		guiText = 	gameObject.GetComponent<GUIText>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		guiText.text = "lives: "+SettingManager .Instance.Lives.ToString ();		
	}
	
}
