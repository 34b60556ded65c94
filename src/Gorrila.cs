/*
 * Moves the player each frame from an on-screen joystick. Speed comes from the larger joystick
 * axis and drives the CharacterController along its facing, while the x axis turns it, and a
 * hand-kept vertical speed handles jumps and gravity. The same Update chooses crossfades for the
 * gorilla and dog models. It also scans the enemy layer so nearby animals stop patrolling and
 * attack while time slows, and casts a downward ray that ends the game on a "death" surface. Start
 * must run first because Update relies on the cached joystick, controller and animal list.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(CharacterController))]

public class Gorrila : MonoBehaviour {

	public GameObject moveJoystickObject;
	JoyStick moveJoystick;
	public GameObject GorrilaObject;
	public GameObject DogObject;
	float finalSpeed;
	public GameObject runsound;
	public GameObject vox;
	
	public float speed = 5f;
	public float jumpSpeed = 1f;
	bool canJump  = true;
	CharacterController character;
	Vector3 velocity = Vector3.zero;	
	Vector3 moveDirection = Vector3.zero;
	int hitCount;
	DialogButton jumpButton;
    float distance;
    public  float radius = 5;
    int enemyLayer;

    GameObject[] List_of_Animals;

	public static float FinalSpeed = 0;

	void Start()
	{
		FinalSpeed = 0;
		mainAudioSource = camera.GetComponent<AudioSource>();
		moveJoystick = moveJoystickObject.GetComponent<JoyStick>();
		character = GetComponent<CharacterController>();
        jumpButton=GameObject.Find("JumpButton").GetComponent<DialogButton>();
	

        jumpButton.TouchDown_Click_Event += JumbButton_OnClick;
        enemyLayer = 1<<LayerMask.NameToLayer("ShipsLayer");
        List_of_Animals=GameObject.FindGameObjectsWithTag("Enemy");
	}
	/// <summary>
	/// Acts only while the joystick is enabled. It pushes the dog up with a force of 20, while the
	/// keyboard Jump in Update uses 5000 for both models and also plays the vox sound.
	/// </summary>
	public void JumbButton_OnClick(GameObject sender)
    {

        if(moveJoystick.joystickEnabled)
        {
            moveDirection.y = jumpSpeed;
            GorrilaObject.rigidbody.AddForce(Vector3.up * 5000);
            GorrilaObject.animation.CrossFade("Jump");
            DogObject.rigidbody.AddForce(Vector3.up * 20);
            DogObject.animation.CrossFade("Jump High");
        }


		
	}

	void Update()
	{		
        // The radius is the literal 15 rather than the radius field. Hits within it fall into two
        // bands: under 4 units they stop patrolling and face the gorilla, from 4 to 15 units those
        // tagged Enemy resume their waypoints.
        Collider[] hitColider = Physics.OverlapSphere(GorrilaObject.transform.position, 15f, enemyLayer);
        Debug.Log("hitColider" + hitColider.Length);
        if (hitColider.Length > 0)
        {
            for (int i = 0; i < hitColider.Length; i++)
            {
                 distance= Vector3.Distance(hitColider[i].gameObject.transform.position, GorrilaObject.transform.position);
                 if (distance < 4)
                 {

                     // This is set again on every frame that any collider is within 4 units. The
                     // recovery step further down lifts it by 0.03 per frame once nothing is that
                     // close.
                     Time.timeScale = 0.8f;
                     // Each animal is matched by exact object name plus the Enemy tag. Civilian
                     // only stops and turns, the others also play their own attack clip, and names
                     // not listed here are not stopped.
                     if(hitColider[i].gameObject.name.Equals("Civilian")&& hitColider[i].gameObject.tag=="Enemy")
                     {
                        hitColider[i].GetComponent<Way_Points>().enabled=false;
                         hitColider[i].gameObject.transform.LookAt(GorrilaObject.transform);
                     }
                     if (hitColider[i].gameObject.name.Equals("BEAR") && hitColider[i].gameObject.tag == "Enemy")
                     {
                         hitColider[i].GetComponent<Way_Points>().enabled = false;
                         hitColider[i].gameObject.transform.LookAt(GorrilaObject.transform);
                         hitColider[i].gameObject.animation.Play("2LegsClawsAttackL");
                     }
                     if (hitColider[i].gameObject.name.Equals("HIPPOPOTAMUS") && hitColider[i].gameObject.tag == "Enemy")
                     {
                         hitColider[i].GetComponent<Way_Points>().enabled = false;
                         hitColider[i].gameObject.transform.LookAt(GorrilaObject.transform);
                         hitColider[i].gameObject.animation.Play("bite");
                     }
                     if ((hitColider[i].gameObject.name.Equals("cheetahh") && hitColider[i].gameObject.tag == "Enemy") || (hitColider[i].gameObject.name.Equals("panther") && hitColider[i].gameObject.tag == "Enemy"))
                     {
                         hitColider[i].GetComponent<Way_Points>().enabled=false;
                         hitColider[i].gameObject.transform.LookAt(GorrilaObject.transform);
                         hitColider[i].gameObject.animation.Play("Attack");
                     }
                 }
                 else if (hitColider[i].gameObject.tag == "Enemy")
                 {
                     Debug.Log("way points enabled ... !!! ");
                      hitColider[i].GetComponent<Way_Points>().enabled = true;
                 }
            }
        }
        else
        {
            // Reached only when no enemy-layer collider is within 15 units. Every animal from the
            // Start list loses its Way_Points, and those still tagged Enemy fall back to a resting
            // clip chosen by name; unlisted names keep their current animation.
            for (int j = 0; j < List_of_Animals.Length;j++ )
            {
                List_of_Animals[j].GetComponent<Way_Points>().enabled = false;
                if (List_of_Animals[j].tag == "Enemy")
                {
                    switch (List_of_Animals[j].name)
                    {
                        case "LION":
                            List_of_Animals[j].animation.Play("idle");
                            break;
                        case "Deer":
                            List_of_Animals[j].animation.Play("Eating");
                            break;
                        case "BEAR":
                            List_of_Animals[j].animation.Play("4LegsRoar");
                            break;
                        case "Wolf":
                            List_of_Animals[j].animation.Play("Rest");
                            break;
                        case "Civilian":
                            List_of_Animals[j].animation.Play("Idle_Combat_Base");
                            break;
                        case "HIPPOPOTAMUS":
                            List_of_Animals[j].animation.Play("idle2");
                            break;
                        case "panther":
                            List_of_Animals[j].animation.Play("Fight Idle");
                            break;
                        case "ELEPHANT":
                            List_of_Animals[j].animation.Play("idleEat");
                            break;
                        case "Fox":
                            List_of_Animals[j].animation.Play("idle_eat");
                            break;

                    }
                }
            }
        }
		// Using the larger absolute axis keeps diagonal input from being faster. Example: speed 5
		// and joystick (-0.3, 0.8) give max(0.3, 0.8) = 0.8, so finalSpeed is 4.
		Vector2 newJoypos = new Vector2(Mathf.Abs(moveJoystick.GetPosition().x), Mathf.Abs(moveJoystick.GetPosition().y));
		finalSpeed = speed * ((newJoypos.x>newJoypos.y)?newJoypos.x:newJoypos.y);
		
		// Recovers from slow motion at 0.03 per frame and clamps at 1. From 0.8 it takes seven
		// frames: 0.83, 0.86 … 0.98, then 1.01, which is clamped to 1.
		if(Time.timeScale<1)
		{
			Time.timeScale+=0.03f;
			if(Time.timeScale>1)
			{
				Time.timeScale = 1f;
			}
		}

		
		var forward = transform.TransformDirection(Vector3.forward); 
		// finalSpeed carries no direction, so the sign of the joystick's y axis alone picks
		// forward or backward. SimpleMove applies its own gravity and ignores any y part.
		if(moveJoystick.GetPosition().y<0)
		{
			character.SimpleMove(forward * -finalSpeed);
		}
		else
		{
			character.SimpleMove(forward * finalSpeed);
		}

		transform.Rotate(0, moveJoystick.GetPosition().x, 0);

		if (Input.GetButtonDown ("Jump"))
		{
			vox.audio.Play();	
			moveDirection.y = jumpSpeed;
			GorrilaObject.rigidbody.AddForce(Vector3.up * 5000);
			GorrilaObject.animation.CrossFade("Jump");
			DogObject.rigidbody.AddForce(Vector3.up * 5000);
			DogObject.animation.CrossFade("Jump High");
		
		}

		// Gravity of 13 units per second squared acts on the jump speed. With jumpSpeed 1 at 60
		// fps the speed loses about 0.22 per frame and turns negative after about five frames;
		// zeroing it on landing stops it growing while grounded.
		moveDirection.y -= 13 * Time.deltaTime ;
		character.Move(moveDirection * Time.deltaTime);
		if(character.isGrounded && moveDirection.y<0)
			moveDirection.y = 0;
		// Moving clips start only when the vertical speed is zero or below, so a jump crossfade is
		// not cut while rising. Stick travel under 0.5 gives Trot, 0.5 or more gives Gallop and
		// the run sound unless the forward ray blocks it, and exactly 0 gives the idle clips.
		if(Mathf.Abs(moveJoystick.GetPosition().y)>0)
		{
			if(Mathf.Abs(moveJoystick.GetPosition().y)<0.5 &&  moveDirection.y<=0)
			{
				GorrilaObject.animation.CrossFade ("Trot");
         			
			    DogObject.animation.CrossFade("Jump High");
				
			}
		
		}

		if( Mathf.Abs(moveJoystick.GetPosition().y)>=0.5)
		{
			GorrilaObject.animation["Gallop"].speed = 1;
			if( moveDirection.y<=0 && !CheckRaycasting())
			{
				GorrilaObject.animation.CrossFade ("Gallop");
				DogObject.animation.CrossFade ("Run");
				runsound.SetActive(true);
			}
		}
		else if(moveJoystick.GetPosition().y==0 &&  moveDirection.y<=0)
			{
				GorrilaObject.animation.CrossFade ("Idle01");
				DogObject.animation.CrossFade("Idled");
				runsound.SetActive(false);			
			}
		
		RayCastWater_Colision();
		
		FinalSpeed = finalSpeed;
	}
	
	/// <summary>
	/// Casts 6 units forward from 2 units above the origin. A Hurdle or Enemy hit crossfades the
	/// gorilla to attack and returns true, which stops Update from starting the gallop.
	/// </summary>
	public bool CheckRaycasting()
	{
		Vector3 fwdRay = new Vector3(transform.position.x,transform.position.y + 2,transform.position.z);
		Debug.DrawRay(fwdRay, transform.forward*6, Color.red);
		if(Physics.Raycast(fwdRay, transform.TransformDirection(Vector3.forward), out hit,6))
		{
			if(hit.transform.tag=="Hurdle" || hit.transform.tag=="Enemy"){
				Debug.Log("Rayyyyyyyyyyyyyyyyyyyyyyyyyy");
				GorrilaObject.animation.CrossFade("attack");
				return(true);
			}
		}
		return ( false );
	}
	
	/// <summary>
	/// Casts 2.5 units down from 0.45 below the origin. A "death" hit plays Death, slows time to
	/// 0.7 and starts overGame, which after one scaled second stores GameOver = "over" and loads
	/// the Game Over scene. The hit field is shared with CheckRaycasting and holds the last cast.
	/// </summary>
	public bool RayCastWater_Colision()
	{
		Vector3 bottomRay = new Vector3(transform.position.x,transform.position.y-0.45f,transform.position.z);
		if(Physics.Raycast(bottomRay, transform.TransformDirection(Vector3.down), out hit,2.5f))
		{
            Debug.Log("ray hit object:" + hit.transform.name);
			Debug.DrawRay(bottomRay, transform.up*-2, Color.green);
		
			if(hit.transform.tag=="death"){
				GorrilaObject.animation.CrossFade("Death");
				Time.timeScale = 0.7f;
				StartCoroutine(overGame());
				return(true);
			}
		}
		return ( false );
	}
	public int chek;
	public GameObject hunter;
	public Camera cam1; 
	public Camera cam2;
	public Vector3 stuff;
	public GameObject camera;
	IEnumerator Came_Change()
	{
		cam1.enabled = false;
		cam2.enabled = true;
		yield return new WaitForSeconds(1);
		cam2.enabled = false;
		cam1.enabled = true;
	}
	
	public AudioClip clickSound;
	AudioSource mainAudioSource;
	IEnumerator overGame()
	{
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetString ("GameOver","over");
		PlayerPrefs.Save ();
		Application.LoadLevel ("Game Over");
	}

	RaycastHit hit;
	
}
