// Stand-in for the Unity engine's Input: what the host's click or key press makes of the current
// frame. The pointer stays at the middle of the screen; on Android a press is also one touch there.
namespace UnityEngine {
	public enum KeyCode {
		Escape = 27,
		Semicolon = 59,
		M = 109,
		O = 111,
		P = 112,
		V = 118
	}

	public struct Touch {
		public Vector2 position { get; internal set; }
	}

	public static class Input {
		public static Vector3 mousePosition {
			get { return new Vector3(Screen.width / 2f, Screen.height / 2f); }
		}

		public static int touchCount {
			get { return Host.pressed != null && Application.platform == RuntimePlatform.Android ? 1 : 0; }
		}

		public static bool GetKeyDown(KeyCode key) {
			return Host.key == key;
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && Host.pressed != null;
		}

		public static Touch GetTouch(int index) {
			return new Touch { position = new Vector2(mousePosition.x, mousePosition.y) };
		}
	}
}
