/*
 * Start logs the name of every AudioClip that Resources.LoadAll finds. Two coroutines each wait
 * for Caching.ready, open an asset bundle, read a text asset from it, log its text and unload the
 * bundle. C_Start2 fetches the bundle file from StreamingAssets through WWW, while C_Start loads
 * the bundle bytes stored as a TextAsset in Resources. RegistyValue writes a string value into a
 * LocalMachine registry key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TestScript : MonoBehaviour
{
    public AudioSource m_AudioSource;

    void Awake()
    {

    }
    // Start is called before the first frame update
    void Start()
    {
        // The empty path makes LoadAll search the whole of Resources.
        AudioClip[] bundleAssets = Resources.LoadAll<AudioClip>("");
        for (int i = 0; i < bundleAssets.Length; i++)
            Debug.Log("BundleResManager > LoadAssetsFromResourceAll > bundleAsset : " + bundleAssets[i].name);
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator C_Start2()
    {
        yield return null;
        // Wait until Caching system initialized and file fully downloaded
        while (!Caching.ready)
            yield return null;

        string bundlePath = Application.streamingAssetsPath + "/VisualNovelJson/AssetBundle/visualnoveljson_kr_10";

        using (WWW www = new WWW(bundlePath))
        {
            yield return www;

            AssetBundle bundle = www.assetBundle;

            AssetBundleRequest Request = bundle.LoadAllAssetsAsync(typeof(TextAsset));

            while (!Request.isDone)
                yield return null;
            TextAsset ta = Request.asset as TextAsset;

            string tempDataString = ta.text;
            Debug.Log("tempDataString : " + tempDataString);

            // Unload(false) frees the bundle but keeps assets already loaded from it alive.
            bundle.Unload(false);
        }
    }

    IEnumerator C_Start()
    {
        yield return null;
        // Wait until Caching system initialized and file fully downloaded
        while (!Caching.ready)
            yield return null;

        string bundlePath = "VisualNovelJson/AssetBundle/visualnoveljson_kr_10";

        TextAsset textToBundle = (TextAsset)Resources.Load(bundlePath);
        byte[] txtBytes = textToBundle.bytes;

        AssetBundle assetBundle = AssetBundle.LoadFromMemory(txtBytes);
       
        yield return assetBundle;
        
        TextAsset ta = assetBundle.LoadAsset("vnSceneData_10.json", typeof(TextAsset)) as TextAsset;
        // The text is read before Unload(true) below, which also destroys assets loaded from the
        // bundle.
        string tempDataString = ta.text;
        Debug.Log("tempDataString : " + tempDataString);

        assetBundle.Unload(true);
    }

    public void RegistyValue()
    {
        string t = string.Empty;
        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(t, true);
        key.SetValue("Puzzle", "aaaaa");
        key.Close();
    }
}
