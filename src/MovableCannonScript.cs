/*
 * Fires bullets from the cannon's current position, either on a repeating timer or once per
 * trigger. Start scales bullet speed by difficulty and records the firing interval in
 * originalFrequent. Update counts frequent down, fires and resets it from originalFrequent, or in
 * trigger mode fires when started is set and clears it so the next trigger fires again.
 */
using UnityEngine;

public class MovableCannonScript : CannonScript
{

    // Use this for initialization
    void Start()
    {
        if (isJiguan)
        {
            bullet.SetActive(false);
        }

        if (GameObject.Find("tangseng_status"))
        {
            TangSengStatusScript status = GameObject.Find("tangseng_status").GetComponent<TangSengStatusScript>();

            bulletSpeed = bulletSpeed * status.difficulty;
        }

        originalFrequent = frequent;

        initCloneObject();

    }

    // Update is called once per frame
    void Update()
    {

        if (!isJiguan)
        {
            frequent -= Time.deltaTime;

            if (frequent < 0f)
            {
                frequent = originalFrequent;
                initObject();
            }

        }
        else
        {
            if (started)
            {
                initObject();
                started = false;
            }
        }

    }

    protected override void initObject()
    {
        bulletClone = Instantiate(bulletOriginal, bulletPosition, bulletOriginal.transform.rotation) as GameObject;

        bulletClone.transform.position = transform.position;

        bulletScript script = bulletClone.GetComponent<bulletScript>();

        script.speed = this.bulletSpeed;
        // The cast needs bulletDir to hold a valid bulletScript.Direction value.
        script.dir = (bulletScript.Direction)bulletDir;
        script.destroyTime = bulletDestroyTime;

        bulletClone.SetActive(true);
    }
}
