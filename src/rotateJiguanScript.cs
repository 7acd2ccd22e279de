/*
 * Rotates an object about z by targetRotate degrees at a difficulty-scaled rate once triggered.
 */
using UnityEngine;

public class rotateJiguanScript : JiguanBase {

    public float targetRotate;

    float rotated;

    public float rotateSpeed = 30f;

    // Use this for initialization
    void Start()
    {

        if (GameObject.Find("tangseng_status"))
        {
            TangSengStatusScript status = GameObject.Find("tangseng_status").GetComponent<TangSengStatusScript>();

            rotateSpeed = rotateSpeed * status.difficulty;
        }
    
    }
    
    // Update is called once per frame
    void Update () {

        if (started)
        {
            float nextRotated = rotated + Time.deltaTime * rotateSpeed;

            // It stops before the step that would overshoot, so the total turn stays within
            // targetRotate. Comparing magnitudes lets a negative target work with a negative
            // speed, and a target of 90 at 30 per second takes about three seconds.
            if (Mathf.Abs(nextRotated) > Mathf.Abs(targetRotate))
            {
                transform.Rotate(0f, 0f, 0f);
                started = false;
                // Reset so that a later start turns by targetRotate again.
                rotated = 0f;
            }
            else
            {
                rotated = rotated + Time.deltaTime * rotateSpeed;
                transform.Rotate(0f, 0f, Time.deltaTime * rotateSpeed);
            }

        }
	}
}
