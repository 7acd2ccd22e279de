/*
 * Moves a triggered object in a straight line at a difficulty-scaled speed until its distance
 * budget runs out. Once jiguanScript sets started, Update subtracts each frame's step from
 * distance and shifts the transform along dir. When distance reaches zero it clears started, and
 * because distance is never restored, a later start stops at once.
 */
using UnityEngine;

public class DirectionJiguanScript : JiguanBase
{

    public float distance;
    public float speed = 0.3f;

    public Direction dir = Direction.U2D;

    public enum Direction
    {
        L2R, R2L, U2D, D2U
    }

    // Use this for initialization
    void Start()
    {
        if (GameObject.Find("tangseng_status"))
        {
            TangSengStatusScript status = GameObject.Find("tangseng_status").GetComponent<TangSengStatusScript>();

            // Speed is scaled once at start: for example, 0.3 at difficulty 2 becomes 0.6 units
            // per second, and without tangseng_status the base speed is kept.
            speed = speed * status.difficulty;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (started)
        {
            distance -= Time.deltaTime * speed;

            if (distance <= 0f)
            {
                started = false;
            }
            else
            {

                switch (dir)
                {
                    case Direction.U2D:
                        transform.position -= new Vector3(0, Time.deltaTime * speed, 0);
                        break;
                    case Direction.L2R:
                        transform.position += new Vector3(Time.deltaTime * speed, 0, 0);
                        break;
                    case Direction.D2U:
                        transform.position += new Vector3(0, Time.deltaTime * speed, 0);
                        break;
                    case Direction.R2L:
                        transform.position -= new Vector3(Time.deltaTime * speed, 0, 0);
                        break;

                }

            }
        }
    }
}
