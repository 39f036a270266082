/*
 * Runs a timed question trap with two walls. turnonCanvas sets StartDeathQA, sends RemoveSpeed to
 * the player and shows the question canvas; while that flag holds, Update closes the walls and
 * StartTimer kills the player after 20 seconds. OneOfAnswersEscape clears the flag and sets
 * OutOfScreenWallsAnimation, so Update slides the walls apart until destroywalls removes them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level4DeathQA : MonoBehaviour {

	public GameObject Wall1;
	public GameObject Wall2;

	public float movespeed;
	public bool StartDeathQA = false;

	public GameObject DeathQACANVAS;
	public GameObject GameOverCanvas;
	public float zeroTime;
	public float moreTime;

	/// <summary>
	/// player is used only for the Awake reposition; Player receives the speed messages and is
	/// deactivated on death.
	/// </summary>
	public GameObject player;

	public GameObject Player;

    public UnityEngine.UI.Text timer;

    public GameObject buttonscanvas;

    public bool deadboolean = false;

    public bool OutOfScreenWallsAnimation = false;

    public GameObject CanvasFatherAnimation;

    public bool StopMoving = false;

    public GameObject MainDoor;



    public void Awake () {
    	

    	if(PlayerPrefs.GetInt("ComeFromRandomRoom4") == 1){

	      Vector3 position = player.transform.position;
	      position.x = 1.073808f;
	      player.transform.position = position;

	      position = player.transform.position;
	      position.y = 2.242326f;
	      player.transform.position = position;
	      
	      


	}
    
    

	}     




/// <summary>
/// Clearing StartDeathQA first stops the walls closing and makes pending StartTimer runs skip the
/// kill.
/// </summary>
public IEnumerator OneOfAnswersEscape() {

    movespeed = 5;
    StartDeathQA = false;
    OutOfScreenWallsAnimation = true;
    CanvasFatherAnimation.GetComponent<Animation>().Play("CanvasDeathQA");
    yield return new WaitForSeconds(1);
    Player.SendMessage("ReturnSpeed");
    DeathQACANVAS.SetActive(false);
    buttonscanvas.SetActive(true);
    MainDoor.GetComponent<Collider2D>().enabled = true;

    
    
    GameObject[] lockIcons = GameObject.FindGameObjectsWithTag("LockIcon");
		for(int i = 0;i < lockIcons.Length;i++){

			lockIcons[i].active = false;


		}
   





}

public IEnumerator destroywalls(){

	yield return new WaitForSeconds(4);
	 Destroy(Wall1);
     Destroy(Wall2);

     StopMoving = true;

	
}





	void Update () {

		// destroywalls is started on every frame here; the first one ends after 4 s and sets
		// StopMoving, so at movespeed 5 each wall travels about 20 units outward.
		if(OutOfScreenWallsAnimation == true){
			if(StopMoving == false){
		StartCoroutine( destroywalls() );
		Vector3 wall1Position = Wall1.transform.position;
		wall1Position.x = Wall1.transform.position.x - movespeed * Time.deltaTime;
		Wall1.transform.position = wall1Position;
		Vector3 wall2Position = Wall2.transform.position;
		wall2Position.x = Wall2.transform.position.x + movespeed * Time.deltaTime;
		Wall2.transform.position = wall2Position;
		}
	} //walls out of screen

		if(StartDeathQA == true){ 
		//Turn walls back on
		Wall1.SetActive(true);
		Wall2.SetActive(true);{
		Vector3 wall1Position = Wall1.transform.position;
		wall1Position.x = Wall1.transform.position.x + movespeed * Time.deltaTime;
		Wall1.transform.position = wall1Position;
		Vector3 wall2Position = Wall2.transform.position;
		wall2Position.x = Wall2.transform.position.x - movespeed * Time.deltaTime;
		Wall2.transform.position = wall2Position;}

		// A timer is also started on every frame the flag holds; only timers that find the flag
		// still set after 20 s kill the player.
		StartCoroutine( StartTimer() );
	

	}

	}


	/// <summary>
	/// After 20 seconds the player is killed, unless an answer has cleared StartDeathQA meanwhile.
	/// </summary>
	public IEnumerator StartTimer() {

     yield return new WaitForSeconds(20);

		if(StartDeathQA == true)

		 

		{
		print("startTimer");

//gget you time and if not you get killed

	Player.SetActive(false);
	deadboolean = true;


	StartDeathQA = false;

     DeathQACANVAS.SetActive(false);
	GameOverCanvas.SetActive(true);
	







  }
}  

/// <summary>
/// The flag is set before the 2 s wait, so the walls start closing and the timer starts counting
/// before the canvas appears.
/// </summary>
public IEnumerator turnonCanvas(){





	StartDeathQA = true;
	yield return new WaitForSeconds(2);

	Player.SendMessage("RemoveSpeed");

	buttonscanvas.SetActive(false);

	DeathQACANVAS.SetActive(true);





}

 


}
