/*
 * Drives a 2D player character: coroutines move it along x or y while a direction flag stays true,
 * jump with a rigidbody force and fire bullets, and Update keeps one pose sprite visible at a
 * time. Collision enter and exit events set and clear PlayerPrefs integer flags and show or hide
 * the interaction buttons. OpenDoorAnyLevel later reads those flags together with the loaded scene
 * index to pick the scene to load or the animation to play. Awake resets the door and book flags
 * and records the current level, so these keys are state shared through PlayerPrefs. This class
 * writes only 0 or 1 to them.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RealPlayerScript : MonoBehaviour
{
	private Ray ray;

	private RaycastHit rayCastHit;

	/// <summary>
	/// One of four pose objects (idle, run, jump, shoot); when one is active, Update hides the
	/// others.
	/// </summary>
	public GameObject Sprite_Idle;

	public GameObject Sprite_Run;

	public GameObject Sprite_Jump;

	public GameObject Sprite_Shoot;

	public GameObject Sprite_Die;

	public GameObject Sprite_DieSTUCK;

	/// <summary>
	/// Half the collider height, set in Start; IsGrounded casts this far plus 0.1 downward.
	/// </summary>
	public float distToGround;

	/// <summary>
	/// Units per second for the move coroutines; Start and ReturnSpeed set it to 6, and RemoveSpeed
	/// sets it to 0.
	/// </summary>
	public float Speed;

	public float JumpForce;

	/// <summary>
	/// Seconds that Shoot waits after spawning a bullet before it restores the pose and sets
	/// RateDebug true again.
	/// </summary>
	public float FireRate;

	/// <summary>
	/// Update resets this to 1 on every grounded frame, and Jump only applies force while it is
	/// below MaxJumps; for example, MaxJumps 2 allows one jump after each reset.
	/// </summary>
	public int NumberOfJumps;

	public int MaxJumps;

	public GameObject bullet;

	public GameObject Gun;

	public bool shoot;

	/// <summary>
	/// False while a Shoot coroutine waits out FireRate, true otherwise.
	/// </summary>
	public bool RateDebug;

	/// <summary>
	/// Jump and Shoot read both direction flags to decide whether to return to the run pose or the
	/// idle pose.
	/// </summary>
	public bool MovingRight;

	/// <summary>
	/// Drives the loops of MoveLeft, MoveUp and MoveDown alike, and all three Stop/Restart pairs
	/// write it, so any of those Stop methods ends whichever loop is running.
	/// </summary>
	public bool MovingLeft;

	public GameObject KeyOnCoustomLevel;

	public GameObject MainCamrea;

	public GameObject PickUpOpenButton;

	public GameObject SearchButton;

	public GameObject SlenderManGameOver;

	public GameObject FindBook;

	public AudioClip OpenDoor;

	public GameObject Scripts;

	public GameObject MissingBooksCollider;

	public GameObject Level4LiberyAnimation;

	public GameObject Level4Door;

	/// <summary>
	/// The move loops keep running but advance by 0; ReturnSpeed restores the same 6 that Start
	/// sets.
	/// </summary>
	public virtual void RemoveSpeed()
	{
		Sprite_Run.SetActive(false);
		Sprite_Idle.SetActive(true);
		Speed = 0;
	}

	public virtual void ReturnSpeed()
	{
		Speed = 6;
	}

	public virtual void Awake()
	{
		// In scene index 5, once the books have been found, the missing-books collider is hidden
		// and the search and dialog flags are cleared.
		if ((Application.loadedLevel == 5) && (PlayerPrefs.GetInt("FoundedMissingBooks") == 1))
		{
			print("1");
			MissingBooksCollider.SetActive(false);
			PlayerPrefs.SetInt("TryingToFindMissingBooks", 0);
			PlayerPrefs.SetInt("InDialog", 0);
		}
		// Door and book flags start at 0 on each scene load; after that, only collisions set them.
		PlayerPrefs.SetInt("DoorThatsKill", 0);
		PlayerPrefs.SetInt("CorrectDoor", 0);
		PlayerPrefs.SetInt("CorrectDoorRandomDoor", 0);
		PlayerPrefs.SetInt("FindBook", 0);
		PlayerPrefs.SetInt("FindBookCantSeeAgain", 0);
		// Each branch sets its own LevelN key to 1 and all lower keys to 0; for example, index 3
		// gives Level1=0, Level2=0, Level3=1. Higher keys are left untouched.
		if (Application.loadedLevel == 1)
		{
			PlayerPrefs.SetInt("Level1", 1);
		}
		if (Application.loadedLevel == 2)
		{
			PlayerPrefs.SetInt("Level1", 0);
			PlayerPrefs.SetInt("Level2", 1);
		}
		if (Application.loadedLevel == 3)
		{
			PlayerPrefs.SetInt("Level1", 0);
			PlayerPrefs.SetInt("Level2", 0);
			PlayerPrefs.SetInt("Level3", 1);
		}
		if (Application.loadedLevel == 4)
		{
			PlayerPrefs.SetInt("Level1", 0);
			PlayerPrefs.SetInt("Level2", 0);
			PlayerPrefs.SetInt("Level3", 0);
			PlayerPrefs.SetInt("Level4", 1);
		}
		if (Application.loadedLevel == 5)
		{
			PlayerPrefs.SetInt("Level1", 0);
			PlayerPrefs.SetInt("Level2", 0);
			PlayerPrefs.SetInt("Level3", 0);
			PlayerPrefs.SetInt("Level4", 0);
			PlayerPrefs.SetInt("Level5", 1);
		}
		if (Application.loadedLevel == 6)
		{
			PlayerPrefs.SetInt("Level1", 0);
			PlayerPrefs.SetInt("Level2", 0);
			PlayerPrefs.SetInt("Level3", 0);
			PlayerPrefs.SetInt("Level4", 0);
			PlayerPrefs.SetInt("Level5", 0);
			PlayerPrefs.SetInt("Level6", 1);
		}
		if (Application.loadedLevel == 7)
		{
			PlayerPrefs.SetInt("Level1", 0);
			PlayerPrefs.SetInt("Level2", 0);
			PlayerPrefs.SetInt("Level3", 0);
			PlayerPrefs.SetInt("Level4", 0);
			PlayerPrefs.SetInt("Level5", 0);
			PlayerPrefs.SetInt("Level6", 0);
			PlayerPrefs.SetInt("Level7", 1);
		}
	}

	/// <summary>
	/// Clears flags and hides buttons when contact with a tagged or named object ends, mostly
	/// mirroring OnCollisionEnter2D; the checks are independent ifs, so one object can match both a
	/// tag branch and a name branch.
	/// </summary>
	public virtual void OnCollisionExit2D(Collision2D collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "DoorTagRandomRoom")
		{
			PlayerPrefs.SetInt("CorrectDoorRandomDoor", 0);
			PlayerPrefs.SetInt("CorrectDoor", 0);
			PickUpOpenButton.SetActive(false);
		}
		if (collisionInfo.gameObject.tag == "SecretDoorMoving")
		{
			PickUpOpenButton.SetActive(false);
			PlayerPrefs.SetInt("CorrectDoorRandomDoor", 0);
			PlayerPrefs.SetInt("MoveAnimationLibery", 0);
		}
		if (collisionInfo.gameObject.tag == "DoorTag")
		{
			PickUpOpenButton.SetActive(false);
			PlayerPrefs.SetInt("DoorThatsKill", 0);
			PlayerPrefs.SetInt("CorrectDoor", 0);
		}
		if (collisionInfo.gameObject.tag == "MissingBooks")
		{
			PickUpOpenButton.SetActive(false);
			PlayerPrefs.SetInt("TryingToFindMissingBooks", 0);
		}
		if (collisionInfo.gameObject.tag == "SearchCollider")
		{
			PlayerPrefs.SetInt("ShowKey", 0);
			PlayerPrefs.SetInt("DontShowKey", 0);
			SearchButton.SetActive(false);
		}
		if (collisionInfo.gameObject.tag == "FineShoeDialog")
		{
			SearchButton.SetActive(false);
			PlayerPrefs.SetInt("FindShoe", 0);
		}
		if (collisionInfo.gameObject.name == "SearchColliderFindBook")
		{
			PlayerPrefs.SetInt("ShowKey", 0);
			PlayerPrefs.SetInt("DontShowKey", 0);
			PlayerPrefs.SetInt("FindBook", 0);
			FindBook.SetActive(false);
		}
		if (collisionInfo.gameObject.tag == "SearchColliderFINDKEY")
		{
			PlayerPrefs.SetInt("ShowKey", 0);
			PlayerPrefs.SetInt("DontShowKey", 0);
			SearchButton.SetActive(false);
		}
		if (collisionInfo.gameObject.name == "KillerDoor")
		{
			PlayerPrefs.SetInt("DoorThatsKill", 0);
			PlayerPrefs.SetInt("CorrectDoor", 0);
		}
	}

	/// <summary>
	/// Each matching tag or name raises the flags that OpenDoorAnyLevel reads and shows
	/// PickUpOpenButton or SearchButton.
	/// </summary>
	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "SecretDoorMoving")
		{
			PickUpOpenButton.SetActive(true);
			PlayerPrefs.SetInt("MoveAnimationLibery", 1);
		}
		// Also sets CorrectDoorRandomDoor, which in scene index 4 is enough on its own for
		// OpenDoorAnyLevel to load RandomRoomIn4Level.
		if (coll.gameObject.tag == "MissingBooks")
		{
			PlayerPrefs.SetInt("CorrectDoorRandomDoor", 1);
			PlayerPrefs.SetInt("TryingToFindMissingBooks", 1);
			PickUpOpenButton.SetActive(true);
		}
		// Reacts only while InDialog is 0; it then asks the Scripts object, through SendMessage,
		// to run FoundBrotherShoeACHI.
		if ((coll.gameObject.tag == "FineShoeDialog") && (PlayerPrefs.GetInt("InDialog") == 0))
		{
			SearchButton.SetActive(true);
			PlayerPrefs.SetInt("FindShoe", 1);
			Scripts.SendMessage("FoundBrotherShoeACHI");
			print("yay3");
		}
		// Leaves CorrectDoor as the only door flag set, so OpenDoorAnyLevel takes the correct-door
		// path.
		if (coll.gameObject.tag == "DoorTag")
		{
			PickUpOpenButton.SetActive(true);
			PlayerPrefs.SetInt("DoorThatsKill", 0);
			PlayerPrefs.SetInt("CorrectDoorRandomDoor", 0);
			PlayerPrefs.SetInt("CorrectDoor", 1);
		}
		if (coll.gameObject.tag == "DoorTagRandomRoom")
		{
			PlayerPrefs.SetInt("CorrectDoorRandomDoor", 1);
			PlayerPrefs.SetInt("CorrectDoor", 0);
			PickUpOpenButton.SetActive(true);
		}
		// SearchCollider and SearchColliderFINDKEY both show the search button but set ShowKey and
		// DontShowKey the opposite way round.
		if (coll.gameObject.tag == "SearchCollider")
		{
			PlayerPrefs.SetInt("ShowKey", 0);
			PlayerPrefs.SetInt("DontShowKey", 1);
			SearchButton.SetActive(true);
		}
		if (coll.gameObject.tag == "SearchColliderFINDKEY")
		{
			PlayerPrefs.SetInt("ShowKey", 1);
			PlayerPrefs.SetInt("DontShowKey", 0);
			SearchButton.SetActive(true);
		}
		// Runs after the tag checks, so an object tagged DoorTag and named KillerDoor ends with
		// DoorThatsKill 1 and CorrectDoor 0.
		if (coll.gameObject.name == "KillerDoor")
		{
			PlayerPrefs.SetInt("DoorThatsKill", 1);
			PlayerPrefs.SetInt("CorrectDoor", 0);
		}
		if (coll.gameObject.name == "SearchColliderFindBook")
		{
			PlayerPrefs.SetInt("ShowKey", 0);
			PlayerPrefs.SetInt("DontShowKey", 0);
			PlayerPrefs.SetInt("FindBook", 1);
		}
	}

	/// <summary>
	/// Reads the scene index and collision flags, then plays the door sound and the camera's
	/// CloseNewAnimation, waits one second and loads the next scene. The checks are separate ifs,
	/// and loadedLevel does not change until the new scene loads, so one run can pass through more
	/// than one matching branch.
	/// </summary>
	public virtual System.Collections.IEnumerator OpenDoorAnyLevel()
	{
		// Scene index 1 needs no flag: any call loads Level2.
		if (Application.loadedLevel == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(OpenDoor);
			MainCamrea.GetComponent<Animation>().Play("CloseNewAnimation");
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Level2");
		}
		if ((Application.loadedLevel == 2) && (PlayerPrefs.GetInt("CorrectDoor") == 1))
		{
			GetComponent<AudioSource>().PlayOneShot(OpenDoor);
			MainCamrea.GetComponent<Animation>().Play("CloseNewAnimation");
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Level3");
		}
		// For the killer door in scene index 2, the game-over object is shown and no scene is
		// loaded.
		if ((Application.loadedLevel == 2) && (PlayerPrefs.GetInt("DoorThatsKill") == 1))
		{
			SlenderManGameOver.SetActive(true);
		}
		if (Application.loadedLevel == 3)
		{
			// ComeFromRandomRoom4 is written 0 when Level4 is entered from here and 1 when it is
			// entered from scene index 5.
			PlayerPrefs.SetInt("ComeFromRandomRoom4", 0);
			GetComponent<AudioSource>().PlayOneShot(OpenDoor);
			MainCamrea.GetComponent<Animation>().Play("CloseNewAnimation");
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Level4");
		}
		if (Application.loadedLevel == 4)
		{
			if (PlayerPrefs.GetInt("CorrectDoorRandomDoor") == 1)
			{
				print("test");
				GetComponent<AudioSource>().PlayOneShot(OpenDoor);
				MainCamrea.GetComponent<Animation>().Play("CloseNewAnimation");
				yield return new WaitForSeconds(1);
				Application.LoadLevel("RandomRoomIn4Level");
			}
			if (PlayerPrefs.GetInt("CorrectDoor") == 1)
			{
				print("test1");
				GetComponent<AudioSource>().PlayOneShot(OpenDoor);
				MainCamrea.GetComponent<Animation>().Play("CloseNewAnimation");
				yield return new WaitForSeconds(1);
				Application.LoadLevel("level5");
			}
			// If the secret door is in contact and the books are already found, this plays
			// LibaryMoving and activates Level4Door instead of loading a scene.
			if ((PlayerPrefs.GetInt("MoveAnimationLibery") == 1) && (PlayerPrefs.GetInt("FoundedMissingBooks") == 1))
			{
				Level4LiberyAnimation.GetComponent<Animation>().Play("LibaryMoving");
				Level4Door.SetActive(true);
			}
		}
		// The exit loads Level4 unless the books are being touched, and it always does once they
		// are found; touching them hides their collider, sends MissingBooksDialog and stores
		// FoundedMissingBooks 1, which Awake and scene index 4 read.
		if (Application.loadedLevel == 5)
		{
			if (PlayerPrefs.GetInt("TryingToFindMissingBooks") == 0)
			{
				PlayerPrefs.SetInt("ComeFromRandomRoom4", 1);
				GetComponent<AudioSource>().PlayOneShot(OpenDoor);
				MainCamrea.GetComponent<Animation>().Play("CloseNewAnimation");
				yield return new WaitForSeconds(1);
				Application.LoadLevel("Level4");
			}
			if (PlayerPrefs.GetInt("FoundedMissingBooks") == 1)
			{
				PlayerPrefs.SetInt("ComeFromRandomRoom4", 1);
				GetComponent<AudioSource>().PlayOneShot(OpenDoor);
				MainCamrea.GetComponent<Animation>().Play("CloseNewAnimation");
				yield return new WaitForSeconds(1);
				Application.LoadLevel("Level4");
			}
			if (PlayerPrefs.GetInt("TryingToFindMissingBooks") == 1)
			{
				MissingBooksCollider.SetActive(false);
				Scripts.SendMessage("MissingBooksDialog");
				print("findmissing");
				PlayerPrefs.SetInt("FoundedMissingBooks", 1);
			}
		}
	}

	/// <summary>
	/// Runs after Awake; for example, a collider 2 units tall gives distToGround 1, so IsGrounded
	/// casts 1.1 units.
	/// </summary>
	public virtual void Start()
	{
		PlayerPrefs.SetInt("ShowKey", 0);
		PlayerPrefs.SetInt("DontShowKey", 0);
		JumpForce = 5;
		RateDebug = true;
		shoot = true;
		distToGround = GetComponent<Collider2D>().bounds.extents.y;
		Speed = 6;
	}

	/// <summary>
	/// In scene index 1 this waits 12 seconds and then shows the key object; in other scenes it
	/// ends at once.
	/// </summary>
	public virtual System.Collections.IEnumerator showkey()
	{
		if (Application.loadedLevel == 1)
		{
			yield return new WaitForSeconds(12);
			KeyOnCoustomLevel.SetActive(true);
		}
	}

	/// <summary>
	/// The RaycastHit2D converts to true when any collider is hit within the collider's half height
	/// plus 0.1 below the transform position.
	/// </summary>
	public virtual bool IsGrounded()
	{
		return Physics2D.Raycast(transform.position, -Vector3.up, distToGround + 0.1f);
	}

	/// <summary>
	/// The pose checks run in the order idle, shoot, jump, run, so if two poses are active the
	/// earlier one wins; for example, idle and run both active leaves only idle.
	/// </summary>
	public virtual void Update()
	{
		if (IsGrounded())
		{
			NumberOfJumps = 1;
		}
		if (Sprite_Idle.active)
		{
			Sprite_Shoot.SetActive(false);
			Sprite_Jump.SetActive(false);
			Sprite_Run.SetActive(false);
		}
		if (Sprite_Shoot.active)
		{
			Sprite_Idle.SetActive(false);
			Sprite_Jump.SetActive(false);
			Sprite_Run.SetActive(false);
		}
		if (Sprite_Jump.active)
		{
			Sprite_Idle.SetActive(false);
			Sprite_Shoot.SetActive(false);
			Sprite_Run.SetActive(false);
		}
		if (Sprite_Run.active)
		{
			Sprite_Idle.SetActive(false);
			Sprite_Shoot.SetActive(false);
			Sprite_Jump.SetActive(false);
		}
	}

	/// <summary>
	/// Each step moves x by Speed times the frame time and writes 180 into the rotation
	/// quaternion's y component; the loop ends when MovingLeft is false.
	/// </summary>
	public virtual System.Collections.IEnumerator MoveLeft()
	{
		Sprite_Idle.SetActive(false);
		Sprite_Run.SetActive(true);
		Sprite_Jump.SetActive(false);
		while (MovingLeft)
		{
			Vector3 position = transform.position;
			position.x = transform.position.x - Speed * Time.deltaTime;
			transform.position = position;
			Quaternion rotation = transform.rotation;
			rotation.y = 180;
			transform.rotation = rotation;
			// Alpha returns to 1 unless both the shoot and jump sprites are active, which undoes
			// the transparency that Shoot applies while moving.
			if (!Sprite_Shoot.active)
			{
				SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
				Color color = runRenderer.color;
				color.a = 1;
				runRenderer.color = color;
			}
			if (!Sprite_Jump.active)
			{
				SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
				Color color = runRenderer.color;
				color.a = 1;
				runRenderer.color = color;
			}
			// Waiting 0.001 seconds resumes on a later frame, so with deltaTime, Speed 6 at 60 fps
			// moves about 0.1 units per step.
			yield return new WaitForSeconds(0.001f);
		}
	}

	/// <summary>
	/// RestartMoveLeft only sets the flag, so a new MoveLeft coroutine must be started before
	/// movement resumes.
	/// </summary>
	public virtual void StopMoveLeft()
	{
		Sprite_Idle.SetActive(true);
		Sprite_Run.SetActive(false);
		MovingLeft = false;
	}

	public virtual void RestartMoveLeft()
	{
		MovingLeft = true;
	}

	/// <summary>
	/// Mirrors MoveLeft: it adds Speed times the frame time to x and writes 0 into the rotation's y
	/// component.
	/// </summary>
	public virtual System.Collections.IEnumerator MoveRight()
	{
		Sprite_Idle.SetActive(false);
		Sprite_Run.SetActive(true);
		Sprite_Jump.SetActive(false);
		while (MovingRight)
		{
			Vector3 position = transform.position;
			position.x = transform.position.x + Speed * Time.deltaTime;
			transform.position = position;
			Quaternion rotation = transform.rotation;
			rotation.y = 0;
			transform.rotation = rotation;
			if (!Sprite_Shoot.active)
			{
				SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
				Color color = runRenderer.color;
				color.a = 1;
				runRenderer.color = color;
			}
			if (!Sprite_Jump.active)
			{
				SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
				Color color = runRenderer.color;
				color.a = 1;
				runRenderer.color = color;
			}
			yield return new WaitForSeconds(0.001f);
		}
	}

	/// <summary>
	/// Unlike StopMoveLeft, this also hides the jump and shoot sprites.
	/// </summary>
	public virtual void StopMoveRight()
	{
		Sprite_Idle.SetActive(true);
		Sprite_Run.SetActive(false);
		Sprite_Jump.SetActive(false);
		Sprite_Shoot.SetActive(false);
		MovingRight = false;
	}

	public virtual void RestartMoveRight()
	{
		MovingRight = true;
	}

	/// <summary>
	/// Shows the jump sprite even when no jump is left; otherwise it applies an upward force of
	/// 300, counts the jump, and after 0.4 seconds shows run if either direction flag is set, or
	/// idle if neither is.
	/// </summary>
	public virtual System.Collections.IEnumerator Jump()
	{
		Sprite_Jump.SetActive(true);
		if (NumberOfJumps < MaxJumps)
		{
			Sprite_Jump.SetActive(true);
			print("F");
			GetComponent<Rigidbody2D>().AddForce(Vector3.up * 300);
			NumberOfJumps += 1;
			Sprite_Idle.SetActive(false);
			Sprite_Run.SetActive(false);
			Sprite_Shoot.SetActive(false);
			Sprite_Jump.SetActive(true);
			yield return new WaitForSeconds(0.4f);
			if (MovingRight)
			{
				Sprite_Run.SetActive(true);
				Sprite_Jump.SetActive(false);
			}
			if (MovingLeft)
			{
				Sprite_Run.SetActive(true);
				Sprite_Jump.SetActive(false);
			}
			if (!MovingRight && !MovingLeft)
			{
				Sprite_Idle.SetActive(true);
				Sprite_Jump.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Does not read RateDebug; it holds RateDebug false for FireRate seconds, then picks run or
	/// idle from the direction flags and hides the shoot sprite.
	/// </summary>
	public virtual System.Collections.IEnumerator Shoot()
	{
		Sprite_Shoot.SetActive(true);
		Sprite_Jump.SetActive(false);
		Sprite_Idle.SetActive(false);
		Sprite_Run.SetActive(false);
		if (MovingRight)
		{
			SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
			Color color = runRenderer.color;
			color.a = 0;
			runRenderer.color = color;
		}
		if (MovingLeft)
		{
			SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
			Color color = runRenderer.color;
			color.a = 0;
			runRenderer.color = color;
		}
		RateDebug = false;
		// Spawns one bullet at the Gun's position and rotation.
		UnityEngine.Object.Instantiate(bullet, Gun.transform.position, Gun.transform.rotation);
		yield return new WaitForSeconds(FireRate);
		RateDebug = true;
		if (MovingRight)
		{
			Sprite_Run.SetActive(true);
		}
		if (MovingLeft)
		{
			Sprite_Run.SetActive(true);
		}
		if (!MovingRight && !MovingLeft)
		{
			Sprite_Idle.SetActive(true);
		}
		Sprite_Shoot.SetActive(false);
	}

	/// <summary>
	/// Clears shoot three seconds after it starts; RestartShoot sets it again immediately.
	/// </summary>
	public virtual System.Collections.IEnumerator StopShoot()
	{
		yield return new WaitForSeconds(3);
		shoot = false;
	}

	public virtual void RestartShoot()
	{
		shoot = true;
	}

	/// <summary>
	/// Moves up along y in the jump pose while MovingLeft is true, sharing that flag with MoveLeft
	/// and MoveDown.
	/// </summary>
	public virtual System.Collections.IEnumerator MoveUp()
	{
		Sprite_Idle.SetActive(false);
		Sprite_Run.SetActive(false);
		Sprite_Jump.SetActive(true);
		while (MovingLeft)
		{
			Vector3 position = transform.position;
			position.y = transform.position.y + Speed * Time.deltaTime;
			transform.position = position;
			if (!Sprite_Shoot.active)
			{
				SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
				Color color = runRenderer.color;
				color.a = 1;
				runRenderer.color = color;
			}
			if (!Sprite_Jump.active)
			{
				SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
				Color color = runRenderer.color;
				color.a = 1;
				runRenderer.color = color;
			}
			yield return new WaitForSeconds(0.001f);
		}
	}

	public virtual void StopMoveUp()
	{
		Sprite_Idle.SetActive(true);
		Sprite_Run.SetActive(false);
		MovingLeft = false;
	}

	public virtual void RestartMoveUp()
	{
		MovingLeft = true;
	}

	/// <summary>
	/// Shows the shoot sprite and moves down along y; for example, Speed 6 at 0.02 seconds per
	/// frame gives 0.12 units per step.
	/// </summary>
	public virtual System.Collections.IEnumerator MoveDown()
	{
		Sprite_Idle.SetActive(false);
		Sprite_Run.SetActive(false);
		Sprite_Jump.SetActive(false);
		Sprite_Shoot.SetActive(true);
		while (MovingLeft)
		{
			Vector3 position = transform.position;
			position.y = transform.position.y - Speed * Time.deltaTime;
			transform.position = position;
			if (!Sprite_Shoot.active)
			{
				SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
				Color color = runRenderer.color;
				color.a = 1;
				runRenderer.color = color;
			}
			if (!Sprite_Jump.active)
			{
				SpriteRenderer runRenderer = Sprite_Run.GetComponent<SpriteRenderer>();
				Color color = runRenderer.color;
				color.a = 1;
				runRenderer.color = color;
			}
			yield return new WaitForSeconds(0.001f);
		}
	}

	public virtual void StopMoveDown()
	{
		Sprite_Idle.SetActive(true);
		Sprite_Run.SetActive(false);
		MovingLeft = false;
	}

	public virtual void RestartMoveDown()
	{
		MovingLeft = true;
	}

	public virtual void Main()
	{
	}
}
