using UnityEngine;
using System.Collections;

public class bulletScript : MonoBehaviour {

	// in the order of CannonScript.Direction, which is cast to it by value
	public enum Direction
	{
		Left2Right,
		Right2Left,
		Up2Down,
		Down2Up,
		None,
	};

	public float speed;
	public Direction dir;
	public float destroyTime;

	// Use this for initialization
	void Start () {
		StartCoroutine(DestroyAfterTime());
	}
	
	// Update is called once per frame
	void Update () {
		float ds = speed * Time.deltaTime;
		switch (dir) {
			case Direction.Left2Right:
				transform.position += new Vector3(ds, 0, 0);
				break;
			case Direction.Right2Left:
				transform.position -= new Vector3(ds, 0, 0);
				break;
			case Direction.Up2Down:
				transform.position -= new Vector3(0, ds, 0);
				break;
			case Direction.Down2Up:
				transform.position += new Vector3(0, ds, 0);
				break;
		}
	}

	IEnumerator DestroyAfterTime()
	{
		yield return new WaitForSeconds(destroyTime);
		Destroy(gameObject);
	}
}
