using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 크로스쇼크 구현에 필요한 함수들
/// </summary>
public interface ICrossShockManager
{
    /// <summary>
    /// 크로스쇼크 매니저 함수들
    /// </summary>
    void Init();
    /// <summary>
    /// The callback is invoked when the game-start step finishes.
    /// </summary>
    void GameStart(Action callBack);
    /// <summary>
    /// The ad list is delivered through the callback rather than returned.
    /// </summary>
    void GetAdList(Action<List<CrossShockAdItem>> callBack);
}
