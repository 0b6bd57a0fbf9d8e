// Stand-in for Unity's immediate-mode GUI, textures and audio: GUI, GUISkin, GUIStyle, Event,
// Texture, Texture2D, AudioClip, AudioSource and AudioListener. Nothing is drawn or played: each
// call is recorded. Not Unity.
namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		internal static Vector2? click;

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image.name, style);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			PlayerLoop.drawn.Add("button " + (style == null ? "" : style.name + " ") + Quote(text) + position);
			if (click == null || !position.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			PlayerLoop.drawn.Add("label " + Quote(text) + position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			PlayerLoop.drawn.Add("texture " + image.name + " " + position);
		}

		static string Quote(string text)
		{
			return text == "" ? "" : "\"" + text.Replace("\n", "\\n") + "\" ";
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class Event
	{
		public static Event current = new Event();
		public Vector2 mousePosition;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		/// <summary>
		/// Only sets the flag; Unity plays the clip, and there isPlaying is read-only.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>
		/// Only logs the clip's name and ignores volumeScale; Unity plays the clip once on this
		/// source.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			Debug.Log("PlayOneShot " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
