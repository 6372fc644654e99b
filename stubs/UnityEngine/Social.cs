// Stand-in for Unity's Social API with the Google Play Games sign-in behind it: no sign-in service
// is rebuilt. Authenticate signs in at once and answers true; ReportProgress prints
// "[social] achievement ID PROGRESS" and answers whether the user is signed in.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		internal sealed class LocalUser : SocialPlatforms.ILocalUser
		{
			public bool authenticated { get; private set; }
			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				Engine.Print("[social] signed in");
				callback(true);
			}
		}

		public static SocialPlatforms.ILocalUser localUser = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Engine.Print("[social] achievement " + achievementID + " " + progress);
			callback(localUser.authenticated);
		}
	}
}
