// Stand-in for the Unity engine's Social API and its sign-in service. There is no sign-in here:
// Authenticate calls back false.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine {
	public static class Social {
		class LocalUser : ILocalUser {
			public void Authenticate(Action<bool> callback) {
				Debug.Log("Social: no sign-in service, authentication fails");
				callback(false);
			}
		}

		public static ILocalUser localUser { get; } = new LocalUser();
	}
}
