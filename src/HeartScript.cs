/*
 * Runs a scale animation on this object. An optional StartScale is applied at Start. After
 * StayTime seconds, the object steps through targetScales, with each step taking the matching
 * Scaletime. When the steps end, it either loops back to the wait, destroys itself, or stops at
 * the last scale.
 */
using UnityEngine;
using System.Collections;

public class HeartScript : MonoBehaviour
{
	public GameObject heart;

	public Vector3 StartScale=Vector3.zero;
	public float StayTime;
	public bool needDestroySelf;

	public Vector3[] targetScales;
	/// <summary>
	/// This array needs at least as many entries as targetScales, because entry n times step n.
	/// </summary>
	public float[] Scaletime;

	public bool Auto;

	// Use this for initialization
	void Start ()
	{
		if (heart == null)
		{
			Debug.LogError("heart is null");
		}
		if (StartScale!=Vector3.zero)
		{
			gameObject.transform.localScale =StartScale;
		}
		StartCoroutine(StayTimeFunc());
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	IEnumerator StayTimeFunc()
	{
		yield return new WaitForSeconds(StayTime);
		// A zero StartScale means "use whatever scale the object has now", captured after the
		// wait.
		if (StartScale==Vector3.zero)
		{
			StartScale = gameObject.transform.localScale;
		}
		if (targetScales.Length>0)
		{
			StartCoroutine(ScaleObject(gameObject.transform, StartScale, targetScales[0],Scaletime[0],1));	

		}
	}
	IEnumerator ScaleObject(Transform thisTransform,  Vector3 startScale, Vector3 endScale, float time,int index) {
		float i = 0.0f;
		// Example: a time of 0.5 gives a rate of 2, so i reaches 1 after about 0.5 seconds of
		// frames. Lerp clamps any overshoot of i to endScale.
		float rate = 1.0f/time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.localScale = Vector3.Lerp(startScale, endScale, i);
			yield return null;
		}

		// Here index is the next step to run. Each finished step starts the next, using its
		// endScale as the new start.
		if (index<targetScales.Length)
		{
					StartCoroutine(ScaleObject(gameObject.transform, endScale, targetScales[index],Scaletime[index],index+1));	
		}else if (Auto) {
			// With Auto set, the cycle repeats. The first step restarts from StartScale, so if the
			// last target differs from StartScale the object jumps back. needDestroySelf is only
			// checked when Auto is off.
			StartCoroutine(StayTimeFunc());
		} else if (needDestroySelf) {
			Destroy(gameObject);
		}
	}
}
