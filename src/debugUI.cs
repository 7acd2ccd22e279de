/*
 * Draws a debug box with a Clear button that deletes all PlayerPrefs, so SettingManager reads its
 * defaults again.
 */
using UnityEngine;

public class debugUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {

        //debug panel
        GUI.Box(new Rect(0, 0, Screen.width / 6, Screen.height / 6), "Debug UI");

        //clear
        if (GUI.Button(new Rect(0, 0, Screen.width / 10, Screen.height / 10), "Clear"))
        {
            PlayerPrefs.DeleteAll();
        }
    }

}
