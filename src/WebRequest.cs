/*
 * Downloads images from URLs through one persistent component. Instance finds an existing
 * WebRequest, or creates one on a new object named ServerAPI, and marks it to survive scene loads.
 * GetWebImage checks its arguments and runs a coroutine that calls back with the URL and the
 * texture, or with null on failure.
 */
using UnityEngine;
using System.Collections;
using System;

public class WebRequest : MonoBehaviour
{

    private static WebRequest m_Instance;

    public static WebRequest Instance
    {
        get
        {
            // The lookup and the DontDestroyOnLoad call happen only while the cached reference is
            // missing or destroyed.
            if (!m_Instance)
            {
                m_Instance = FindObjectOfType(typeof(WebRequest)) as WebRequest;
                if (!m_Instance)
                {
                    GameObject NetworkManager = new GameObject();
                    NetworkManager.name = "ServerAPI";
                    m_Instance = NetworkManager.AddComponent(typeof(WebRequest)) as WebRequest;
                }
                DontDestroyOnLoad(m_Instance);
            }
            return m_Instance;
        }
    }

    IEnumerator GetWebImageData(Action<string, Texture2D> callBack, string imageURL)
    {
        WWW www = new WWW(imageURL);
        // 더 받을건 받자
        yield return www;


        // 몬나게 체크하자
        if (string.IsNullOrEmpty(www.error))
        {
            callBack(imageURL, www.texture);
        }
        else
        {
            callBack(imageURL, null);
        }

        // www는 텍스처만 쓰고 죽는거야
        www.Dispose();
    }

    public void GetWebImage(Action<string, Texture2D> callBack, string imageURL)
    {
        // A null callback only logs a warning. An empty URL calls back at once, synchronously,
        // with a null texture.
        if (null == callBack)
        {
            GL.Inst.DebugLogWarning("ImageCacheManager::GetWebImage callBack is NULL!!!");
            return;
        }

        if (string.IsNullOrEmpty(imageURL))
        {
            callBack(imageURL, null);
            return;
        }

        StartCoroutine(GetWebImageData(callBack, imageURL));
    }
}
