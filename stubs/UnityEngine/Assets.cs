// A plain stand-in for the Unity engine: the game's resources, loaded from files beside the built game.
using System;
using System.IO;

namespace UnityEngine {
	public class AudioClip : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	/// <summary>
	/// A movie plays for its length, or for good once loop is set; nothing is drawn.
	/// </summary>
	public class MovieTexture : Texture {
		public bool loop;
		internal double length;
		double startTime = -1;

		public void Play() {
			startTime = Host.time;
		}

		public bool isPlaying {
			get { return startTime >= 0 && (loop || Host.time - startTime < length); }
		}
	}

	public static class Resources {
		/// <summary>
		/// The file dataPath/Resources/name with any extension: a .wav gives an AudioClip, a .png a
		/// Texture2D, an .avi a MovieTexture; null where there is none.
		/// </summary>
		public static Object Load(string name) {
			string folder = Path.Combine(Application.dataPath, "Resources");
			string[] found = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*") : new string[0];
			if (found.Length == 0) {
				return null;
			}
			Object asset;
			switch (Path.GetExtension(found[0]).ToLowerInvariant()) {
			case ".wav":
				asset = new AudioClip();
				break;
			case ".png":
				asset = new Texture2D();
				break;
			case ".avi":
				asset = new MovieTexture { length = AviLength(File.ReadAllBytes(found[0])) };
				break;
			default:
				return null;
			}
			asset.name = name;
			return asset;
		}

		/// <summary>
		/// Seconds of an AVI file: microseconds per frame times frames, from its main header ("avih").
		/// </summary>
		static double AviLength(byte[] data) {
			for (int i = 0; i + 28 <= data.Length; i++) {
				if (data[i] == 'a' && data[i + 1] == 'v' && data[i + 2] == 'i' && data[i + 3] == 'h') {
					uint microSecPerFrame = BitConverter.ToUInt32(data, i + 8);
					uint totalFrames = BitConverter.ToUInt32(data, i + 24);
					return microSecPerFrame * (double)totalFrames / 1e6;
				}
			}
			return 0;
		}
	}
}
