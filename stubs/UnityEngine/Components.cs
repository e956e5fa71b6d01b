// Stand-in for the Unity engine's built-in components and assets. There is no renderer, physics
// or sound device: each keeps the state the scripts set, and Physics.Raycast hits only what the
// host's click pressed (see Host.cs).
using SkiaSharp;

namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled { get; set; } = true;
		public Material material { get; } = new Material();
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Material {
		public Color color { get; set; } = Color.white;
	}

	/// <summary>Art is not in the project: a sprite is a blank placeholder with a name.</summary>
	public class Sprite : Object {
		/// <summary>Stand-in only.</summary>
		public Sprite(string name) {
			this.name = name;
		}
	}

	public class TextMesh : Component {
		public string text { get; set; } = "";
	}

	/// <summary>Sound is not in the project: a clip is a blank placeholder with a name.</summary>
	public class AudioClip : Object {
		/// <summary>Stand-in only.</summary>
		public AudioClip(string name) {
			this.name = name;
		}
	}

	/// <summary>No sound device: it keeps its state and plays nothing.</summary>
	public class AudioSource : Component {
		public AudioClip clip { get; set; }
		public bool loop { get; set; }

		public void Play() {
		}

		public void PlayOneShot(AudioClip clip) {
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
		}
	}

	public class Collider : Component {
		public bool enabled { get; set; } = true;
	}

	public class Collider2D : Component {
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider2D : Collider2D {
	}

	public class ParticleEmitter : Component {
		public bool emit { get; set; }
	}

	public class Animator : Component {
	}

	public class Camera : Component {
		public static Camera main {
			get {
				var go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray { origin = position, direction = new Vector3(0f, 0f, 1f) };
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
		public Collider collider { get; internal set; }
	}

	public static class Physics {
		/// <summary>Hits the enabled 3D collider of the object being pressed, and nothing else.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			var c = Host.pressed == null || Host.pressed.destroyed ? null : Host.pressed.GetComponent<Collider>();
			hitInfo = new RaycastHit { collider = c != null && c.enabled ? c : null };
			return hitInfo.collider != null;
		}
	}

	public enum TextureFormat {
		RGB24 = 3
	}

	/// <summary>Pixels held by SkiaSharp. The stand-in screen draws nothing, so what ReadPixels reads
	/// is blank.</summary>
	public class Texture2D : Object {
		readonly SKBitmap pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) {
			pixels = new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Opaque);
		}

		public void ReadPixels(Rect source, int destX, int destY) {
			pixels.Erase(SKColors.Black);
		}

		public void Apply() {
		}

		public byte[] EncodeToPNG() {
			using (var image = SKImage.FromBitmap(pixels))
			using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
				return data.ToArray();
		}
	}
}
