/*
 * Stand-in for the Unity engine's built-in components and art (Animation, AnimationClip, Animator,
 * AudioSource, AudioClip, AudioListener, Light, Material, Renderer, MeshRenderer, SpriteRenderer,
 * TrailRenderer, TextMesh, Texture2D) and the immediate-mode GUI (GUI.Label, GUIStyle). Nothing is
 * drawn or heard; they keep the state the game sets and reads.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Clips are art and absent here: a clip is a name and a length.
	public class AnimationClip : Object
	{
		public float length = 1;
		public AnimationClip () { }
		public AnimationClip (string name, float length) { this.name = name; this.length = length; }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1, time, length;
		public int layer;
	}

	// The legacy Animation component: one clip plays at a time on each layer, for its length over its speed.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		List<AnimationState> playing = new List<AnimationState> ();
		public AnimationClip clip;

		public void AddClip (AnimationClip c, string newName)
		{
			states[newName] = new AnimationState { name = newName, length = c.length };
			if (clip == null) clip = c;
		}

		public AnimationState this[string name] { get { AnimationState s; return states.TryGetValue (name, out s) ? s : null; } }

		public bool Play () { return clip != null && Play (clip.name); }
		public bool Play (string name)
		{
			AnimationState s = this[name];
			if (s == null) { Debug.Log ("The animation state " + name + " could not be played because it couldn't be found!"); return false; }
			playing.RemoveAll (p => p.layer == s.layer);
			playing.Add (s);
			s.time = 0;
			return true;
		}
		public void CrossFade (string name, float fadeLength) { Play (name); }
		public bool isPlaying { get { return playing.Count > 0; } }
		/// <summary>The clip started last of those playing now, or null (stand-in only).</summary>
		public string Current { get { return playing.Count == 0 ? null : playing[playing.Count - 1].name; } }

		internal void Advance (float dt)
		{
			if (!enabled || !gameObject.activeInHierarchy) return;
			foreach (AnimationState p in playing) p.time += dt * p.speed;
			playing.RemoveAll (p => p.time >= p.length);
		}

		internal override void CloneFrom (Component src)
		{
			var a = (Animation)src;
			clip = a.clip;
			foreach (var s in a.states.Values) states[s.name] = new AnimationState { name = s.name, length = s.length, speed = s.speed, layer = s.layer };
		}
	}

	public class Animator : Behaviour { }

	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop;
		bool playing;
		float oneShotEnd;
		/// <summary>One-shots started so far (stand-in only).</summary>
		public int OneShots;
		public bool isPlaying { get { return playing || Time.time < oneShotEnd; } }
		public void Play () { playing = true; }
		public void Stop () { playing = false; oneShotEnd = 0; }
		public void PlayOneShot (AudioClip c) { PlayOneShot (c, 1); }
		public void PlayOneShot (AudioClip c, float volumeScale)
		{
			if (c == null) { Debug.Log ("PlayOneShot was called with a null AudioClip."); return; }
			OneShots++;
			oneShotEnd = System.Math.Max (oneShotEnd, Time.time + c.length);
		}
		public static void PlayClipAtPoint (AudioClip c, Vector3 position) { }
	}

	public class AudioListener : Behaviour { }

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
		public Bounds bounds { get { return new Bounds (transform.position, transform.localScale); } }
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class TrailRenderer : Renderer
	{
		public float time = 5;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D (int width, int height) { this.width = width; this.height = height; }

		// Reads the size from PNG data; anything else is refused.
		public bool LoadImage (byte[] data)
		{
			byte[] sig = { 137, 80, 78, 71, 13, 10, 26, 10 };
			if (data == null || data.Length < 24) return false;
			for (int i = 0; i < 8; i++) if (data[i] != sig[i]) return false;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public static class GUI
	{
		/// <summary>The last label drawn (stand-in only).</summary>
		public static string LastLabel;
		public static void Label (Rect position, string text) { LastLabel = text; }
		public static void Label (Rect position, string text, GUIStyle style) { LastLabel = text; }
	}
}
