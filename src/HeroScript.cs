/*
 * Controls the player hero. Each frame, movement comes from either an on-screen joystick or the
 * device tilt, chosen by SettingManager.Rocker. The joystick object is created at Start and shown
 * only while Rocker is on and the game is not paused. Whenever the hero's rigidbody has nonzero
 * velocity, an effect child named xuanyun is shown with a sound; it is hidden again when velocity
 * returns to zero or after xuanyun_time. StartWudi sets the shared WuDi and Pause flags on
 * GameStatusController, hides the hero behind a fuhuo effect, and then clears those flags with
 * timed coroutines.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class HeroScript : MonoBehaviour
{
	/// <summary>
	/// Joystick speed factor, applied to joystick position per second.
	/// </summary>
	private const float v_hero=0.5f;
	/// <summary>
	/// Tilt speed factor, applied to Input.acceleration per second.
	/// </summary>
	private float v_speed=1.2f;
	
	
	enum dir
	{left=1,up=2,right=4,down=8,left_up=3,up_right=6,down_left=9,right_down=12}

	public GameObject joystick;
	private Joystick joystickLeft;
	public Vector3 RockerOriginalPos= new Vector3(0.13f,0.1f,0);
	public Vector3 heroOriginalPos;
	/// <summary>
	/// Seconds until WuDi is cleared after StartWudi; this is much shorter than PauseTime.
	/// </summary>
	private float WudiTime=0.05f;
	
	private float PauseTime=0.8f;
	private float xuanyun_time=2.0f;
	private GameObject joystickGo,item_xuanyun,item_fuhuo;

	private bool xuanyunStarted=false;
	// Use this for initialization
	void Start ()
	{
		Init();
		// This is recorded after Init, so it is the scene start position. ShowFuhuo later places
		// its effect here.
		heroOriginalPos = transform.position;

		// The hero is hidden only in scenes whose name contains "level" and only when no lives
		// remain. The joystick below is still created either way.
		if (SettingManager .Instance.Lives<=0&&Application.loadedLevelName.Contains ("level"))
			gameObject.SetActive(false);
		
		joystickGo = Instantiate(joystick) as GameObject;
		// The joystick is set to RockerOriginalPos without a parent, so this is effectively a
		// world position.
		joystickGo.transform.localPosition = RockerOriginalPos;
		joystickLeft =joystickGo .GetComponent <Joystick>();
		if (SettingManager .Instance.Rocker && (!GameStatusController .Instance.Pause))
		{
			joystickGo.SetActiveRecursively(true);
		}
		else if (!SettingManager .Instance.Rocker ||GameStatusController .Instance.Pause)
		{
			joystickGo.SetActiveRecursively(false);
		}
	}
	
	
	private void UpdateRocker ()
	{
		// This runs every frame, so changing Rocker or Pause shows or hides the joystick on the
		// next frame.
		if (SettingManager .Instance.Rocker && (!GameStatusController .Instance.Pause))
		{
			joystickGo.SetActive(true);
		}
		else if (!SettingManager .Instance.Rocker ||GameStatusController .Instance.Pause)
		{
			joystickGo.SetActive(false);
		}
	}
	
	void FixedUpdate ()
	{
	}

	void Init()
	{
		GameObject item= Resources.Load("prefabs/xuanyun") as GameObject;
		item_xuanyun = Instantiate(item,new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
		item_xuanyun.transform.parent=gameObject.transform;
		item_xuanyun.transform.position = gameObject.transform.position;
		// The effect is offset from the hero's world position, then scaled 2x, and starts hidden.
		item_xuanyun.transform.position+=new Vector3(0.06f,0.1f,0);
		item_xuanyun.transform.localScale = new Vector3(2,2,1);
		item_xuanyun.SetActive(false);
	}

	void ShowXuanyun()
	{
		xuanyunStarted=true;
		item_xuanyun.SetActive(true);
		AudioSource audio = gameObject.GetComponent<AudioSource> ();
		if (audio == null) {
			// An AudioSource is added on first use if the object has none, and reused after that.
			audio = gameObject.AddComponent<AudioSource> ();
		}
		SoundHelper.PlaySound ("music/yun",audio );
		// The coroutine is started by name, which lets HideXuanyun stop it by the same name.
		StartCoroutine ("BeganXuanyun");
	}

	void HideXuanyun()
	{
		if (xuanyunStarted)
		{
			xuanyunStarted=false;
			item_xuanyun.SetActive(false);
			gameObject.rigidbody.velocity =Vector3.zero;
			StopCoroutine("BeganXuanyun");
		}
	}

	IEnumerator BeganXuanyun()
	{
		// After xuanyun_time, the effect is hidden and velocity is zeroed, even if the rigidbody
		// was still moving.
		yield return new WaitForSeconds(xuanyun_time);
		xuanyunStarted=false;
		item_xuanyun.SetActive(false);
		gameObject.rigidbody.velocity =Vector3.zero;
	}
	// Update is called once per frame
	void Update ()
	{
		UpdateRocker();
		
		// Any nonzero rigidbody velocity triggers the effect. Normal movement changes
		// transform.position directly, so it does not set velocity.
		if (gameObject.rigidbody.velocity!=Vector3.zero && !xuanyunStarted)
		{
			ShowXuanyun();
		}
		if (xuanyunStarted && gameObject.rigidbody.velocity==Vector3.zero)
		{
			HideXuanyun();
		}
		// While paused or stopped, the joystick is reset and movement is skipped. The effect
		// checks above still run.
		if (GameStatusController .Instance.Pause||GameStatusController .Instance .Stop)
		{
			joystickLeft.ResetJoystick();
			return;
		}
		if (SettingManager.Instance.Rocker) {
						// A zero x leaves the current facing unchanged. A negative x turns the
						// hero 180 degrees about Y to face left.
						if (joystickLeft.position.x > 0) {
								transform.rotation = Quaternion.identity;
						} else if (joystickLeft.position.x < 0) {
								transform.rotation = Quaternion.Euler (0, 180, 0);
						}

						// Example: joystick x of 1 with deltaTime 0.02 moves the hero 0.5 × 0.02 =
						// 0.01 units right this frame.
						transform.position += new Vector3 (v_hero * Time.deltaTime * joystickLeft.position.x, v_hero * Time.deltaTime * joystickLeft.position.y, 0);
				} else {	
						if (Input.acceleration.x > 0) {
								transform.rotation = Quaternion.identity;
						} else if (Input.acceleration.x < 0) {
								transform.rotation = Quaternion.Euler (0, 180, 0);
						}
						// Tilt mode moves by v_speed times the acceleration axes, so holding the
						// device level keeps the hero still.
						transform.position += new Vector3 (v_speed * Time.deltaTime * Input.acceleration.x, v_speed * Time.deltaTime * Input.acceleration.y, 0);
				}

	}

	IEnumerator WuDiMode()
	{
		yield return new WaitForSeconds (WudiTime);
		GameStatusController .Instance.WuDi =false ;
	}




	void ShowFuhuo()
	{
		GameObject item= Resources.Load("prefabs/fuhuo") as GameObject;
		item_fuhuo = Instantiate(item,new Vector3(0,0,0), Quaternion.identity) as GameObject;
		item_fuhuo.transform.position = heroOriginalPos;
		item_fuhuo.transform.position +=new Vector3(0,0,-0.1f);
		item_fuhuo.transform.localScale = new Vector3(3.5f,3.5f,1);
	
	}
	public void StartWudi()
	{
		GameStatusController .Instance.WuDi = true;
		GameStatusController .Instance.Pause = true;
		// Velocity is zeroed and the renderer hidden while the fuhuo effect plays at
		// heroOriginalPos.
		gameObject.rigidbody.velocity = Vector3.zero;
		gameObject.renderer.enabled = false;

		
		ShowFuhuo();
		
		// Two timers run in parallel: WuDi clears after 0.05 s, and Pause clears after 0.8 s, when
		// the hero becomes visible again.
		StartCoroutine (WuDiMode());
		StartCoroutine (PauseGameForSeconds());
	}

	IEnumerator PauseGameForSeconds()
	{
		yield return new WaitForSeconds (PauseTime);
		Destroy(item_fuhuo);
		gameObject.renderer.enabled = true;
		GameStatusController.Instance.Pause = false;
	}
}
