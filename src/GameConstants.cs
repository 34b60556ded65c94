public class GameConstants {

	// PlayerPrefs key: 1 once the ads are removed.
	public const string remove_Ads_Preference_Tag = "RemoveAds";
}
