// Stand-in for the Google Play Games plug-in: Activate does nothing, since Social here is always
// the sign-in stand-in in UnityEngine/Social.cs. No sign-in service is rebuilt.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static void Activate() { }
	}
}
