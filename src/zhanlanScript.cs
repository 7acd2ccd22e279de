/*
 * Swings an object back and forth along one axis, optionally pausing at each end and moving at
 * different speeds each way. Update adds travel to currentDis, and when that passes distance the
 * frame's step is clipped to land on the end. currentDis then jumps to -distance so the next leg
 * covers twice distance, and the bDown and bLeft flags flip together to reverse direction.
 */
using UnityEngine;
using System.Collections;

public class zhanlanScript : MonoBehaviour {

    public enum Direction
    {
        Left2Right, Up2Down
    }


    public Direction dir = Direction.Up2Down;

    public float distance=0.1f;

    public float speed=0.4f;

    float currentDis=0f;

    bool bDown = false;
    bool bLeft = false;

    float perDistance;

    bool needChange = false;

    public bool forward = false;

    public bool NeedStop = false;
    bool holdOn = false;

    public bool balanced = true;

    public float goSpeed = 0.4f;
    public float backSpeed = 0.2f;

    public float StopDuration = 1f;

	// Use this for initialization
	void Start () {
        currentDis = 0f;
        // forward sets the direction of the first leg, and both flags always hold the same value
        // because they flip together.
        bDown = forward;
        bLeft = forward;


        if (GameObject.Find("tangseng_status"))
        {
            TangSengStatusScript status = GameObject.Find("tangseng_status").GetComponent<TangSengStatusScript>();

            speed = speed * status.difficulty;
            goSpeed = goSpeed * status.difficulty;
            backSpeed = backSpeed * status.difficulty;
        }
	}

    IEnumerator HoldOnForSecond()
    {
        yield return new WaitForSeconds(StopDuration);

        holdOn = false;

    }
	
	// Update is called once per frame
	void Update () {

        if (holdOn)
        {
            return;
        }

        float ds = speed * Time.deltaTime;

        // When the swing is unbalanced, goSpeed drives legs toward down or left and backSpeed
        // drives the return.
        if (!balanced)
        {
            if (bDown || bLeft)
            {
                ds = goSpeed * Time.deltaTime; 

            }
            else
            {
                ds = backSpeed * Time.deltaTime;
            }
        }


        currentDis += ds;
        perDistance = ds;

        if (Mathf.Abs(currentDis) >= distance)
        {
            if (NeedStop)
            {
                holdOn = true;
                // This frame still moves and flips direction; later frames return early until the
                // coroutine clears holdOn after StopDuration seconds.
                StartCoroutine(HoldOnForSecond());

            }
            needChange = true;
            
            // The step is clipped to the end point: with distance 0.1, currentDis 0.09 and ds
            // 0.02, currentDis becomes 0.11 and only 0.01 is moved.
            perDistance = ds - (currentDis - distance);

            if (currentDis > 0f)
            {
                currentDis = -distance;
            }
            else
            {
                currentDis = distance;
            }
        }


        if (dir == Direction.Up2Down)
        {

            if (bDown)
            {
                transform.position -= new Vector3(0, perDistance, 0);
            }
            else
            {
                transform.position += new Vector3(0, perDistance, 0);
            }
        }
        else if (dir == Direction.Left2Right)
        {
            if (bLeft)
            {
                transform.position -= new Vector3(perDistance, 0, 0);
            }
            else
            {
                transform.position += new Vector3(perDistance, 0, 0);
            }
        }



        if (needChange)
        {
            bDown = !bDown;
            bLeft = !bLeft;

            needChange = false;
        }
	
	}
}
