/*
 * A title-only popup item whose Awake override calls only the inherited FindGameObject, without
 * calling base Awake.
 */
using UnityEngine;

//======================================================================
/// <summary>
/// 타이틀 한장 UI
/// </summary>
public class PopupCommonTitleUIBase : PopupCommonItemUIBase
{
	//======================================================================
	protected override void Awake()
	{
		FindGameObject();
	}
}
