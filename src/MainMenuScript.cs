/*
 * Runs the main menu. Awake sets up analytics and, unless the remove-ads preference is set, a
 * bottom banner and two preloaded interstitials. Start wires each DialogButton's
 * TouchDown_Click_Event to a handler and starts two timed coroutines for the gorrila's show and a
 * horse sound. Update hides the remove-ads button once that preference reads 1. On Escape it opens
 * the exit dialog and disables the menu buttons until the No handler turns them back on. Purchases
 * and restores go through PurchaseHandler.
 */
using UnityEngine;
using System.Collections;

public class MainMenuScript : MonoBehaviour
{
#region Class Level Variables
public GameObject button;
public Camera HudCamera;           // HUD cam
public GameObject playButton;      // Play btn
public GameObject moreappsButton;  // More apps btn
public GameObject feedbackButton;  // Feedback btn
public GameObject exitDialog;      // Exit Dialog Box
public GameObject exitDialogYesButton;  // Yes btn
public GameObject exitDialogNoButton;   // No btn
	
	
/// <summary>
/// The remove-ads and restore handlers call this directly, so it must be assigned in the inspector.
/// </summary>
public PurchaseHandler PH;

private RaycastHit hit;   // ray cast
private Ray myRay;   // Ray

	
public GameObject gorrila;  // Main character

public AudioClip clickSound;	
public AudioClip HorseSound;	

#endregion
	
	void OnApplicationQuit()
	{
		Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
	}
	
#region Level Initialization

	void Awake(){
		AGameUtils.initAnalytics();
		
		// GetInt returns 0 for an unset key, so ads load until that preference holds a non-zero
		// value.
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==0)
		{
			MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.BOTTOM);
			MoPubAds.loadAd(MoPubAds._interstitialOnStartId);
			MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
		}
		// Resets Fail_ads to 0 each time the menu loads.
		PlayerPrefs.SetInt("Fail_ads",0);
		PlayerPrefs.Save();
		 
	}
	
	IEnumerator MainMEnuAnimation ()
	{
		// After seven seconds the jump attack cuts in at once. Each later clip waits for the one
		// before it, and the sequence ends in a looping Idle.
		yield return new WaitForSeconds(7);
		gorrila.animation.PlayQueued("Jump_Attack2",QueueMode.PlayNow);
		gorrila.animation.PlayQueued("Attack2",QueueMode.CompleteOthers);
		gorrila.animation.PlayQueued("Idle2",QueueMode.CompleteOthers);
		gorrila.animation.PlayQueued("Clean2",QueueMode.CompleteOthers);
		gorrila.animation.PlayQueued("Idle2",QueueMode.CompleteOthers);
		gorrila.animation.PlayQueued("Hiss",QueueMode.CompleteOthers);
		gorrila.animation.PlayQueued("Idle",QueueMode.CompleteOthers);
		gorrila.animation["Idle"].wrapMode = WrapMode.Loop;
	}
	
	void Start ()
	{
		StartCoroutine(horseeSound ());
		StartCoroutine(MainMEnuAnimation ());
		// Each handler receives the sender GameObject. removeAds and restore are public fields set
		// in the inspector, and they must be assigned before Start runs.
		playButton.GetComponent<DialogButton>().TouchDown_Click_Event    += PlayButton_OnClickListener;
		feedbackButton.GetComponent<DialogButton>().TouchDown_Click_Event     += FeedbackButton_OnClickListener;
		moreappsButton.GetComponent<DialogButton>().TouchDown_Click_Event     += MoreButton_OnClickListener;
		exitDialogYesButton.GetComponent<DialogButton>().TouchDown_Click_Event     += Exit_YesButton_OnClickListener;
		exitDialogNoButton.GetComponent<DialogButton>().TouchDown_Click_Event     += Exit_NoButton_OnClickListener;
		removeAds.GetComponent<DialogButton>().TouchDown_Click_Event     += removeAds_OnClickListener;
		restore.GetComponent<DialogButton>().TouchDown_Click_Event     += restore_OnClickListener;
	
	}
	

#endregion


#region Level Loop

	void Update ()
	{
		// Checked every frame, so the button disappears as soon as the preference becomes 1,
		// without reloading the scene.
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==1)
		{
			if(removeAds.activeSelf)
				removeAds.SetActive(false);
		}
		
		if(Input.GetKeyUp(KeyCode.Escape)){
			
			
			// The dialog's own Yes and No buttons are left enabled, so only they respond while the
			// dialog is open.
			playButton.GetComponent<DialogButton>().enabled =false;
			feedbackButton.GetComponent<DialogButton>().enabled =false;
			moreappsButton.GetComponent<DialogButton>().enabled =false;
			restore.GetComponent<DialogButton>().enabled =false;
			removeAds.GetComponent<DialogButton>().enabled =false;
			if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==0)
			{
				MoPubAds.showAd(MoPubAds._interstitialOnStartId);
			}
			exitDialog.SetActive(true);
			
			Debug.Log("Exittttttttttttttttttttttttttt");
		}
		
	}
	
#endregion
	
#region UI Event Handlers
	
	
	public void PlayButton_OnClickListener(GameObject sender){
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==0)
		{
			MoPubAds.showAd(MoPubAds._interstitialOnStartId);
		}
		button.audio.Play();
		Camera.main.audio.PlayOneShot(clickSound);
		Debug.Log("playyyyy");
		Application.LoadLevel ("Level Selection");

	}
		
	
	public void MoreButton_OnClickListener(GameObject sender){		
		button.audio.Play();
	Camera.main.audio.PlayOneShot(clickSound);
		AGameUtils.moreAppsLink();
	}
	
	
	public void FeedbackButton_OnClickListener(GameObject sender){
	Camera.main.audio.PlayOneShot(clickSound);
		SendFeedbackMail();
	
	}
	
	
	

	public void Exit_YesButton_OnClickListener(GameObject sender){
		button.audio.Play();

		feedbackButton.GetComponent<DialogButton>().enabled =true;
		moreappsButton.GetComponent<DialogButton>().enabled =true;
		removeAds.GetComponent<DialogButton>().enabled =true;
		playButton.GetComponent<DialogButton>().enabled =true;
		playButton.GetComponent<DialogButton>().enabled =true;
	Camera.main.audio.PlayOneShot(clickSound);
		Application.Quit();
	}
	
	
	/// <summary>
	/// Undoes the Escape branch's disabling of all five buttons, then hides the dialog.
	/// </summary>
	public void Exit_NoButton_OnClickListener(GameObject sender){
		
	button.audio.Play();
	
	feedbackButton.GetComponent<DialogButton>().enabled =true;
	moreappsButton.GetComponent<DialogButton>().enabled =true;
	restore.GetComponent<DialogButton>().enabled =true;
	removeAds.GetComponent<DialogButton>().enabled =true;
	playButton.GetComponent<DialogButton>().enabled =true;
	Camera.main.audio.PlayOneShot(clickSound);
		exitDialog.SetActive(false);
	}
	
	
	
	public GameObject removeAds;
	public GameObject restore;
	
	
	public void removeAds_OnClickListener(GameObject sender){
		
		// "removeAds" is the product identifier passed to PurchaseHandler.
		PH.Purchase("removeAds");
		
	}
	
	
	public void restore_OnClickListener(GameObject sender){
		
		PH.Restore();
		
	}
	
	
#endregion
	
	
#region Library Related Code
	
	public void SendFeedbackMail(){	
		AGameUtils.SendFeedbackMail();
	}
#endregion


	
	
IEnumerator horseeSound ()
{
	// Four seconds after Start, the horse clip plays through the main camera's AudioSource.
	yield return new WaitForSeconds(4);
	Camera.main.audio.PlayOneShot(HorseSound);
}
	
}
