/*
 * A lazily created singleton that supplies textures for image URLs, keyed by Utils.Md5Sum of the
 * URL. GetImage tries the in-memory dictionary, then an encrypted file read through DM, then a web
 * download. Callers that ask for the same URL while a download is pending are merged into one
 * delegate, so only one request goes out. ProcessImage stores a successful download on disk and in
 * memory, then calls every merged callback and drops the pending entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ValraBex;

public class ImageCacheManager 
{
	private static ImageCacheManager m_Instance = null;
	private Dictionary<string, Texture2D> m_ImageCacheDict = new Dictionary<string, Texture2D>();
	private Dictionary<string, Action<string, Texture2D>> m_CallBackImageResultDict = new Dictionary<string, Action<string, Texture2D>>();


	public static ImageCacheManager Inst
	{
		get
		{
			if (m_Instance == null)
			{
				m_Instance = new ImageCacheManager();
			}

			return m_Instance;
		}
	}

	public void GetImage(Action<string, Texture2D> callBack, string imageURL)
	{
		if (callBack == null)
		{
			GL.Inst.DebugLogWarning("ImageCacheManager::GetImage callBack is NULL!!!");
			return;
		}

		// Null or empty URLs answer at once with a null texture.
		if (string.IsNullOrEmpty(imageURL))
		{
			callBack(imageURL, null);
			return;
		}

		string imageID = Utils.Md5Sum(imageURL);
		if (m_ImageCacheDict.ContainsKey(imageID))
		{
			Texture2D img = m_ImageCacheDict[imageID];
			// A null entry in the dictionary falls through to the disk and download paths.
			if (img != null)
			{
				callBack(imageURL, img);
				return;
			}
		}

		Texture2D textureImage = DM.Inst.ReadImageEncryptionFile(imageID);
		if (textureImage != null)
		{
			m_ImageCacheDict[imageID] = textureImage;
			callBack(imageURL, textureImage);
			return;
		}

		// Callbacks run synchronously on a memory or disk hit, but only later on a download.
		if (m_CallBackImageResultDict.ContainsKey(imageID))
		{
			m_CallBackImageResultDict[imageID] += callBack;
		}
		else
		{
			m_CallBackImageResultDict[imageID] = callBack;
			WebRequest.Instance.GetWebImage(ProcessImage, imageURL);
		}
	}

	private void ProcessImage(string imageURL, Texture2D textureImage)
	{
		string imageID = Utils.Md5Sum(imageURL);
		if (m_CallBackImageResultDict.ContainsKey(imageID))
		{
			// A failed download caches nothing and passes null to the callbacks, so the next
			// GetImage for that URL tries again.
			if (textureImage != null)
			{
				DM.Inst.SaveImageEncryptionFile(imageID, textureImage);
				m_ImageCacheDict[imageID] = textureImage;
			}

			m_CallBackImageResultDict[imageID](imageURL, textureImage);
			m_CallBackImageResultDict.Remove(imageID);
		}
	}
}
