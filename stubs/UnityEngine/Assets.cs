// Stand-in for the game engine (not the engine): assets, Resources (with views), asset bundles and WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;
		internal TextAsset(string text) : this(Encoding.UTF8.GetBytes(text)) { }
		internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
		public string text { get { return Encoding.UTF8.GetString(m_Bytes).TrimStart('\uFEFF'); } }
		public byte[] bytes { get { return m_Bytes; } }
	}

	// Art is blank: only the name (and a size when made with one).
	public class Texture : Object
	{
		public int width, height;
	}

	// Keeps the image file it was loaded from (no pixels): a PNG's size is read from its header.
	public class Texture2D : Texture
	{
		static readonly byte[] s_Png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 };
		byte[] m_File;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		// PNG or JPEG data; anything else is refused (false), as the engine does.
		public bool LoadImage(byte[] data)
		{
			bool png = data != null && data.Length >= 24 && data.AsSpan(0, 8).SequenceEqual(s_Png);
			bool jpeg = data != null && data.Length >= 3 && data[0] == 0xFF && data[1] == 0xD8 && data[2] == 0xFF;
			if (!png && !jpeg) return false;
			m_File = (byte[])data.Clone();
			if (png) { width = BigEndian(data, 16); height = BigEndian(data, 20); }
			return true;
		}

		// The image file it was loaded from (kept as it came: no re-encoding without pixels); otherwise a
		// PNG header of its size (signature and IHDR, no pixels).
		public byte[] EncodeToPNG()
		{
			if (m_File != null) return (byte[])m_File.Clone();
			var png = new byte[33];
			s_Png.CopyTo(png, 0);
			png[11] = 13;
			Encoding.ASCII.GetBytes("IHDR").CopyTo(png, 12);
			for (int i = 0; i < 4; i++) { png[16 + i] = (byte)(width >> (24 - 8 * i)); png[20 + i] = (byte)(height >> (24 - 8 * i)); }
			png[24] = 8;
			png[25] = 6;
			return png;
		}

		static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public enum AudioType { WAV }

	public class Font : Object
	{
	}

	public class Material : Object
	{
		public int renderQueue;
		public Material(Material source) { name = source.name; renderQueue = source.renderQueue; }
	}

	// Assets under Player.ResourcesRoot; a path has no extension, the file found decides the asset.
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
		static readonly EnumerationOptions s_AnyCase = new EnumerationOptions { MatchCasing = MatchCasing.CaseInsensitive, RecurseSubdirectories = false };
		static readonly string[] s_TextExt = { ".txt", ".json", ".xml", ".csv", ".bytes" };

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			string dir = Dir(Path.GetDirectoryName(path));
			if (dir != null)
				foreach (var f in Directory.GetFiles(dir, Path.GetFileName(path) + ".*", s_AnyCase).OrderBy(f => f, StringComparer.Ordinal))
					if (string.Equals(Path.GetFileNameWithoutExtension(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase) && Asset(f, type) is Object a) return a;
			return null;
		}

		// Every asset of the type below the folder ("" is the whole root).
		public static T[] LoadAll<T>(string path) where T : Object
		{
			string dir = Dir(path);
			if (dir == null) return new T[0];
			return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)
				.Select(f => Asset(f, typeof(T)) as T).Where(a => a != null).ToArray();
		}

		public static void UnloadAsset(Object assetToUnload) { }
		public static void UnloadUnusedAssets() { }

		// The folder, matched without regard to case as the engine does.
		static string Dir(string rel)
		{
			string dir = Player.ResourcesRoot;
			foreach (var seg in (rel ?? "").Split('/', '\\').Where(s => s.Length > 0))
			{
				if (!Directory.Exists(dir)) return null;
				dir = Directory.GetDirectories(dir, seg, s_AnyCase).FirstOrDefault();
				if (dir == null) return null;
			}
			return Directory.Exists(dir) ? dir : null;
		}

		static Object Asset(string file, Type type)
		{
			string ext = Path.GetExtension(file).ToLowerInvariant();
			bool sprite = type == typeof(Sprite);
			string key = file + (sprite ? "|sprite" : "");
			if (!s_Cache.TryGetValue(key, out var a))
			{
				string name = Path.GetFileNameWithoutExtension(file);
				if (ext == ".prefab") a = View.Load(file);
				else if (s_TextExt.Contains(ext)) a = new TextAsset(File.ReadAllBytes(file));
				else if (ext == ".png") a = sprite ? new Sprite() : (Object)new Texture2D(0, 0);
				else if (ext == ".wav" || ext == ".ogg") a = new AudioClip();
				else if (ext == ".ttf") a = new Font();
				else return null;
				a.name = name;
				s_Cache[key] = a;
			}
			if (a is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
			return type.IsInstanceOfType(a) ? a : null;
		}
	}

	// The stand-in's bundle is plain text: a line "=== <asset name>" opens each asset, its text follows.
	public class AssetBundle : Object
	{
		readonly List<TextAsset> m_Assets = new List<TextAsset>();

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			var b = new AssetBundle();
			string name = null;
			var text = new StringBuilder();
			// a closing "=== " ends the last asset
			foreach (var line in Encoding.UTF8.GetString(binary).TrimStart('\uFEFF').Split('\n').Append("=== "))
			{
				if (!line.StartsWith("=== ")) { text.Append(line.TrimEnd('\r')).Append('\n'); continue; }
				if (name != null) b.m_Assets.Add(new TextAsset(text.ToString().TrimEnd('\n')) { name = name });
				name = line.Substring(4).Trim();
				text.Clear();
			}
			return b.m_Assets.Count == 0 ? null : b;
		}

		// By name, with or without extension, in any case.
		public Object LoadAsset(string name, Type type)
		{
			return m_Assets.FirstOrDefault(a => type.IsInstanceOfType(a) && (string.Equals(a.name, name, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(Path.GetFileNameWithoutExtension(a.name), Path.GetFileNameWithoutExtension(name), StringComparison.OrdinalIgnoreCase)));
		}

		public AssetBundleRequest LoadAllAssetsAsync(Type type)
		{
			return new AssetBundleRequest { asset = m_Assets.FirstOrDefault(type.IsInstanceOfType) };
		}

		public void Unload(bool unloadAllLoadedObjects) { m_Dead = true; }
	}

	// Done at once.
	public class AssetBundleRequest
	{
		public bool isDone { get { return true; } }
		public Object asset { get; internal set; }
	}

	public static class Caching
	{
		public static bool ready { get { return true; } }
	}

	public class WWWForm
	{
		readonly List<string> m_Fields = new List<string>();
		public void AddField(string fieldName, string value) { m_Fields.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value)); }
		internal byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", m_Fields)); } }
	}

	// GET, or POST with a form, over HTTP; file:// and plain paths read from disk. Done when isDone.
	public class WWW : IDisposable
	{
		static readonly HttpClient s_Http = new HttpClient();
		readonly Task<(byte[] bytes, string error)> m_Task;
		readonly string m_Url;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form) { m_Url = url; m_Task = Fetch(url, form); }

		static async Task<(byte[], string)> Fetch(string url, WWWForm form)
		{
			try
			{
				if (!url.StartsWith("http://") && !url.StartsWith("https://"))
					return (File.ReadAllBytes(url.StartsWith("file:") ? new Uri(url).LocalPath : url), null);
				var content = form == null ? null : new ByteArrayContent(form.data);
				content?.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
				using (var r = form == null ? await s_Http.GetAsync(url) : await s_Http.PostAsync(url, content))
					return (await r.Content.ReadAsByteArrayAsync(), r.IsSuccessStatusCode ? null : (int)r.StatusCode + " " + r.ReasonPhrase);
			}
			catch (Exception e) { return (new byte[0], e.Message); }
		}

		public bool isDone { get { return m_Task.IsCompleted; } }
		public string error { get { return isDone ? m_Task.Result.error : null; } }
		public byte[] bytes { get { return isDone ? m_Task.Result.bytes : new byte[0]; } }
		// A new texture each time, from the bytes when they are an image (else left blank, as the engine's
		// texture for data that is no image).
		public Texture2D texture
		{
			get
			{
				var t = new Texture2D(2, 2) { name = Path.GetFileNameWithoutExtension(m_Url) };
				t.LoadImage(bytes);
				return t;
			}
		}
		public AssetBundle assetBundle { get { return AssetBundle.LoadFromMemory(bytes); } }
		public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType) { return new AudioClip { name = Path.GetFileNameWithoutExtension(m_Url) }; }
		public void Dispose() { }
	}
}
