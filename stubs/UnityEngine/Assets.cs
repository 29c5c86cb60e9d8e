// Stand-in for the Unity engine (Unity 4 API): assets loaded from Resources, audio and the device's
// activity indicator. Nothing is played or shown: the stand-in keeps what was asked for the host to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Font : Object { }

	public class AudioClip : Object { }

	public static class Resources
	{
		// The Resources folder copied beside the program. As in Unity the path's case does not matter; the
		// asset is typed by its file's extension and named by the path asked for. Null when there is none.
		public static Object Load (string path)
		{
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			var file = Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories)
				.FirstOrDefault(f => string.Equals(Path.ChangeExtension(Path.GetRelativePath(folder, f), null), path, StringComparison.OrdinalIgnoreCase));
			var extension = Path.GetExtension(file);
			Object asset = extension == ".png" ? new Texture2D() : extension == ".wav" ? new AudioClip() : extension == ".ttf" ? (Object) new Font() : null;
			if (asset != null)
				asset.name = path;
			return asset;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying { get; private set; }
		// The clips played once, in order.
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play () { isPlaying = true; }
		public void PlayDelayed (float delay) { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip) { oneShots.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

	public static class Handheld
	{
		public static AndroidActivityIndicatorStyle activityIndicatorStyle = AndroidActivityIndicatorStyle.DontShow;
		public static bool activityIndicatorShown;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { activityIndicatorStyle = style; }
		public static void StartActivityIndicator () { activityIndicatorShown = true; }
		public static void StopActivityIndicator () { activityIndicatorShown = false; }
	}
}
