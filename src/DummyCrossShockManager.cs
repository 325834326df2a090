using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ダミーCROSS SHOCKマネージャ
/// </summary>
/// <remarks>
/// Finishアセット切り替えのため
/// </remarks>
[AddComponentMenu("Project/Global/Managers/CrossShock/AndroidCrossShockManager")]
public class DummyCrossShockManager : MonoBehaviour, ICrossShockManager
{
    /// <summary>
    /// コールバックの遅延秒数
    /// </summary>
    const float RESPONSE_DELAY_TIME = 0.5f;


    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        // Logs only; there is no state to set up.
        GL.Inst.DebugLog("DummyCrossShockManager::Init()");
    }

    /// <summary>
    /// アプリ起動時ログ
    /// </summary>
    /// <param name="callBack">完了通知（Callback）</param> 
    public void GameStart(System.Action callBack)
    {
        GL.Inst.DebugLog("DummyCrossShockManager::GameStart()");
        // Callbacks run after 0.5 seconds instead of synchronously, keeping the same asynchronous
        // timing callers see from the real client.
        StartCoroutine(DoCallBack(callBack));
    }

    /// <summary>
    /// 広告一覧読み込み
    /// </summary>
    /// <param name="callBack">完了通知（Callback）</param>
    public void GetAdList(System.Action<List<CrossShockAdItem>> callBack)
    {
        GL.Inst.DebugLog("DummyCrossShockManager::GetAdList()");
        // Unlike the Android client, concurrent calls are not rejected; every callback runs.
        StartCoroutine(DoCallBack(callBack));
    }

    /// <summary>
    /// 起動時ログのコールバック
    /// </summary>
    /// <param name="callBack">完了通知（Callback）</param>
    private IEnumerator DoCallBack(System.Action callBack)
    {
        yield return new WaitForSeconds(RESPONSE_DELAY_TIME);
        callBack();
    }

    /// <summary>
    /// 広告一覧読み込みのコールバック
    /// </summary>
    /// <param name="callBack">完了通知（Callback）</param>
    private IEnumerator DoCallBack(System.Action<List<CrossShockAdItem>> callBack)
    {
        yield return new WaitForSeconds(RESPONSE_DELAY_TIME);
        // Always an empty list, so callers fall through to their no-ads path.
        callBack(new List<CrossShockAdItem>());
    }
}
