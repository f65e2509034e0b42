// Stand-in for the Unity engine's built-in components (GUI, rendering, sound, physics): plain data that
// the scripts set and read, with no drawing or sound. The physics that moves them is in Engine.cs.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		// The rectangle centred on its position in viewport units, localScale x and y as its size.
		public bool HitTest(Vector3 screenPoint)
		{
			Vector3 p = transform.position, s = transform.localScale;
			float x = screenPoint.x / Screen.width, y = screenPoint.y / Screen.height;
			return System.Math.Abs(x - p.x) <= s.x / 2 && System.Math.Abs(y - p.y) <= s.y / 2;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;
		Vector2 mainTextureScale;

		public Material() { }

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }

		public void SetTextureScale(string propertyName, Vector2 scale) { mainTextureScale = scale; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component Clone()
		{
			var r = (Renderer)base.Clone();
			r.material = new Material(material);
			return r;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play() { Engine.Write("play " + (clip ? clip.name : "nothing") + " on " + name); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// Mass 1: the force acts for one fixed step.
		public void AddForce(Vector3 force) { velocity += force * Time.fixedStep; }
	}

	// A box of this size around the object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}
}
