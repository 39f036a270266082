// Stand-in for Unity's Social API over the sign-in and achievements service, which is not rebuilt:
// Authenticate signs a local user in; ReportProgress records an achievement while signed in and
// answers false when not.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class LocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Engine.Say("local user signed in");
			callback(true);
		}
	}

	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
		public static readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (localUser.authenticated)
			{
				Achievements[achievementID] = progress;
				Engine.Say("achievement " + achievementID + " reported at " + progress);
			}
			else Engine.Say("achievement " + achievementID + " not reported: not signed in");
			callback(localUser.authenticated);
		}
	}
}
