/*
 * Plays the short scene that appears after a level. It randomly shows one of four status objects
 * and optionally shows the plusLife animation. It plays a kiss sound after kissSoundTime and a
 * status-specific sound 1.5 seconds later. After animationTime it calls
 * SceneManager.StartAnimation. These timers run independently from Start.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class KissSceneScript : MonoBehaviour
{

	public GameObject status1, status2, status3, status4;
	public GameObject plusLife;
	public float animationTime = 3.0f;//播放动画时间
	public float kissSoundTime = 1.0f;//播放音效时间
	// Use this for initialization
	private int statusNumber;
	void Start ()
	{
		// With integer arguments the upper bound is excluded, so statusNumber is 1 to 4.
		statusNumber= Random.Range (1, 5);
		switch (statusNumber) {
		case 1:
			status1.SetActive (true);
			break;
		case 2:
			status2.SetActive (true);
			break;
		case 3:
			status3.SetActive (true);
			break;
		case 4:
			status4.SetActive (true);
			break;
		}

		Init ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	IEnumerator ToPlaySound ()
	{
	
		yield return new WaitForSeconds (kissSoundTime);
		AudioSource audioSource = gameObject.GetComponent<AudioSource> ();
		if (audioSource == null) {
			audioSource = gameObject.AddComponent<AudioSource>();
		}

		SoundHelper.PlaySound ("music/kiss", audioSource);
		
		// Chained from the kiss sound, so with the defaults the second sound starts at 1.0 + 1.5 =
		// 2.5 seconds, before the 3.0-second animation call.
		StartCoroutine (PlayWukongSound());

	}
	

	IEnumerator PlayWukongSound ()
	{
		
		yield return new WaitForSeconds (1.5f);
		AudioSource audioSource = gameObject.GetComponent<AudioSource> ();
		if (audioSource == null) {
			audioSource = gameObject.AddComponent<AudioSource>();
		}
		// Status 1 has no case, so that variant plays only the kiss sound.
		switch(statusNumber)
		{
		case 2:
			SoundHelper.PlaySound ("music/han", audioSource);
			break;
		case 3:
				SoundHelper.PlaySound ("music/hate", audioSource);
			break;
		case 4:
				SoundHelper.PlaySound ("music/semimi", audioSource);
			break;
		}

	}

	private void Init ()
	{
		plusLife.SetActive (SceneManager.showPlusLive);//是否显示加命动画
		StartCoroutine (StartAnimation ());
		StartCoroutine (ToPlaySound ());
	}

	IEnumerator StartAnimation ()
	{
		yield return new WaitForSeconds (animationTime);
		SceneManager.StartAnimation ();
	}
}
