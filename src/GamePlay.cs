using UnityEngine;

/// <summary>
/// The level's game play: holds the HUD parts that Objectives and LevelTime use, and drains the
/// life bar each frame while the level is played (Objectives.objective_chek is 1).
/// </summary>
public class GamePlay : MonoBehaviour {

	// LevelTime's countdown stands while this is 1.
	public static int time_chek;
	public GameObject scoreObject;
	public GameObject joyStick;
	public HealthBar healthBar;

	void Update () {
		if(Objectives.objective_chek == 1)
			healthBar.gameCalculation();
	}
}
