/*
 * Switches a level's map icon between three exclusive looks: start, finished, and locked.
 * LevelStart and LevelFinish must be assigned. LevelLock is optional and is skipped when
 * unassigned.
 */
using UnityEngine;

public class LevelMapScript : MonoBehaviour
{
	public GameObject LevelStart;
	public GameObject LevelFinish;
	public GameObject LevelLock;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public  void levelStart()
	{
		LevelStart.gameObject.SetActive(true);
		LevelFinish.gameObject.SetActive(false);
		// The Unity object truth test skips the lock when it is unassigned.
		if (LevelLock)
		{
			LevelLock.gameObject.SetActive(false);
		}
	}
	
	public  void levelFinish()
	{
		LevelStart.gameObject.SetActive(false);
		LevelFinish.gameObject.SetActive(true);
		if (LevelLock)
		{
			LevelLock.gameObject.SetActive(false);
		}
	}	
	
	public  void Disable()
	{
		LevelStart.gameObject.SetActive(false);
		LevelFinish.gameObject.SetActive(false);
		if (LevelLock)
		{
			// Disable is the only call that shows the lock.
			LevelLock.gameObject.SetActive(true);
		}
	}


}
