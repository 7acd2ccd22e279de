/*
 * Turns the back key into scene navigation based on the loaded scene's name: welcome asks to leave
 * the game, map returns to welcome, chapter returns to map, and level or recovery scenes ask to
 * leave the level. The static EscPressed flag latches after the first press, so later presses are
 * ignored until Start runs in a newly loaded scene.
 */
using UnityEngine;


public class KeyboardListener : MonoBehaviour {

    public GameObject DialogManager;

    private const string WELCOME = "welcome";
    private const string MAP = "map";
    private const string CHAPTER = "chapter";
    private const string LEVEL = "level";
    private const string RECOVERY = "Recovery";

    public static bool EscPressed = false;

	// Use this for initialization
	void Start () {
        EscPressed = false;
        if (DialogManager == null)
        {
            Debug.LogError("DialogManager is null");
        }
	}
	
	// Update is called once per frame
	void Update () {
	
        if (!EscPressed && Input.GetKeyUp(KeyCode.Escape))
        {

            string levelName = Application.loadedLevelName;

            // Checks run in order and the first name match wins; all of them are case-sensitive
            // substring tests.
            if(levelName.Contains(WELCOME))
            {
                // Home
                if (DialogManager)
                {
                    // DialogManager must carry a DialogGenerator component.
                    DialogGenerator script = DialogManager.GetComponent<DialogGenerator>();
                    script.OpenLeaveGameDialog();
                }
            }
            else if(levelName.Contains(MAP))
            {
                Application.LoadLevelAsync(WELCOME);
            }
            else if(levelName.Contains(CHAPTER))
            {
                Application.LoadLevelAsync(MAP);
            }
            else if (levelName.Contains(LEVEL) || levelName.Contains(RECOVERY))
            {
                if (DialogManager)
                {
                    DialogGenerator script = DialogManager.GetComponent<DialogGenerator>();
                    script.LeaveLevelDialog();
                }
            }

            EscPressed = true; 

        }
	}

    void GotoWelcome()
    {
        Application.LoadLevelAsync(MAP);
    }

}
