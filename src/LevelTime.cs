/*
 * Counts down a per-level time limit on a TextMesh and loads the Game Over scene with a TimeUp
 * reason when it runs out; Start picks the limit from the saved Level and resets the saved score.
 */
using UnityEngine;

public class LevelTime : MonoBehaviour {
	
	float levelTime;
	float minutes, seconds, hours;
	TextMesh textMesh;
	
	void Start () {	
		textMesh = gameObject.GetComponent<TextMesh>();
		setLevelTime();
		PlayerPrefs.SetInt("scoreValue", 0);
		PlayerPrefs.Save();
	}
	
	void Update () {
		
		// While GamePlay.time_chek is 1 the clock stops and the text keeps its last value.
		if(GamePlay.time_chek!=1)
		{
		levelTime -= Time.deltaTime;
		if(levelTime <= 0){
			PlayerPrefs.SetString("GameOver","TimeUp");
			PlayerPrefs.Save();
			Application.LoadLevel("Game Over");
		}
		
		calculateTimeValeus();
		string displayTime = string.Empty;
		
		if(hours > 1)
			{displayTime = displayTime + (int)hours + ":";

				}
		if(minutes > 1) 
			{displayTime = displayTime + (int)minutes + ":";

				}
		
		// minutes and hours are totals, not remainders. For example, 2000 seconds gives minutes
		// 33.3, hours 0.56 and seconds 20, shown as "33:20", while 50 seconds shows just "50".
		displayTime += ((int)seconds).ToString(minutes > 1 ? "00" : "0");
		textMesh.text = displayTime;
		
	}
	}
	
	void calculateTimeValeus(){
		minutes = levelTime / 60;
		hours = minutes / 60;
		seconds = levelTime % 60;
	}
	
	void setLevelTime(){
		
		int level = PlayerPrefs.GetInt("Level");
		// For a level outside 0 to 15, levelTime stays 0, so the first Update ends the game as
		// TimeUp.
		switch(level)
		{
			case 0:levelTime=2000; break;
			case 1:levelTime=180; break;
			case 2:levelTime=200; break;
			case 3:levelTime=200; break;
			case 4:levelTime=210; break;
			case 5:levelTime=220; break;
			case 6:levelTime=220; break;
			case 7:levelTime=210; break;
			case 8:levelTime=230; break;
			case 9:levelTime=220; break;
			case 10:levelTime=240; break;
			case 11:levelTime=170; break;
			
			case 12:levelTime=600; break;
			case 13:levelTime=600; break;
			case 14:levelTime=600; break;
			case 15:levelTime=600; break;
		}
		
		PlayerPrefs.SetInt("Time",(int)levelTime);
	}
}
