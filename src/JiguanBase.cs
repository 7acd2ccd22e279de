/*
 * Base for triggered traps, whose subclasses poll the shared started flag in Update.
 */
using UnityEngine;

public class JiguanBase : MonoBehaviour {

	// Use this for initialization
	public bool started = false;
	
	void Start () {
	
    }

	
	// Update is called once per frame
	void Update () {
	
	}
}
