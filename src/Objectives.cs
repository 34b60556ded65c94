/*
 * Tracks per-level objectives, advances the game to its end scene once every objective counter is
 * cleared, and switches between the objectives dialog and live play. Start reads the saved
 * "Level", then either fills the counters and the dialog or, at level 0, starts play at once.
 * Collision events from GorrilaCollisionScript pass a parent tag to a switch that lowers the
 * matching counter. Update checks the counters every frame. The play and help buttons toggle
 * cameras, joystick, HUD and dialog in opposite directions, and the shared static objective_chek
 * mirrors which mode is active.
 */
using UnityEngine;
using UnityEngine.UI;


public class Objectives : MonoBehaviour {

		public GameObject GamePlayHudObjects;
		public GameObject player;
		/// <summary>
		/// Snapshot of each starting count, copied after the level switch; the dialog shows
		/// progress as total minus remaining.
		/// </summary>
		private int totalObjPointCount;
		private int totalzebraCount;
		private int totalelephantCount;
		private int totaldeerCount;
		private int totalhipoCount;
		private int totalwolfCount;
		private int totalbeerCount;
		private int totalPantherCount;
		private int totalCheetahCount;
		private int totalLvl2Objects;
		private int totalHunterCount;
		private int totalFoxCount;
	
		public GameObject objectivesDialouge;

		public GameObject pantherObjective;
		public GameObject zebraObjective;
		public GameObject lionObjective;
		public GameObject elephantObjective;
		public GameObject cheetaObjective;
		public GameObject deerObjective;
		public GameObject hipoObjective;
		public GameObject wolfObjective;
		public GameObject beerObjective;
		public GameObject GorilaObjective;
		public GameObject HunterObjective;
		public GameObject FoxObjective;

		public GameObject playButton;
		public GameObject helpButton;
		public GameObject gameTimer;

		private GamePlay gamePlayScript;
	
		public GameObject place1;
		public GameObject place2;
		public GameObject place3;
		public GameObject place4;
		public GameObject place5;
		public GameObject place6;
		public GameObject place7;
		public GameObject place8;
		/// <summary>
		/// Static flag shared across scripts: 1 while playing, 0 in Start and while the objectives
		/// dialog is open.
		/// </summary>
		public static int objective_chek; 
		public GameObject pause_Dialog;
	
		public GameObject BAr_Life;
		public GameObject BAr_Life1;
		public GameObject LifeImage;
		public GameObject MapCameras;


		/// <summary>
		/// Remaining count per objective kind. -1 marks a kind not used in the level. Such counters
		/// are never decremented and count as done in checkLevelForComplete.
		/// </summary>
		private int elephantCount = -1;
		private int zebraCount = -1;
		private int ObjPointCount = -1;
		private int deerCount = -1;
		private int hipoCount = -1;
		private int wolfCount = -1;
		private int beerCount = -1;
		private int pantherCount = -1;
		private int cheetahCount = -1;
		private int lvl2objects = -1;
		private int HunterCount = -1;
		private int FoxCount = -1;

		/// <summary>
		/// Stays true until the help button is first pressed. After that the dialog shows
		/// found/total instead of "xN".
		/// </summary>
		private bool firstDisplay = true;
	
		void Start(){
			objective_chek = 0;
            gamePlayScript = gameObject.GetComponent<GamePlay>();
			// Subscribes to a static event; OnDisable removes the handler. Subscription happens
			// only here, so re-enabling the component does not restore it.
			GorrilaCollisionScript.GorrilaCollisionWithObjectType += gorrilaCollidedWithObjectType;
			playButton.GetComponent<DialogButton>().TouchDown_Click_Event += playGameButtonAction;
			helpButton.GetComponent<DialogButton>().TouchDown_Click_Event += helpGameButtonAction;
		
		
			// PlayerPrefs.GetInt returns 0 when the key is absent, so a missing level takes the
			// level-0 branch.
			int level=PlayerPrefs.GetInt("Level");
			if (level > 0) {
				initilizeValuesPerLevel();
				setObjectiveIconsOnDialouge();
			} else {
				// At level 0 play begins straight away with no objectives dialog; the help button
				// is hidden after playGameButtonAction has shown it.
				playGameButtonAction(null);
				helpButton.SetActive(false);
			}
		 
		}

		void Update(){
		
			// At level 0 every counter stays -1, so this check passes on each frame. Earning and
			// GameOver are then rewritten every frame, but no scene is loaded.
			if(checkLevelForComplete()==true){
				PlayerPrefs.SetInt("Earning",gamePlayScript.scoreObject.GetComponent<ScoreScript>().score);
				int level=PlayerPrefs.GetInt("Level");
				if(level>0)
				{
					// Reached on the first frame after the last counter hits 0.
					Application.LoadLevel("Game Over");
				}
			}
		}

		public void gorrilaCollidedWithObjectType(GameObject collisionObject){

			// The switch keys on the parent's tag, while the collided object's own tag is cleared
			// below.
			string objectTag = collisionObject.transform.parent.tag;
			decreaseCountAccordingtoTag(objectTag);

			collisionObject.transform.tag = "Untagged";
	
		}

		/// <summary>
		/// Sets the per-level targets before the totals snapshot, so it must run before
		/// setObjectiveIconsOnDialouge builds progress text.
		/// </summary>
		private void initilizeValuesPerLevel(){
			int id=PlayerPrefs.GetInt ("Level");

			// Each case changes only ObjPointCount and moves the lion objective to place1; all
			// other counters keep -1. Levels outside 1..10 leave ObjPointCount at -1 too. Such a
			// level is complete from its first frame.
			switch (id) {
			case 1:
				ObjPointCount = 1;
				lionObjective.transform.position=place1.transform.position;

				break;
			case 2:			
				ObjPointCount = 2;
				lionObjective.transform.position=place1.transform.position;
								
				break;
			case 3:
				ObjPointCount = 2;
				lionObjective.transform.position=place1.transform.position;
				
				break;
			case 4:
				ObjPointCount = 1;
				lionObjective.transform.position=place1.transform.position;
								
				break;
			case 5:
				ObjPointCount = 3;
				lionObjective.transform.position=place1.transform.position;
				
				break;
			case 6:
				ObjPointCount = 2;
				lionObjective.transform.position=place1.transform.position;
								
				break;
			case 7:
				ObjPointCount = 3;
				lionObjective.transform.position=place1.transform.position;
								
				break;
			case 8:
				ObjPointCount = 4;
				lionObjective.transform.position=place1.transform.position;
				
				break;
			case 9:
				ObjPointCount = 3;
				lionObjective.transform.position=place1.transform.position;
								
				break;
			case 10:
				ObjPointCount = 5;
				lionObjective.transform.position=place1.transform.position;
								
				break;


			}

			// Copy taken after the switch. Example: level 8 gives totalObjPointCount 4, while
			// unused kinds store -1.
			totalzebraCount=zebraCount;
			totalObjPointCount = ObjPointCount;
			totalelephantCount=elephantCount;
			totalPantherCount=pantherCount;
			totalCheetahCount=cheetahCount;
			totaldeerCount=deerCount;
			totalhipoCount=hipoCount;
			totalwolfCount=wolfCount;
			totalbeerCount=beerCount;
			totalLvl2Objects=lvl2objects;
			totalHunterCount=HunterCount;
			totalFoxCount=FoxCount;
		}


		/// <summary>
		/// Each matching tag lowers its counter by one but never below 0, and -1 counters are left
		/// alone. Unknown tags fall through with no effect.
		/// </summary>
		private void decreaseCountAccordingtoTag(string tag){

		
			switch (tag) {
			
			case "zebra":
			
				if (zebraCount>0) {
					zebraCount--;
				}							
				break;

			case "bomb_parent":

				if (ObjPointCount>0) {
					ObjPointCount--;
				}							
				break;
			
			case "elephent":

				if (elephantCount>0) {
					elephantCount--;
				}							
				break;
			case "panther":
				
				if (pantherCount>0) {
					pantherCount--;
				}							
				break;
			case "cheetah":

				if (cheetahCount>0) {
					cheetahCount--;
				}							
				break;
			case "hipo":

				if (hipoCount>0) {
					hipoCount--;
				}							
				break;
			case "deer":

				if (deerCount>0) {
					deerCount--;
				}							
				break;
			case "beer":

				if (beerCount>0) {
					beerCount--;
				}							
				break;
			case "wolf":
			
				if (wolfCount>0) {
					wolfCount--;
				}							
				break;

			case "levl2":

				// Logs only when exactly two level-2 objects remain, before the decrement.
				if (lvl2objects == 2) {
					Debug.Log ("level 2 pick point212" + PlayerPrefs.GetInt ("Level"));
				}

				if (lvl2objects>0) {
					lvl2objects--;
				}							
				break;


			case "hunter_parent":
				
				if (HunterCount>0) {
					HunterCount--;
				}							
				break;

			case "fox":
				
				if (FoxCount>0) {
					FoxCount--;
				}							
				break;

			}
		}

		/// <summary>
		/// Succeeds only when all twelve counters are 0 or -1. On success it saves "GameOver" as
		/// "LevelComplete" before returning, so the next scene can read it.
		/// </summary>
		private bool checkLevelForComplete(){
			if (zebraCount==0 || zebraCount==-1) {
				if (ObjPointCount==0 || ObjPointCount==-1) {
					if (elephantCount==0 || elephantCount==-1) {
						if (pantherCount==0 || pantherCount==-1) {
							if (cheetahCount==0 || cheetahCount==-1) {
								if (deerCount==0 || deerCount==-1) {
									if (hipoCount==0 || hipoCount==-1) {
										if (wolfCount==0 || wolfCount==-1) {
											if (beerCount==0 || beerCount==-1) {
												if(HunterCount==0 || HunterCount == -1){
													if(FoxCount==0 || FoxCount == -1){
														if (lvl2objects==0 || lvl2objects==-1){
													
																													
															PlayerPrefs.SetString("GameOver","LevelComplete");
															PlayerPrefs.Save();
								
															return true;
									
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			return false;
		}
	

		/// <summary>
		/// A counter of 0 or more marks a kind used in this level, and only those icons are
		/// activated. Icons are never deactivated here. On first display the lion and level-2 icons
		/// keep whatever text they already had.
		/// </summary>
		private void setObjectiveIconsOnDialouge(){
          
			if (zebraCount>=0) {
				zebraObjective.SetActive(true);
				if(firstDisplay){
					zebraObjective.GetComponentInChildren<TextMesh> ().text = "x" + zebraCount.ToString();	
				}else{

					// Example: total 3 with 1 remaining shows "2/3".
					int currentCount = totalzebraCount - zebraCount;
					zebraObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totalzebraCount.ToString();
				}

			}

			if (ObjPointCount>=0) {
				lionObjective.SetActive(true);
				if(!firstDisplay){
					// Found count, not remaining, despite the label. Example: level 8 after one
					// pickup gives 4 - 3 = 1, shown as "Remaining : 1/4".
					int currentCount = totalObjPointCount - ObjPointCount;
					lionObjective.GetComponentInChildren<TextMesh> ().text = "Remaining : "+currentCount.ToString() + "/" + totalObjPointCount.ToString();
				}
			}

			if (cheetahCount>=0) {
				cheetaObjective.SetActive(true);
				if(firstDisplay){
					cheetaObjective.GetComponentInChildren<TextMesh> ().text = "x" + cheetahCount.ToString();
				}else{
					int currentCount = totalCheetahCount - cheetahCount;
					cheetaObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totalCheetahCount.ToString();
				}
			
			}

			if (pantherCount>=0) {
				pantherObjective.SetActive(true);
				if(firstDisplay){
					pantherObjective.GetComponentInChildren<TextMesh> ().text = "x" + pantherCount.ToString();

				}else{
					int currentCount = totalPantherCount - pantherCount;
					pantherObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totalPantherCount.ToString();
				}

			}

			if (elephantCount>=0) {
				elephantObjective.SetActive(true);
				if(firstDisplay){
					elephantObjective.GetComponentInChildren<TextMesh> ().text = "x" + elephantCount.ToString();
				}else{
					int currentCount = totalelephantCount - elephantCount;
					elephantObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totalelephantCount.ToString();
				
				}
			}

			if (deerCount>=0) {
				deerObjective.SetActive(true);
				if(firstDisplay){
					deerObjective.GetComponentInChildren<TextMesh> ().text = "x" + deerCount.ToString();
				}else{
					int currentCount = totaldeerCount - deerCount;
					deerObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totaldeerCount.ToString();
					
				}
			}

			if (hipoCount>=0) {
				hipoObjective.SetActive(true);
				if(firstDisplay){
					hipoObjective.GetComponentInChildren<TextMesh> ().text = "x" + hipoCount.ToString();
				}else{
					int currentCount = totalhipoCount - hipoCount;
					hipoObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totalhipoCount.ToString();
					
				}
			}

			if (wolfCount>=0) {
				wolfObjective.SetActive(true);
				if(firstDisplay){
					wolfObjective.GetComponentInChildren<TextMesh> ().text = "x" + wolfCount.ToString();
				}else{
					int currentCount = totalwolfCount - wolfCount;
					wolfObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totalwolfCount.ToString();
					
				}
			}

			if (beerCount>=0) {
				beerObjective.SetActive(true);
				if(firstDisplay){
					beerObjective.GetComponentInChildren<TextMesh> ().text = "x" + beerCount.ToString();
				}else{
					int currentCount = totalbeerCount - beerCount;
					beerObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totalbeerCount.ToString();

				}
			}

			if (lvl2objects>=0) {
				GorilaObjective.SetActive(true);
				Debug.Log ("Level 2 Objects is picked");
				if(!firstDisplay){
					int currentCount = totalLvl2Objects - lvl2objects;
					GorilaObjective.GetComponentInChildren<TextMesh> ().text = "Total Clues found  : " + currentCount.ToString()+"/"+totalLvl2Objects.ToString();
					
				}
			}

			if (HunterCount>=0) {
				HunterObjective.SetActive(true);
				if(firstDisplay){
					HunterObjective.GetComponentInChildren<TextMesh> ().text = "x" + HunterCount.ToString();
				}else{
					int currentCount = totalHunterCount - HunterCount;
					HunterObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totalHunterCount.ToString();
				}
			}

			if (FoxCount>=0) {
				FoxObjective.SetActive(true);
				if(firstDisplay){
					FoxObjective.GetComponentInChildren<TextMesh> ().text = "x" + FoxCount.ToString();
				}else{
					int currentCount = totalFoxCount - FoxCount;
					FoxObjective.GetComponentInChildren<TextMesh> ().text = currentCount.ToString() + "/" + totalFoxCount.ToString();
				}
			}
		
		}



		/// <summary>
		/// Button handler; the passed object is ignored, and Start calls it with null.
		/// </summary>
		private void playGameButtonAction(GameObject obj){

			MapCameras.SetActive(true);
            
            if (PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) != 1)
            {
        
            }
            gamePlayScript.joyStick.GetComponent<JoyStick>().joystickEnabled = true;
			GamePlayHudObjects.SetActive (true);
		
			// GameObject.Find returns only active objects, so once StartScene is deactivated later
			// calls find nothing and skip hiding it.
			var startScene = GameObject.Find ("StartScene");

			helpButton.SetActive (true);
			
			player.SetActive (true);
			objective_chek=1;
			gameTimer.SetActive (true);

			if (startScene != null) {
				GameObject.Find ("StartScene").SetActive (false);
			}
			objectivesDialouge.SetActive (false);
			if (PlayerPrefs.GetInt ("Level") == 0) {
		
			}
		}

		private void helpGameButtonAction(GameObject obj){
			// Ignored while the pause dialog is showing in the hierarchy, so the two dialogs do
			// not stack.
			if (!pause_Dialog.activeInHierarchy)
            {
			
                if (PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) != 1)
                {
                }

                // Reverses playGameButtonAction: map cameras off, joystick disabled, flag to 0,
                // dialog on. Play, HUD and timer objects stay active.
                MapCameras.SetActive(false);
				objective_chek=0;
				// Set before the refresh below, so this and every later dialog shows found/total
				// progress.
				firstDisplay=false;
				objectivesDialouge.SetActive (true);
                gamePlayScript.joyStick.GetComponent<JoyStick>().joystickEnabled = false;
                setObjectiveIconsOnDialouge ();
			}
		}



		void OnDisable(){
			// Detaches from the static event so it no longer calls into this component once
			// disabled.
			GorrilaCollisionScript.GorrilaCollisionWithObjectType -= gorrilaCollidedWithObjectType;
		}

}
