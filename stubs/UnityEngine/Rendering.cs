// Stand-in for Unity 4.6's UnityEngine (not Unity's code): camera projection, renderers and materials, GUI elements, text, animation, particles, audio (placeholders that keep what is set).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float aspect => (float)Screen.width / Screen.height;

		public static Camera main
		{
			get
			{
				foreach (Component c in UnityHost.Components)
				{
					if (c is Camera cam && cam.Usable() && cam.owner.tag == "MainCamera")
					{
						return cam;
					}
				}
				return null;
			}
		}

		public static Camera[] allCameras
		{
			get
			{
				List<Camera> list = new List<Camera>();
				foreach (Component c in UnityHost.Components)
				{
					if (c is Camera cam && cam.Usable())
					{
						list.Add(cam);
					}
				}
				return list.ToArray();
			}
		}

		bool Usable()
		{
			return !destroyed && enabled && owner.inScene && owner.activeInHierarchy;
		}

		Vector2 HalfExtent(float z)
		{
			float hy = orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
			return new Vector2(hy * aspect, hy);
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			Vector2 e = HalfExtent(l.z);
			return new Vector3(0.5f + l.x / e.x * 0.5f, 0.5f + l.y / e.y * 0.5f, l.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector2 e = HalfExtent(v.z);
			Vector3 l = new Vector3((v.x - 0.5f) * 2f * e.x, (v.y - 0.5f) * 2f * e.y, v.z);
			return transform.position + transform.rotation * l;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 v = new Vector3(position.x / Screen.width, position.y / Screen.height, 1f);
			if (orthographic)
			{
				Vector3 o = ViewportToWorldPoint(new Vector3(v.x, v.y, 0f));
				return new Ray(o, transform.forward);
			}
			return new Ray(transform.position, ViewportToWorldPoint(v) - transform.position);
		}
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();

		public Shader()
		{
		}

		/// <summary>
		/// Any name yields a shader, created once and reused for that name. Unity's Shader.Find
		/// returns null for a name it cannot find.
		/// </summary>
		public static Shader Find(string name)
		{
			Shader s;
			if (!found.TryGetValue(name, out s))
			{
				s = new Shader();
				s.name = name;
				found[name] = s;
			}
			return s;
		}
	}

	public class Material : Object
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			CopyTables(source);
		}

		void CopyTables(Material source)
		{
			colors = new Dictionary<string, Color>(source.colors);
			floats = new Dictionary<string, float>(source.floats);
			textures = new Dictionary<string, Texture>(source.textures);
			offsets = new Dictionary<string, Vector2>(source.offsets);
		}

		internal override void AfterAssetClone()
		{
			CopyTables(this);
		}

		public Shader shader { get; set; }
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }

		public void SetColor(string propertyName, Color value) => colors[propertyName] = value;
		public void SetFloat(string propertyName, float value) => floats[propertyName] = value;
		public void SetTexture(string propertyName, Texture value) => textures[propertyName] = value;
		public Texture GetTexture(string propertyName) => textures.TryGetValue(propertyName, out Texture t) ? t : null;
		public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
	}

	public class Renderer : Component
	{
		Material[] slots = new Material[1];
		[NonSerialized] HashSet<Material> own = new HashSet<Material>();

		public bool enabled { get; set; } = true;

		Material Instance(int i)
		{
			if (slots[i] == null || !own.Contains(slots[i]))
			{
				Material m = slots[i] == null ? new Material(Shader.Find("Diffuse")) : new Material(slots[i]);
				m.name = (slots[i] == null ? "Default-Diffuse" : slots[i].name) + " (Instance)";
				slots[i] = m;
				own.Add(m);
			}
			return slots[i];
		}

		public Material sharedMaterial
		{
			get => slots.Length > 0 ? slots[0] : null;
			set
			{
				if (slots.Length == 0)
				{
					slots = new Material[1];
				}
				slots[0] = value;
			}
		}

		public Material material
		{
			get
			{
				if (slots.Length == 0)
				{
					slots = new Material[1];
				}
				return Instance(0);
			}
			set
			{
				sharedMaterial = value;
				own.Add(value);
			}
		}

		public Material[] materials
		{
			get
			{
				for (int i = 0; i < slots.Length; i++)
				{
					Instance(i);
				}
				return (Material[])slots.Clone();
			}
			set
			{
				slots = (Material[])value.Clone();
				foreach (Material m in slots)
				{
					own.Add(m);
				}
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		Vector3[] points = new Vector3[0];

		public float startWidth { get; private set; } = 1f;
		public float endWidth { get; private set; } = 1f;
		public Color startColor { get; private set; } = Color.white;
		public Color endColor { get; private set; } = Color.white;

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}

		public void SetColors(Color start, Color end)
		{
			startColor = start;
			endColor = end;
		}

		public void SetVertexCount(int count)
		{
			Array.Resize(ref points, Math.Max(0, count));
		}

		public void SetPosition(int index, Vector3 position)
		{
			if (index >= 0 && index < points.Length)
			{
				points[index] = position;
			}
		}
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screenPosition)
		{
			if (!enabled || destroyed || !owner.inScene || !owner.activeInHierarchy)
			{
				return false;
			}
			Rect r = GetScreenRect();
			return screenPosition.x >= r.xMin && screenPosition.x <= r.xMax && screenPosition.y >= r.yMin && screenPosition.y <= r.yMax;
		}

		public virtual Rect GetScreenRect()
		{
			return new Rect();
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }

		public override Rect GetScreenRect()
		{
			float w = Screen.width, h = Screen.height;
			Vector3 p = transform.position, s = transform.localScale;
			Rect i = pixelInset;
			return new Rect(p.x * w - s.x * w / 2f + i.x, p.y * h - s.y * h / 2f + i.y, s.x * w + i.width, s.y * h + i.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
		public Vector2 pixelOffset { get; set; }

		/// <summary>
		/// Width is estimated from the character count rather than measured from a font as in
		/// Unity. For example, "Play" at the default 16 gives 4 * 16 * 0.6 = 38.4 pixels, so
		/// HitTest on text is approximate.
		/// </summary>
		public override Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			float size = fontSize == 0 ? 16f : fontSize;
			return new Rect(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y, (text == null ? 0 : text.Length) * size * 0.6f, size);
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		/// <summary>
		/// Draws nothing in this stub. Unity draws the texture into the rectangle during OnGUI.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			Vector3 p = new Vector3(pivotPoint.x, pivotPoint.y, 0f);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.identity, Vector3.one) * Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0f, 0f, angle), Vector3.one)
				* Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public string name { get; set; }
		public float speed { get; set; } = 1f;
	}

	public class Animation : Behaviour
	{
		[NonSerialized] Dictionary<string, AnimationState> states;

		public AnimationClip clip { get; set; }

		/// <summary>
		/// Any name gives a state, made on first use and kept. Unity returns null for a name that
		/// has no clip on the component.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				if (states == null)
				{
					states = new Dictionary<string, AnimationState>();
				}
				AnimationState s;
				if (!states.TryGetValue(name, out s))
				{
					s = new AnimationState { name = name };
					states[name] = s;
				}
				return s;
			}
		}
	}

	public class ParticleSystem : Component
	{
		double startTime;

		public float duration { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool isPlaying { get; private set; }

		internal override void EngineActivated()
		{
			if (playOnAwake)
			{
				Play();
			}
		}

		public void Play()
		{
			isPlaying = true;
			startTime = Time.now;
		}

		/// <summary>
		/// Ignores withChildren and particle lifetimes. A non-looping system counts as alive for
		/// duration seconds after Play, whereas Unity also waits for emitted particles to die, and
		/// isPlaying never turns false here.
		/// </summary>
		public bool IsAlive(bool withChildren)
		{
			return (loop && isPlaying) || Time.now - startTime < duration;
		}
	}

	public class AudioClip : Object
	{
		public int samples { get; set; }
		public int channels { get; set; } = 1;
		public int frequency { get; set; } = 44100;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
		{
			AudioClip c = new AudioClip();
			c.name = name;
			c.samples = lengthSamples;
			c.channels = channels;
			c.frequency = frequency;
			return c;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; }
		public bool isPlaying { get; private set; }

		internal override void EngineActivated()
		{
			if (playOnAwake)
			{
				Play();
			}
		}

		static string ClipName(AudioClip c)
		{
			return c == null ? "(none)" : c.name;
		}

		/// <summary>
		/// No sound is made; only a line is appended to UnityHost.Log. isPlaying stays true until
		/// Stop even after the clip would have ended, unlike Unity.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
			UnityHost.WriteLog("play: " + ClipName(clip));
		}

		public void Stop()
		{
			if (isPlaying)
			{
				UnityHost.WriteLog("stop: " + ClipName(clip));
			}
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			UnityHost.WriteLog("sound: " + ClipName(clip));
		}
	}
}
