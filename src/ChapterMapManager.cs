/*
 * Sets each chapter's map entry to finished, current or disabled from the saved chapter number,
 * and on a first visit spawns the map guide prefab.
 */
using UnityEngine;

public class ChapterMapManager : MonoBehaviour {
	public GameObject[] LevelsArray;

	public int MaxChapter = 3;

	// Use this for initialization
	void Start () {
		int currentChapter = SettingManager.Instance.Chapter;
		for(int chapter = 0;chapter < currentChapter;chapter++){
			LevelMapScript levelMap = LevelsArray[chapter].GetComponent<LevelMapScript>();
			// Chapter counts from 1: with Chapter 2 and MaxChapter 3, index 0 is finished, index 1
			// started and index 2 disabled. LevelsArray needs MaxChapter entries.
			if(chapter == currentChapter - 1){
				levelMap.levelStart();
			}else{
				levelMap.levelFinish();
			}
		}
		for(int chapter = currentChapter;chapter < MaxChapter;chapter++){
			LevelMapScript levelMap = LevelsArray[chapter].GetComponent<LevelMapScript>();
			levelMap.Disable();
		}

		if(SettingManager.Instance.First){
			GameObject original = Resources.Load( "prefabs/map_guid")as GameObject;	
			GameObject clone = Instantiate (original, Vector3.zero, Quaternion.identity) as GameObject;
			clone.transform.position = new Vector3(-0.2337438f,-0.3310775f,-0.1251043f);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
