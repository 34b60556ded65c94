using UnityEngine;

/// <summary>
/// Shows the saved "scoreValue" in its TextMesh.
/// </summary>
public class ScoreScript : MonoBehaviour {

	// Read from the saved value, so a reader gets the latest score whatever order the scripts run in.
	public int score { get { return PlayerPrefs.GetInt("scoreValue"); } }

	void Update () {
		GetComponent<TextMesh>().text = score.ToString();
	}
}
