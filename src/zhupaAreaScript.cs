/*
 * Drops zhupa when the hero enters this area by turning on gravity for its rigidbody, then hides
 * the area so it triggers only once.
 */
using UnityEngine;

public class zhupaAreaScript : MonoBehaviour {

    public GameObject zhupa;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    void OnTriggerEnter(Collider other)
    {
		
	    if(other.gameObject.name == "myHero"){

            gameObject.SetActive(false);
            zhupa.rigidbody.useGravity = true;
        }
    
	}
}
