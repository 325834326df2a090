/*
 * Keeps a last-refresh server time for each refresh type and runs one coroutine over them. While
 * the Territory scene is current, the coroutine re-requests a type's data once more than 600
 * seconds have passed since its stamp. Init must run before the other methods. Stamping or
 * removing a type stops the running loop and starts a new one, so the loop always walks a fresh
 * snapshot of the keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DataRefreshManager : MonoBehaviour
{
	private const float REFRESH_UPDATE_INTERVAL = 600f;
	private const float REFRESH_CALL_INTERVAL = 3f;
	private const float CHECK_LOOP_INTERVAL = 10f;

	private Dictionary<GLEnum.RefreshDataType, DateTime> m_LastUpdateDateDict = null;

	private SceneManager m_SceneMgr;
	private TimeManager m_TimeMgr;

	private Coroutine m_Couroutine = null;
	private bool m_Active = false;

	public void Init()
	{
		m_LastUpdateDateDict = new Dictionary<GLEnum.RefreshDataType, DateTime>();

		m_TimeMgr = GL.Inst.TimeMgr;
		m_SceneMgr = GL.Inst.SceneMgr;

		m_Active = false;
	}

	/// <summary>
	/// Also reached from CallRefreshData after each automatic refresh, which resets that type's
	/// timer and replaces the loop that triggered it.
	/// </summary>
	public void SetUpdateDateTime(GLEnum.RefreshDataType refreshType)
	{
		m_Active = false;

		if (m_Couroutine != null)
		{
			StopCoroutine(m_Couroutine);
			m_Couroutine = null;
		}

		if (m_LastUpdateDateDict.ContainsKey (refreshType)) 
		{
			m_LastUpdateDateDict [refreshType] = GL.Inst.TimeMgr.ServerTime;
		}
		else 
		{
			m_LastUpdateDateDict.Add (refreshType, GL.Inst.TimeMgr.ServerTime);
		}

		m_Active = true;
		StartCheck ();
	}

	public void RemoveRefreshData(GLEnum.RefreshDataType refreshType)
	{
		m_Active = false;

		if (m_Couroutine != null)
		{
			StopCoroutine(m_Couroutine);
			m_Couroutine = null;
		}

		if (m_LastUpdateDateDict.ContainsKey (refreshType)) 
		{
			m_LastUpdateDateDict.Remove (refreshType);
		}
			
		// With no types left, the loop is not restarted and stays off until the next
		// SetUpdateDateTime.
		if (m_LastUpdateDateDict.Count > 0) 
		{
			m_Active = true;
			StartCheck ();
		}
	}

	public void StartCheck()
	{
		m_Couroutine = StartCoroutine (RefreshData());
	}

	/// <summary>
	/// Depends only on the current scene and never on refreshType, so every type refreshes in
	/// TerritoryScene and none does elsewhere.
	/// </summary>
	private bool IsUpdate(GLEnum.RefreshDataType refreshType)
	{
		switch (m_SceneMgr.CurrSceneType) 
		{
		case GLEnum.SceneType.TerritoryScene:
			return true;
		case GLEnum.SceneType.KingdomScene:
			return false;
		case GLEnum.SceneType.WorldScene:
			return false;
		case GLEnum.SceneType.VisualNovelScene:
			return false;
		case GLEnum.SceneType.ShrineScene:
			return false;
		}
		return false;
	}

	private IEnumerator RefreshData()
	{
		List<GLEnum.RefreshDataType> keyList = new List<GLEnum.RefreshDataType> (m_LastUpdateDateDict.Keys);

		while (m_Active) 
		{
			foreach (var refreshType in keyList) 
			{
				if (IsUpdate(refreshType)) 
				{
					DateTime lastUpdateDateTime = DateTime.MinValue;
					if (m_LastUpdateDateDict.TryGetValue (refreshType, out lastUpdateDateTime)) 
					{
						if ((m_TimeMgr.ServerTime - lastUpdateDateTime).TotalSeconds > REFRESH_UPDATE_INTERVAL) 
						{
							CallRefreshData (refreshType);
						}
					}
				}
				// Example with two types: a pass waits 3 s after each type and 10 s at the end, so
				// each type is checked every 16 s and refreshes within that gap after the 600 s
				// mark.
				yield return new WaitForSeconds (REFRESH_CALL_INTERVAL);
			}

			yield return new WaitForSeconds (CHECK_LOOP_INTERVAL);
		}

		m_Couroutine = null;
	}

	private void CallRefreshData(GLEnum.RefreshDataType refreshType)
	{
		SetUpdateDateTime (refreshType);

		switch (refreshType) 
		{
		case GLEnum.RefreshDataType.KingdomAction:
			CheckKingdomActionData ();
			break;
		case GLEnum.RefreshDataType.TradeData:
			RequestNeighborList ();
			break;
		}
	}

	private void CheckKingdomActionData()
	{
		GL.Inst.HttpNetMgr.KingdomActionCheck (DoNothingCallBack, false);
	}

	public void RequestNeighborList()
	{
		GL.Inst.HttpNetMgr.TerritoryNeighborList (DoNothingCallBack);
	}

	/// <summary>
	/// Both refresh requests pass this callback, so their results are not handled here.
	/// </summary>
	private void DoNothingCallBack(CommonCBData cbData)
	{
		//없음
	}
}
