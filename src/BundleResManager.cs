/*
 * Loads every audio clip from Resources/AudioClips, and every texture and prefab from
 * Resources/Texture, into three name-keyed dictionaries. The lookup methods then only read those
 * dictionaries. Init must run before LoadResource, because the loading coroutine and the lookups
 * index the dictionaries it creates. LoadResource starts a coroutine that reports progress three
 * times; if a completion callback was given, it calls it with a success result two seconds after
 * loading. DestroyAllAssets releases the cached assets and nulls the dictionaries, so Init is
 * needed again before further loads or lookups.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Resources 폴더의 자원을 미리 로드하여 이름으로 제공하는 기능
/// </summary>
[AddComponentMenu("Project/Global/Managers/Resource/BundleResManager")]
public class BundleResManager : MonoBehaviour
{
    /// <summary>
    /// 자원 콜백 결과
    /// </summary>
    private class BundleResCompResult : ResCompResult
    {
        private bool _IsSuccess = false;
        /// <summary>
        /// Left at its empty default here; only IsSuccess is set before the result is handed to the
        /// completion callback.
        /// </summary>
        private string _Error = String.Empty;

        public bool IsSuccess { set { _IsSuccess = value; } get { return _IsSuccess; } }
        public string Error { set { _Error = value; } get { return _Error; } }
    }

    #region Variable

    /// <summary>
    /// Created in Init and passed to the completion callback on each load.
    /// </summary>
    private BundleResCompResult m_Result;
    private Action<ResCompResult> m_LoadCompletionCallBack;

    /// <summary>
    /// Each dictionary is keyed by asset name; when several loaded assets share a name, the first
    /// one found keeps the key.
    /// </summary>
    private Dictionary<string, AudioClip> m_AssetsDicAudioClip = null;
    private Dictionary<string, Texture2D> m_AssetsDicTexture = null;
    /// <summary>
    /// Holds the GameObject assets loaded from the same Texture folder as the textures; every
    /// Get...Atlas method reads from here.
    /// </summary>
    private Dictionary<string, GameObject> m_AssetsDicAtlas = null;
    #endregion

    /// <summary>
    /// 초기화
    /// </summary>
    public void Init()
    {
        m_Result = new BundleResCompResult();
        m_LoadCompletionCallBack = null;

        m_AssetsDicAudioClip = new Dictionary<string, AudioClip>();
        m_AssetsDicTexture = new Dictionary<string, Texture2D>();
        m_AssetsDicAtlas = new Dictionary<string, GameObject>();
    }
    #region Load

    /// <summary>
    /// 자원 로드
    /// </summary>
    public void LoadResource(Action<ResCompResult> loadCompletionCallBack, Action<float> _bundleProgresscAtion)
    {
        // Stored in the field as well as passed along, because the coroutine's completion step
        // reads the field, not its own parameter.
        m_LoadCompletionCallBack = loadCompletionCallBack;

        StartCoroutine(LoadAssetsFromResourceAll(m_LoadCompletionCallBack, _bundleProgresscAtion));
    }

    private IEnumerator LoadAssetsFromResourceAll(Action<ResCompResult> _loadCompletionCallBack, Action<float> _bundleProgresscAtion)
    {
        // Defers the blocking LoadAll calls to the next frame, so LoadResource returns before any
        // asset is loaded.
        yield return null;

        AudioClip[] audioAsset = Resources.LoadAll<AudioClip>("AudioClips");

        for (int i = 0; i < audioAsset.Length; i++)
        {
            // Repeated names are skipped rather than overwritten, so Add never throws on a
            // duplicate.
            if (m_AssetsDicAudioClip.ContainsKey(audioAsset[i].name) == false)
            {
                m_AssetsDicAudioClip.Add(audioAsset[i].name, audioAsset[i]);
            }
        }

        // Each of the three calls passes 1/3 rather than a running total, so a listener wanting
        // overall progress must add them up (1/3 + 1/3 + 1/3 = 1). The action is invoked without a
        // null check, so callers must pass one.
        _bundleProgresscAtion(1.0f / 3.0f);

        Texture2D[] textureAsset = Resources.LoadAll<Texture2D>("Texture");

        for (int i = 0; i < textureAsset.Length; i++)
        {
            if (m_AssetsDicTexture.ContainsKey(textureAsset[i].name) == false)
            {
                m_AssetsDicTexture.Add(textureAsset[i].name, textureAsset[i]);
            }
        }

        _bundleProgresscAtion(1.0f / 3.0f);

        // Same folder as the textures but filtered to GameObject assets, so prefabs stored beside
        // the textures land in the atlas dictionary.
        GameObject[] atlasAsset = Resources.LoadAll<GameObject>("Texture");

        for (int i = 0; i < atlasAsset.Length; i++)
        {
            if (m_AssetsDicAtlas.ContainsKey(atlasAsset[i].name) == false)
            {
                m_AssetsDicAtlas.Add(atlasAsset[i].name, atlasAsset[i]);
            }
        }

        _bundleProgresscAtion(1.0f / 3.0f);

        // With no completion callback the coroutine ends here, skipping both the two-second wait
        // and the result update.
        if (m_LoadCompletionCallBack != null)
        {
            yield return new WaitForSeconds(2.0f);

            m_Result.IsSuccess = true;
            m_LoadCompletionCallBack(m_Result);
        }
    }
    #endregion

    /// <summary>
    /// 자원 해제
    /// </summary>
    public void UnloadUnusedAssets()
    {
        // Frees assets nothing references any longer; the returned asynchronous operation is not
        // awaited.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Each dictionary is processed only when non-null, so calling this twice, or before Init, does
    /// nothing for the missing ones.
    /// </summary>
    public void DestroyAllAssets()
    {
        if (m_AssetsDicAudioClip != null)
        {
            foreach (AudioClip resObj in m_AssetsDicAudioClip.Values)
            {
                Resources.UnloadAsset(resObj);
                Destroy(resObj);
            }
            m_AssetsDicAudioClip.Clear();

            // After this the dictionary is null, so loads and lookups need Init to run again
            // first.
            m_AssetsDicAudioClip = null;
        }

        if (m_AssetsDicTexture != null)
        {
            foreach (Texture2D resObj in m_AssetsDicTexture.Values)
            {
                Resources.UnloadAsset(resObj);
                Destroy(resObj);
            }
            m_AssetsDicTexture.Clear();

            m_AssetsDicTexture = null;
        }

        if (m_AssetsDicAtlas != null)
        {
            // A prefab can't be unloaded on its own (UnloadAsset takes no GameObject);
            // UnloadUnusedAssets frees it once nothing holds it.
            foreach (GameObject resObj in m_AssetsDicAtlas.Values)
            {
                Destroy(resObj);
            }
            m_AssetsDicAtlas.Clear();

            m_AssetsDicAtlas = null;
        }
    }

    #region GetAssets
    /// <summary>
    /// Every getter ignores its path argument and selects only by name. All atlas getters share one
    /// dictionary, so equal names across categories return the same prefab.
    /// </summary>
    public AudioClip GetAudioClip(string path, string name)
    {
        return LoadAssetsAudioClip(name);
    }
    public GameObject GetHeroProfileAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }
    public GameObject GetArmUnitProfileAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }
    public GameObject GetTechProfileAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    public GameObject GetShopItemProfileAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    public GameObject GetQuestNBoardProfileAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    /// <summary>
    /// Texture getters return the cached Texture2D typed as Texture.
    /// </summary>
    public Texture GetVNBGTexture(string path, string name)
    {
        return LoadAssetsTexture(name);
    }
    public Texture GetVNEffectTexture(string path, string name)
    {
        return LoadAssetsTexture(name);
    }
    public Texture GetVNMapTexture(string path, string name)
    {
        return LoadAssetsTexture(name);
    }
    public Texture GetVNCharacterTexture(string path, string name)
    {
        return LoadAssetsTexture(name);
    }
    public Texture GetInGameBGTexture(string path, string name)
    {
        return LoadAssetsTexture(name);
    }

    public GameObject GetHeroSkillIconAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    public GameObject GetGuildMarkAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    public GameObject GetGuildBuildingProfileAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    public GameObject GetEventProfileAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    public GameObject GetItemProfileAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    public GameObject GetUserSymbolAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    public GameObject GetFeedbackProfileAtlas(string path, string name)
    {
        return LoadAssetsAtlas(name);
    }

    #endregion

    private AudioClip LoadAssetsAudioClip(string _name)
    {
        // Null or empty names log a warning and return null before the dictionary is touched. A
        // non-empty name not in the dictionary returns null with no warning, unlike the texture
        // and atlas lookups.
        if (string.IsNullOrEmpty(_name))
        {
            GL.Inst.DebugLogWarning("BundleResManager::LoadBundleTexture(/" + _name + "): has not found.");
            return null;
        }

        AudioClip resObj = null;
        if (m_AssetsDicAudioClip.ContainsKey(_name))
        {
            resObj = m_AssetsDicAudioClip[_name];
        }

        return resObj;
    }

    private Texture LoadAssetsTexture(string _name)
    {
        if (String.IsNullOrEmpty(_name))
        {
            GL.Inst.DebugLogWarning("BundleResManager::LoadBundleTexture(/" + _name + "): has not found.");
            return null;
        }

        Texture resObj = null;
        if (m_AssetsDicTexture.ContainsKey(_name))
        {
            resObj = m_AssetsDicTexture[_name];
        }
        else
        {
            // A missing name equal to "0" returns null without logging; any other missing name
            // logs a warning.
            if(_name.Equals("0") == false)
                Debug.LogWarning("DEV_LogWarning_  Not Load Assets.  BundleResManager > LoadAssetsTexture > _name : " + _name);
        }

        return resObj;
    }

    private GameObject LoadAssetsAtlas(string _name)
    {
        if (String.IsNullOrEmpty(_name))
        {
            GL.Inst.DebugLogWarning("BundleResManager::LoadBundleTexture(/" + _name + "): has not found.");
            return null;
        }

        GameObject resObj = null;

        if (m_AssetsDicAtlas.ContainsKey(_name))
        {
            resObj = m_AssetsDicAtlas[_name];
        }
        else
        {
            // Every missing name logs here, with no exception for "0" as in the texture lookup.
            Debug.LogWarning("DEV_LogWarning_  Not Load Assets.  BundleResManager > LoadAssetsAtlas > _name : " + _name);
        }

        return resObj;
    }
}
