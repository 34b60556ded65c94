// Stand-in for the analytics and links library (not the library): analytics only report that
// they started; the links are placeholders of this stand-in, opened through Application.OpenURL.
using UnityEngine;

public static class AGameUtils
{
	public const string moreAppsUrl = "https://example.com/more-apps";
	public const string feedbackMail = "mailto:feedback@example.com";

	public static void initAnalytics() { Engine.Report("[analytics] started"); }

	public static void moreAppsLink() { Application.OpenURL(moreAppsUrl); }

	public static void SendFeedbackMail() { Application.OpenURL(feedbackMail); }
}
