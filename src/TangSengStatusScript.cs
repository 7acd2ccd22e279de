using UnityEngine;

public class TangSengStatusScript : MonoBehaviour {

	// the level's speed factor for its traps and cannons
	public float difficulty = 1f;
}
