using UnityEngine;

/// <summary>
/// One-shot trigger: when myHero enters, it shows offObject if set, starts every bound trap, then
/// destroys itself so it cannot fire again.
/// </summary>
public class jiguanScript : MonoBehaviour {

    public GameObject offObject;
    public GameObject[] bindingObjects;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "myHero")
        {
            if (offObject)
            {
                offObject.gameObject.SetActive(true);
            }

            foreach (GameObject ga in bindingObjects)
            {
                // Each bound object needs a JiguanBase-derived component, or this throws and
                // Destroy is never reached.
                JiguanBase script = ga.GetComponent<JiguanBase>();

                script.started = true;

            }

            Destroy(this.gameObject);
        }


    }
    
}
