/*
 * Defines the popup lifecycle contract. Loading and destroying must be implemented, while closing,
 * late loading, per-frame updates, GUI drawing and application pause or quit are optional hooks
 * that do nothing by default.
 */
using UnityEngine;

public abstract class PopupBase
{
	public const string POPUP_RES_PATH = "Prefabs/Popup/";

	public abstract void LoadPopup();
	public abstract void DestroyPopup();


	protected PopupBase()
	{
	}


	//! Common Handling ----------------------------------------------
	public virtual void ClosePopup()
	{
	}

	public virtual void LateLoadPopup()
	{
	}

	public virtual void UpdatePopup()
	{
	}

	public virtual void UpdateGUI()
	{
	}

	public virtual void OnApplicationPause(bool pause)
	{

	}

	public virtual void OnApplicationQuit()
	{
	}

	public virtual bool CanEscapePopup()
	{
		return true;
	}
}
