/*
 * Opens a treasure box when the hero walks into it and sometimes releases a heart that flies to a
 * fixed point and adds a life. The closed box is swapped for its open version, and the heart's
 * reward is decided by a random roll. The roll is overridden on the first box of the saved chapter
 * and level, which is guaranteed once.
 */
using UnityEngine;
using System.Collections;

public class BoxScript : MonoBehaviour {
	public GameObject openBox;
	
	public GameObject heart;

	public float heartMoveTime = 2f;

	private Vector3 heartTargetPos = new Vector3(-1.3f,0.9f,-0.12f);

	private Vector3 originalPos;

	private bool needMove = false;

	// the bigger int, the probability is lesser
	public int probability = 1;

	// Use this for initialization
	void Start () {
		originalPos = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "myHero") {
			if(openBox != null){
				// Moving the box far away instead of deactivating it keeps this component active,
				// so the heart coroutine it starts below keeps running.
				gameObject.transform.position=new Vector3(100f,100f,0f);
				openBox.gameObject.SetActive(true);
			}
			if(heart != null){
				

				// The integer Random.Range excludes its upper bound, so hit is 1 to probability:
				// probability 1 always hits, 4 hits one time in four.
				int hit = Random.Range(1, probability+1);
				string currentLevel = SettingManager.Instance.Chapter + "_"+ SettingManager.Instance.Level;
				Debug.Log(currentLevel);
				// The Box flag is saved, so this guaranteed heart happens only once across
				// sessions.
				if(Application.loadedLevelName.Contains(currentLevel) && !SettingManager.Instance.Box)
				{
					Debug.Log("first in");
					hit = 1;
					SettingManager.Instance.Box = true;
					SettingManager.Instance.SaveFile();
				}
				if (hit == 1) {
					heart.SetActive(true);
					StartCoroutine(MoveObject(this.heart.transform,heart.transform.position,heartTargetPos,heartMoveTime));
				}
				
			}
		}
	}

	IEnumerator HideHeart()
	{
		yield return new WaitForSeconds(1f);
		if(heart != null){
			heart.SetActive(false);
			SettingManager.Instance.Lives++;
			SettingManager.Instance.SaveFile();
		}
	}

	IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0.0f;
		// With time 2, i grows by half of each frame's seconds and reaches 1 after about two
		// seconds. Lerp clamps, so the last overshooting step lands exactly on endPos.
		float rate = 1.0f/time;
		while (i < 1.0) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
		// The life is granted only once the heart has arrived.
		SettingManager.Instance.Lives++;
		SettingManager.Instance.SaveFile();
		heart.SetActive(false);
	}
}
