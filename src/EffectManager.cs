/*
 * Spawns visual effects from prefabs named after their EffectType and keeps each spawned object in
 * a per-type list, so effects can be destroyed by type or all at once. Init must run first: it
 * places a main effect panel under the game UI root and gives each type an empty list. All
 * ShowEffect overloads funnel into one coroutine. It waits out the delay, instantiates the prefab
 * inactive, adds a type-specific component filled from the positional param array, parents the
 * object, matches layers, optionally clears older effects of the same type and records the new
 * one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Project/Global/Managers/EffectManager")]
public class EffectManager : MonoBehaviour
{
	#region const define
	//이펙트 리소스 경로
	private const string EFFECT_RES_PATH			= "Prefabs/Effect/";

	private const float EFFECT_DURATION				= 0.8f;
	#endregion

	#region Member Variables
	private GameObject m_GameUIRootObj				= null;
	private GameObject m_MainEffectPanelObj			= null;
			
	// EffectType별 이펙트란다. Destroy관리 편하게 하기 위애서 미리 구분해서 들고 있는다.
	private Dictionary<GLEnum.EffectType, List<GameObject>> m_EffectListDict = null;
	#endregion

	#region Init
	public void Init()
	{
		FindGameObjects();
		CreateEffectList();
	}
	#endregion

	//이펙트 위치에 보상 이펙트 보여주기
	public void ShowCommonEffectAtEffectPosition(GLEnum.CommmonPopupEffectType commonEffectType)
	{
		// Example: an effect position of (10, 20, 0) gives a target of (10, 110, 0), so the effect
		// rises 90 units while scaling from 1 to 1.2 over 0.8 seconds.
		Vector3 fromPos = GL.Inst.EffectPosition;
		Vector3 toPos = new Vector3(fromPos.x, fromPos.y + 90f, fromPos.z);
		Vector3 fromScale = new Vector3(1f, 1f, 1f);
		Vector3 toScale = fromScale * 1.2f;

		// Goes through GL.Inst.EffectMgr rather than this instance; the array order matches the
		// CommonPopupEffect case in CreateEffectObject.
		GL.Inst.EffectMgr.ShowEffect(null, GLEnum.EffectType.CommonPopupEffect, new object[] { commonEffectType, fromPos, toPos, fromScale, toScale, EFFECT_DURATION });
	}

	/// <summary>
	/// Same motion as ShowCommonEffectAtEffectPosition, but starting from targetObj's world
	/// position, so targetObj must not be null.
	/// </summary>
	public void ShowCommonEffect(GLEnum.CommmonPopupEffectType commonEffectType, GameObject targetObj)
	{
		Vector3 fromPos = targetObj.transform.position;
		Vector3 toPos = new Vector3(fromPos.x, fromPos.y + 90f, fromPos.z);
		Vector3 fromScale = new Vector3(1f, 1f, 1f);
		Vector3 toScale = fromScale * 1.2f;

		GL.Inst.EffectMgr.ShowEffect(null, GLEnum.EffectType.CommonPopupEffect, new object[] { commonEffectType, fromPos, toPos, fromScale, toScale, EFFECT_DURATION });
	}

	//이펙트 위치에 영웅 탐색 이펙트 보여주기
	public void ShowHeroExploreAtEffectPosition()
	{
		Vector3 fromPos = GL.Inst.EffectPosition;

		// The ExploreEffect case reads slot 0 without a null check, so this array is required.
		GL.Inst.EffectMgr.ShowEffect(null, GLEnum.EffectType.ExploreEffect, new object[] { fromPos });
	}

	#region Show/Destroy Effect
	public void ShowEffect(GLEnum.EffectType type)
	{
		this.ShowEffect(null, type, null);
	}

	public void ShowEffect(GameObject parentObj, GLEnum.EffectType type)
	{
		this.ShowEffect(parentObj, type, null);
	}

	public void ShowEffect(GameObject parentObj, GLEnum.EffectType type, object[] param)
	{
		this.ShowEffect(parentObj, type, param, 0f);
	}

	public void ShowEffect(GameObject parentObj, GLEnum.EffectType type, object[] param, float delayTime)
	{
		this.ShowEffect(parentObj, type, param, delayTime, false);
	}

	public void ShowEffect(GameObject parentObj, GLEnum.EffectType type, object[] param, float delayTime, bool destroyBefore)
	{
		// Returns at once; the coroutine creates the effect later, so it is not yet in the
		// per-type list when this call returns.
		StartCoroutine(ShowEffectInternal(parentObj, type, param, delayTime, destroyBefore));
	}

	/// <summary>
	/// The list entry is removed only if obj was tracked under this same type; the object is
	/// destroyed either way.
	/// </summary>
	public void DestoryEffect(GameObject obj, GLEnum.EffectType type)
	{
		m_EffectListDict[type].Remove(obj);
		UnityEngine.Object.Destroy(obj);

		GL.Inst.DebugLog("EffectManager::DestoryEffect() : " + type.ToString());
	}

	/// <summary>
	/// An empty list is skipped without logging.
	/// </summary>
	public void DestoryEffects(GLEnum.EffectType type)
	{
		if (m_EffectListDict[type].Count > 0)
		{
			foreach (var effect in m_EffectListDict[type])
			{
				UnityEngine.Object.Destroy(effect);
			}
			m_EffectListDict[type].Clear();

			GL.Inst.DebugLog("EffectManager::DestoryEffects() : " + type.ToString());
		}
	}

	//다 없애버려
	public void DestroyAllEffects()
	{
		// Relies on the effect types being numbered from 0 up to Count. Every value in that
		// range has a list, because CreateEffectList builds one for each.
		int count = (int)GLEnum.EffectType.Count;

		for(int i=0; i<count; i++)
		{
			DestoryEffects((GLEnum.EffectType)i);
		}

		// Runs after the destroys, so assets used only by the removed effects can be freed.
		Resources.UnloadUnusedAssets();
	}

	#endregion

	#region Utilities
	private void FindGameObjects()
	{
		m_GameUIRootObj = GL.Inst.GameUIRootObj;
				
		// This panel is the default parent for effects shown without one; GL.Inst.GameUIRootObj
		// must exist when Init runs.
		m_MainEffectPanelObj = Instantiate(Resources.Load("Prefabs/Effect/MainEffectPanel")) as GameObject;
		m_MainEffectPanelObj.transform.parent = m_GameUIRootObj.transform;
	}

	/// <summary>
	/// Every type from 0 up to Count gets an empty list ahead of time, so the indexer lookups
	/// elsewhere never miss a key.
	/// </summary>
	private void CreateEffectList()
	{
		m_EffectListDict = new Dictionary<GLEnum.EffectType, List<GameObject>>();

		int count = (int)GLEnum.EffectType.Count;

		List<GameObject> objList = null;
		for (int i=0;i<count;i++)
		{
			objList = new List<GameObject>();
			m_EffectListDict.Add((GLEnum.EffectType)i, objList);
		}
	}

	//Show Effect UseCoroutine
	private IEnumerator ShowEffectInternal(GameObject parentObj, GLEnum.EffectType type, object[] param, float delayTime, bool destroyBefore)
	{
		// The limit check runs before the delay, so a delayed request is judged at request time.
		if (CheckLimitCount(type))
		{
			yield break;
		}
		
		yield return new WaitForSeconds(delayTime);
		
		//EffectObject 생성
		GameObject effectObj = CreateEffectObject(type, param);

		//부모 설정
		if (parentObj == null)
		{
			parentObj = m_MainEffectPanelObj;
		}
		// The object stays inactive until parenting and positioning are done.
		effectObj.transform.parent = parentObj.transform;
		effectObj.transform.localPosition = Vector3.zero;

		effectObj.SetActive(true);

		//Dummy UIPanel이 있으면 삭제하자.
		UIPanel dummyPanel = effectObj.GetComponent<UIPanel>();
		if (dummyPanel != null)
		{
			// DestroyImmediate removes the component within this call instead of at the end of the
			// frame.
			DestroyImmediate(dummyPanel);
		}

		//Child Object Layer 세팅 해줘야함
		Transform[] transforms = effectObj.GetComponentsInChildren<Transform>();
		foreach (var child in transforms)
		{
			// GetComponentsInChildren includes effectObj itself, so the root and every descendant
			// take the parent's layer.
			child.gameObject.layer = parentObj.layer;
		}
		
		//아전 건 삭제한다
		if (destroyBefore)
		{
			foreach (var effect in m_EffectListDict[type])
			{
				UnityEngine.Object.Destroy(effect);
			}
			m_EffectListDict[type].Clear();
		}

		m_EffectListDict[type].Add(effectObj);
		
		GL.Inst.DebugLog("EffectManager::ShowEffectInternal() : " + type.ToString());
	}


	//Create Effect Object
	private GameObject CreateEffectObject(GLEnum.EffectType type, object[] param)
	{
		// The prefab path is EFFECT_RES_PATH plus the enum name; for example, ShineEffect loads
		// "Prefabs/Effect/ShineEffect". The object starts inactive so the added component can be
		// configured before it runs.
		GameObject effectObj = Instantiate(Resources.Load(EFFECT_RES_PATH + type.ToString())) as GameObject;
		effectObj.SetActive(false);

		switch(type)
		{
			// Each case unboxes param entries by position, so callers must box values as the exact
			// type cast here. Pass 80f rather than 80 for a float slot, because unboxing a boxed
			// int as float throws InvalidCastException. With a null param, the component keeps its
			// defaults.
			case GLEnum.EffectType.MapCloudEffect:
				{
					MapCloudEffect comp = effectObj.AddComponent<MapCloudEffect>();
					if (param != null)
					{
						comp.m_MapWidth = (float)param[0];
						comp.m_MapHeight = (float)param[1];
						comp.m_IgnoreTimeScale = false;
					}
				}	
				break;
			case GLEnum.EffectType.MapRealCloudEffect:
				{
					MapRealCloudEffect comp = effectObj.AddComponent<MapRealCloudEffect>();
					if (param != null)
					{
						comp.width = 80;
						comp.height = 80;
						comp.clouds_lifetime = 30f;
						comp.darkness_max = 0.01f;

						comp.displayWidth = (int)param[0];
						comp.displayHeight = (int)param[1];
						comp.speed_k_value = (float)param[2];
						comp.move_y = (float)param[3];
						comp.quality = (int)param[4];
						comp.density = (float)param[5];
						comp.clouds_size = (float)param[6];
						comp.transparency_extra = (float)param[7];
					}
				}
				break;
			case GLEnum.EffectType.MapBirdEffect:
				{
					MapBirdEffect comp = effectObj.AddComponent<MapBirdEffect>();
					if (param != null)
					{
						comp.m_MapWidth = (float)param[0];
						comp.m_MapHeight = (float)param[1];
						comp.m_BirdScale = (float)param[2];
						comp.m_SpeedOffset = (float)param[3];
						comp.m_IgnoreTimeScale = false;
					}
				}
				break;
			case GLEnum.EffectType.CommonRewardEffect:
				{
					CommonRewardEffect comp = effectObj.AddComponent<CommonRewardEffect>();
					if (param != null)
					{
						comp.m_RewardData = (CommonRewardBase)param[0];
						comp.m_FromPosition = (Vector3)param[1];
						comp.m_ToPosition = (Vector3)param[2];
						comp.m_FromScale = (Vector3)param[3];
						comp.m_ToScale = (Vector3)param[4];
						comp.m_Duration = (float)param[5];
						comp.m_IgnoreTimeScale = false;
					}
				}
				break;
			case GLEnum.EffectType.InstantMessageEffect:
				{
					InstantMessageEffect comp = effectObj.AddComponent<InstantMessageEffect>();
					if (param != null)
					{
						comp.m_Message = (string)param[0];
						// A one-element array gives a duration of 0.
						comp.m_Duration = param.Length > 1 ? (float)param[1] : 0f;
						comp.m_IgnoreTimeScale = true;
					}
				}
				break;	
			case GLEnum.EffectType.ShineEffect:
				{
					ShineEffect comp = effectObj.AddComponent<ShineEffect>();
					if (param != null)
					{
						comp.m_Position = (Vector3)param[0];				
						comp.m_FromScale = (Vector3)param[1];
						comp.m_ToScale = (Vector3)param[2];
						comp.m_Duration = (float)param[3];
						comp.m_IgnoreTimeScale = false;
					}
				}
				break;
			case GLEnum.EffectType.BackShineEffect:
				{
					BackShineEffect comp = effectObj.AddComponent<BackShineEffect>();
					if (param != null)
					{
						comp.m_Position = (Vector3)param[0];
						comp.m_Scale = (Vector3)param[1];
						comp.m_IgnoreTimeScale = false;
					}
				}
				break;
			case GLEnum.EffectType.CommonPopupEffect:
				{
					CommonPopupEffect comp = effectObj.AddComponent<CommonPopupEffect>();
					if (param != null)
					{
						comp.m_CommonPopupEffectType = (GLEnum.CommmonPopupEffectType)param[0];
						comp.m_FromPosition = (Vector3)param[1];
						comp.m_ToPosition = (Vector3)param[2];
						comp.m_FromScale = (Vector3)param[3];
						comp.m_ToScale = (Vector3)param[4];
						comp.m_Duration = (float)param[5];
						comp.m_IgnoreTimeScale = false;
					}
				}
				break;
			case GLEnum.EffectType.ExploreEffect:
				{
					ExploreEffect comp = effectObj.AddComponent<ExploreEffect>();
					// Unlike the other cases, this one reads param without checking it, so param
					// is required.
					comp.m_StartPos = (Vector3)param[0];
				}
				break;
		}

		return effectObj;
	}

	/// <summary>
	/// Returns false for every type, so ShowEffectInternal never skips a request.
	/// </summary>
	private bool CheckLimitCount(GLEnum.EffectType type)
	{
        return false;
	}

	/// <summary>
	/// Logs the tracked count for each type, walking the same 0 to Count range that
	/// CreateEffectList filled.
	/// </summary>
	private void PrintEffectList()
	{
		int count = (int)GLEnum.EffectType.Count;

		List<GameObject> objList = null;
		for (int i = 0; i < count; i++)
		{
			objList = m_EffectListDict[(GLEnum.EffectType)i];
			GL.Inst.DebugLog("EffectManager::PrintEffectList(" + ((GLEnum.EffectType)i).ToString() + ") : " + objList.Count);
		}
	}
	#endregion
}
