// Stand-in for the app store (not the store): it charges nothing and answers unpaid, leaving the
// remove-ads key as it is. Only a test's own call to AnswerPaid makes it answer paid; then a
// purchase or a restore sets the key to 1.
using UnityEngine;

public class PurchaseHandler : MonoBehaviour
{
	bool paid;

	public void AnswerPaid() { paid = true; }

	public void Purchase(string productId)
	{
		Engine.Report("[store] purchase " + productId + ": " + Answer());
	}

	public void Restore()
	{
		Engine.Report("[store] restore: " + Answer());
	}

	string Answer()
	{
		if(!paid)
			return "unpaid";
		PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag, 1);
		return "paid";
	}
}
