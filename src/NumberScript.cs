using UnityEngine;

public class NumberScript : MonoBehaviour
{
	public int count;

	private GUIText guiText;

	// Use this for initialization
	void Start ()
	{
		guiText = gameObject.GetComponent<GUIText>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		guiText.text = count.ToString();
	}
}
