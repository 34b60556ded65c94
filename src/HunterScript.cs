/*
 * Drives a hunter that, once something on the ShipsLayer_Hunter layer comes near, kills
 * Gorrila_Object after a delay and ends the game, unless a snake reaches the hunter first. Update
 * scans each frame and starts or stops the Hunter_Attack coroutine by name. That coroutine waits
 * four seconds, rechecks Hunter_Bool and Hunter_Collision_Chek, then plays the kill and starts
 * GameOver. OnCollisionEnter sets Hunter_Collision_Chek to 1, which halts the scan and blocks the
 * kill, and Came_Change gives the main camera back three seconds later.
 */
using UnityEngine;
using System.Collections;



public class HunterScript : MonoBehaviour
{
private int enemyHunter;

	public GameObject Gorrila_Object;
	public bool Hunter_Bool;
	public 	Camera Cam2;
	public 	Camera CamMain;
	public int Hunter_Collision_Chek;
	public int Animation_Playing;
	public GameObject Blood;
	public AudioClip maleScream;
	public 	AudioClip fire;
	void Start ()
	{
		Hunter_Bool=false;
		Hunter_Collision_Chek=0;
		Animation_Playing=0;

		Debug.Log("HunterBool"+Hunter_Bool);
	
		// Turns the layer index into a one-bit mask for OverlapSphere; a layer at index 8 gives
		// 256.
		enemyHunter = 1 << LayerMask.NameToLayer("ShipsLayer_Hunter");	
	
	
	}

	IEnumerator Hunter_Attack ()
	{
	while(true)
	{
	if(Hunter_Bool==true)
		{

			yield return new WaitForSeconds(4);
		// Checked again after the wait, because during those four seconds Update may have cleared
		// Hunter_Bool or a snake hit may have set the collision flag.
		if(Hunter_Bool==true&&Hunter_Collision_Chek!=1)
		{
		
		CamMain.enabled = false;
		Cam2.enabled = true;
		Gorrila_Object.GetComponentInParent<Gorrila>().enabled = false;
		// Animation_Playing keeps the kill, its sound, the blood and GameOver from repeating on
		// later passes of the loop.
		if(Animation_Playing!=1)
		{
			Gorrila_Object.animation.Play("death");
			Gorrila_Object.GetComponent<BoxCollider>().enabled = false;
			Animation_Playing=1;
			gameObject.audio.PlayOneShot(fire);
			GameObject bld = (GameObject)Instantiate(Blood,Gorrila_Object.transform.position,Gorrila_Object.transform.rotation);
			Destroy(bld,1f);
			gameObject.animation.Play("Run");
			gameObject.GetComponent<Way_Points>().enabled = true;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			StartCoroutine(GameOver());
		}
			Debug.Log("8Seconds");


		}
	}
			else
			{
				yield return null;
			}
	}
		
	}
	IEnumerator GameOver ()
	{
		yield return new WaitForSeconds(5);
		PlayerPrefs.SetString("GameOver","over");
		PlayerPrefs.Save();
		Application.LoadLevel("Game Over");
	}
	
	// Update is called once per frame
	void Update()
	{
		if(Hunter_Collision_Chek!=1)
		{
				Collider[] hitColider_Hunter = Physics.OverlapSphere(gameObject.transform.position,15f, enemyHunter); //Collider[] is defining all the object in the colider that is been used in a vraible name hit colider.
			Debug.Log("hitColider_Hunter"+hitColider_Hunter.Length);
			
			if(hitColider_Hunter.Length>0)
			{
	for(int i=0;i<hitColider_Hunter.Length;i++)
				{
					     
										float dis_hunter = Vector3.Distance(hitColider_Hunter[i].gameObject.transform.position,gameObject.transform.position);
					Debug.Log("dis_hunter"+dis_hunter);
					// Colliders inside the 15-unit sphere count as near only under 11 units. Each
					// one checked sets or clears Hunter_Bool in turn, so the last in the array
					// decides the state left for the frame.
					if(dis_hunter<11f)
						{	
						Debug.Log("Near");
						bool attacking = Hunter_Bool;
						Hunter_Bool =true;
						gameObject.transform.LookAt(Gorrila_Object.transform);
						// Started by name, once per approach, so that StopCoroutine below can stop it.
						if(!attacking)
							StartCoroutine("Hunter_Attack");
	
						}
						else
						{	
						Debug.Log("Far");
						Hunter_Bool =false;
						StopCoroutine("Hunter_Attack");
						}
						
					}
				}
				
			}
		}
		
	
	void OnCollisionEnter (Collision collidingOne)
		{
		Debug.Log("ok");
		if(collidingOne.collider.name.Equals("snake_anim_fbx"))
		{
			if(gameObject.tag=="hunt")
			{
				Gorrila_Object.GetComponentInParent<Gorrila>().enabled = false;
				CamMain.enabled = false;
				Cam2.enabled = true;
				// Setting this to 1 stops the Update scan and keeps Hunter_Attack from firing.
				Hunter_Collision_Chek =1;
				StartCoroutine(Came_Change());
				Gorrila_Object.animation.PlayQueued("attack",QueueMode.PlayNow);
				gameObject.animation.PlayQueued("Daying_on_belt",QueueMode.PlayNow);
				gameObject.animation["Daying_on_belt"].speed=0.1f;
				gameObject.audio.PlayOneShot(maleScream);
			}
			
		}
		}
	IEnumerator Came_Change ()
	{
		// Leaves three seconds for the snake attack, seen through Cam2, before Gorrila_Object is
		// driven again.
		yield return new WaitForSeconds(3);
		Cam2.enabled = false;
		CamMain.enabled = true;
			Gorrila_Object.GetComponentInParent<Gorrila>().enabled = true;

	}
}
