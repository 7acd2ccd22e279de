/*
 * A cannon that fires copies of an inactive template bullet. A timed cannon counts frequent down
 * and fires every originalFrequent seconds. A triggered cannon fires once each time the inherited
 * started flag is set and then clears it.
 */
using UnityEngine;

public class CannonScript : JiguanBase
{
	public GameObject bullet;
	public Direction bulletDir;
	public bool isJiguan = false;
	public float frequent = 3;

	public Vector3 bulletPosition = new Vector3( 0, 0, 0 );
	public float bulletSpeed = 0.4f;
	public float bulletDestroyTime = 0.1f;

	protected GameObject bulletClone;
	protected GameObject bulletOriginal;
	protected float originalFrequent;

	/// <summary>
	/// The cast to bulletScript.Direction goes by numeric value, so the position of each member
	/// decides the direction the bullet gets.
	/// </summary>
	public enum Direction
	{
		Left2Right,
		Right2Left,
		Up2Down,
		Down2Up,
		None,
	};

	protected void initCloneObject()
	{
		if (bullet == null) return;

		// the bullet need to set the direction
		bulletOriginal = Instantiate( bullet, bulletPosition, bullet.transform.rotation ) as GameObject;
		bulletScript bs = bulletOriginal.GetComponent<bulletScript>();
		bs.speed = bulletSpeed;
		bs.dir = (bulletScript.Direction)bulletDir;
		bs.destroyTime = bulletDestroyTime;
		// The template stays inactive so it never flies itself. Every shot is cloned from it.
		bulletOriginal.SetActive( false );
	}

	protected virtual void initObject()
	{
		// bulletPosition is used as a world position, not as an offset from the cannon.
		bulletClone = Instantiate( bulletOriginal, bulletPosition, bulletOriginal.transform.rotation ) as GameObject;
		bulletScript bs = bulletClone.GetComponent<bulletScript>();
		bs.speed = bulletSpeed;
		bs.dir = (bulletScript.Direction)bulletDir;
		bs.destroyTime = bulletDestroyTime;
		bulletClone.SetActive( true );
	}

	void Start()
	{
		if (isJiguan)
		{
			bullet.SetActive( false );
		}
		GameObject tangseng = GameObject.Find( "tangseng_status" );
		if (tangseng)
		{
			TangSengStatusScript ts = tangseng.GetComponent<TangSengStatusScript>();
			// This scaling must come before initCloneObject, because the template copies
			// bulletSpeed.
			bulletSpeed = bulletSpeed * ts.difficulty;
		}
		originalFrequent = frequent;
		initCloneObject();
	}

	void Update()
	{
		if (!isJiguan)
		{
			frequent -= Time.deltaTime;
			// With frequent 3, the first shot comes after three seconds and then every three
			// seconds. Any time below zero is dropped when the timer resets.
			if (frequent < 0)
			{
				frequent = originalFrequent;
				initObject();
			}
		}
		else if(started){
			initObject();
			started = false;
		}
	}
}
