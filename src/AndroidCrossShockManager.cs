/*
 * Reports an app launch and fetches a list of cross-promotion ads from a web server over HTTP POST
 * on Android. Init must run first: it clears the state and reads the device's Android ID, which is
 * added with the application key to every request. GameStart and GetAdList each store the caller's
 * callback and start a coroutine that posts the form. The raw reply goes to a private handler that
 * splits it on '|' and '&', updates the state, then calls and clears the stored callback.
 * GetAdList only contacts the server after a successful GameStart; otherwise it returns an empty
 * list at once.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Crossショックマネージャ（Android版）
/// </summary>
[AddComponentMenu("Project/Global/Managers/CrossShock/AndroidCrossShockManager")]
public class AndroidCrossShockManager : MonoBehaviour, ICrossShockManager
{
    /// <summary>クロスショック申請キー</summary>
    private const string APPLICATION_KEY = "YOUR_CROSSSHOCK_APP_KEY";

    /// <summary>アイコンURL</summary>
    private const string URL_ICON = "http://crossshock.com/Icon";

    /// <summary>クロスショックサーバークライアントURL</summary>
    private const string URL_CLIENT = "http://crossshock.com:9696/Client/";

    /// <summary>アプリ起動ログ送信ページ名</summary>
    private const string PAGE_GAMESTART = "GameStart.aspx";

    /// <summary>広告一覧データ取得ページ名</summary>
    private const string PAGE_GETLIST = "GetList.aspx";

    /// <summary>クリックログ送信ページ名</summary>
    private const string PAGE_CLICK = "Click.aspx";

    /// <summary>リワードログ取得ページ名</summary>
    private const string PAGE_REWARD = "RewardCheck.aspx";

    /// <summary>データ区切り文字（第一）</summary>
    private const char DELIMITER_MAIN = '|';

    /// <summary>データ区切り文字（第二）</summary>
    private const char DELIMITER_SUB = '&';

    /// <summary>成功レスポンス</summary>
    private const string RESCODE_SUCCESS = "1";

    /// <summary>失敗レスポンス</summary>
    private const string RESCODE_FAIL = "0";

    /// <summary>アンドロイドキー</summary>
    private string m_AndroidKey;

    /// <summary>API関数を行使するためのキー</summary>
    private string m_AppKey;

    /// <summary>起動時のコールバック</summary>
    private Action m_GameStartCallBack;

    /// <summary>広告リスト取得時のコールバック</summary>
    private Action<List<CrossShockAdItem>> m_GetAdListCallBack;

    /// <summary>起動判定：trueで成功している</summary>
    private bool m_IsGameStartSucceeded;


    void OnApplicationPause(bool pause)
    {
    }


    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        // Both keys are emptied before InitKeys fills them again, so Init can be called more than
        // once.
        m_AndroidKey = string.Empty;
        m_AppKey = string.Empty;
        // Cleared here so GetAdList answers with an empty list until a later GameStart succeeds.
        m_IsGameStartSucceeded = false;

        // Dropping the stored callbacks means a request still in flight when Init runs again finds
        // no callback when it finishes, and calls none.
        m_GameStartCallBack = null;
        m_GetAdListCallBack = null;

        InitKeys();
    }


    /// <summary>
    /// アプリ起動時ログ
    /// </summary>
    /// <param name="callBack">完了通知（Callback）</param>
    public void GameStart(Action callBack)
    {
        // A non-null stored callback marks a launch report still in flight; a second call is only
        // logged, and its callback is never called.
        if (m_GameStartCallBack != null)
        {
            GL.Inst.DebugLogWarning("AndroidCrossShockManager::GameStart(): The task is already in progress.");
            return;
        }

        // Reset before sending, so a GetAdList made while this report is pending gets the
        // empty-list answer.
        m_IsGameStartSucceeded = false;

        m_GameStartCallBack = callBack;

        // POSTデータ生成
        WWWForm postData = new WWWForm();

        // 送信
        StartCoroutine(StartWebRequest(URL_CLIENT + PAGE_GAMESTART, postData, GameStartCallBack));
    }


    /// <summary>
    /// 広告一覧読み込み
    /// </summary>
    /// <param name="callBack">
    /// 完了通知（Callback）
    /// </param>
    public void GetAdList(Action<List<CrossShockAdItem>> callBack)
    {
        if (m_GetAdListCallBack != null)
        {
            GL.Inst.DebugLogWarning("AndroidCrossShockManager::GetAdList(): The task is already in progress.");
            return;
        }

        // Without a successful launch report, the callback runs at once with an empty list, and
        // nothing is sent or stored.
        if (m_IsGameStartSucceeded == false)
        {
            callBack(new List<CrossShockAdItem>());
            return;
        }

        m_GetAdListCallBack = callBack;

        // POSTデータ生成
        WWWForm postData = new WWWForm();

        // 送信
        StartCoroutine(StartWebRequest(URL_CLIENT + PAGE_GETLIST, postData, GetAdListCallBack));
    }


    /// <summary>
    /// キー情報初期化（JAVA）
    /// <remarks>
    /// Androidの実装はJAVAで行われるので、JavaClassのキーの取得を行なっています
    /// </remarks>
    /// </summary>
    private void InitKeys()
    {
        // Goes through JNI: takes the current activity from Unity's player class, gets its content
        // resolver, and reads the Settings.Secure android_id string as the per-device user key.
        AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject _contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
        AndroidJavaClass _systemSecurity = new AndroidJavaClass("android.provider.Settings$Secure");
        m_AndroidKey = _systemSecurity.CallStatic<string>("getString", _contentResolver, "android_id");
        m_AppKey = APPLICATION_KEY;
    }


    /// <summary>
    /// 起動報告のコールバック
    /// </summary>
    /// <param name="responseData">WEBサーバーよりの返答</param>
    private void GameStartCallBack(byte[] responseData)
    {
        GL.Inst.DebugLog("AndroidCrossShockManager::GameStartCallBack()");

        // A null array means the request failed. The first '|' field is the result code, so a
        // reply starting "1|" counts as success.
        string[] resRoot = MakeResultData(responseData);
        if (resRoot != null && resRoot[0].Equals(RESCODE_SUCCESS))
        {
            m_IsGameStartSucceeded = true;
        }
        else
        {
            m_IsGameStartSucceeded = false;
            // A failure reply with exactly three fields is logged with the second field in
            // brackets and the third after it; any other failure shape is silent.
            if (resRoot != null && resRoot.Length == 3)
            {
                GL.Inst.DebugLogWarning("AndroidCrossShockManager::GameStartCallBack(): [" + resRoot[1] + "]: " + resRoot[2]);
            }
        }

        // The stored callback runs whether the launch succeeded or not, then is cleared so
        // GameStart can be called again.
        if (m_GameStartCallBack != null)
        {
            m_GameStartCallBack();
            m_GameStartCallBack = null;
        }
    }


    /// <summary>
    /// 広告リスト取得のコールバック
    /// </summary>
    /// <param name="responseData">WEBサーバーよりの返答</param>
    private void GetAdListCallBack(byte[] responseData)
    {
        GL.Inst.DebugLog("AndroidCrossShockManager::GetAdListCallBack()");

        string[] resRoot = MakeResultData(responseData);

        List<CrossShockAdItem> adItemList = new List<CrossShockAdItem>();
        if (resRoot != null && resRoot[0].Equals(RESCODE_SUCCESS))
        {
            string[] resLines = null;
            CrossShockAdItem adItem = null;

            // Each '|' field after the code is one ad, trimmed and split on '&'. Fields with fewer
            // than four parts are skipped, parts past the fourth are ignored, and IconTexture is
            // left unset. Example: "1|A&k1&a.png&Text|B&k2" yields one item A with key k1, icon
            // name a.png and description Text; B is dropped.
            for (int i = 1; i < resRoot.Length; i++)
            {
                resLines = resRoot[i].Trim().Split(DELIMITER_SUB);
                if (resLines.Length < 4)
                {
                    continue;
                }

                adItem = new CrossShockAdItem();
                adItem.AppName = resLines[0];
                adItem.AppKey = resLines[1];
                adItem.IconName = resLines[2];
                adItem.Description = resLines[3];
                adItemList.Add(adItem);
            }
        }
        else if (resRoot != null && resRoot.Length == 3)
        {
            // A failure reply with three fields is logged as in GameStartCallBack, and adItemList
            // stays empty.
            GL.Inst.DebugLogWarning("AndroidCrossShockManager::GetAdListCallBack(): [" + resRoot[1] + "]: " + resRoot[2]);
        }

        // The list is empty on any failure; the callback is cleared afterwards so GetAdList can
        // run again.
        if (m_GetAdListCallBack != null)
        {
            m_GetAdListCallBack(adItemList);
            m_GetAdListCallBack = null;
        }
    }


    /// <summary>
    /// WEB送信時に必ず知らせて欲しい情報をPOSTデータに追加する
    /// </summary>
    /// <param name="form">POSTデータ</param>
    private void AddBaseParameter(WWWForm form)
    {
        // Values come from the fields that Init fills, so requests made before Init carry unset
        // keys.
        form.AddField("UserKey", m_AndroidKey);
        form.AddField("AppKey", m_AppKey);
    }


    /// <summary>
    /// WEBサーバーからの返答を配列へ格納する
    /// </summary>
    /// <returns>文字列配列</returns>
    private string[] MakeResultData(byte[] responseData)
    {
        // Decodes the body as UTF-8, trims surrounding whitespace and splits on '|'. A null body
        // from a failed request gives null, which both handlers treat as failure.
        return (responseData != null)
                ? System.Text.Encoding.UTF8.GetString(responseData).Trim().Split(DELIMITER_MAIN)
                : null;
    }


    /// <summary>
    /// WEBアクセスを開始する
    /// </summary>
    /// <param name="url">URL</param>
    /// <param name="form">POSTデータ</param>
    /// <param name="callback">WEBアクセス完了時のコールバック</param>
    private IEnumerator StartWebRequest(string url, WWWForm form, Action<byte[]> callback)
    {
        // Added here rather than by the callers, so every POST form gets the base parameters.
        AddBaseParameter(form);

        WWW www = new WWW(url, form);
        // Suspends the coroutine until the download finishes.
        yield return www;

        if (www.isDone && www.error == null)
        {
            callback(www.bytes);
        }
        else
        {
            // On a transport error the handler still runs, with null, so its stored callback fires
            // with the failure result.
            GL.Inst.DebugLogWarning("AndroidCrossShockManager::StartWebRequest(): " + www.error);
            callback(null);
        }
    }
}


/// <summary>
/// Crossショック広告項目クラス
/// </summary>
public class CrossShockAdItem
{
    /// <summary>アプリ名</summary>
    public string AppName;

    /// <summary>アプリキー</summary>
    public string AppKey;

    /// <summary>アイコン名</summary>
    public string IconName;

    /// <summary>アイコンテクスチャ</summary>
    public Texture2D IconTexture;

    /// <summary>アプリ説明</summary>
    public string Description;
}
