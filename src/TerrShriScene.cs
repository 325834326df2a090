/*
 * Scene on top of FadableScene that adds a settable resource-update callback and an empty fade-in
 * end hook. Its server-response handlers either do nothing or hide the loading popup when GL's
 * check accepts the data.
 */
using UnityEngine;

public class TerrShriScene : FadableScene
{
	#region ## Private var...
	protected System.Action			m_ResUpdateCallBack;
	#endregion
	
	#region ## Property...
	public System.Action ResUpdateCallBack
	{
		get{ return m_ResUpdateCallBack; }
		set{ m_ResUpdateCallBack = value; }
	}
	#endregion
	
	public TerrShriScene()	: base(){}
	

	#region ===== Loading Scene ==============>
	public override void LoadScene()
	{
		base.LoadScene();
	}

	public override void DestroyScene()
	{
		base.DestroyScene();
	}
	#endregion

	#region ==== Fade in/out Callback ==============>
	protected override void OnFadeInEnd()
	{
	}
	
	#endregion	
	#region ##### 증표 타임어택 컬렉션 리워드 체크 #####
	private 	void 	KingdomActionCheck()
	{
		// Passes KingdomActionCheckCallBack as the handler for the server's response.
		GL.Inst.HttpNetMgr.KingdomActionCheck(KingdomActionCheckCallBack, true);
	}
	
	private		void	ShrineExplorationListCallBack(CommonCBData cbData)
	{
	}
	#endregion
	
	
	private void TerritoryListCallBack(CommonCBData cbData)
	{
		// The loading popup is hidden only when the response check passes.
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			GL.Inst.HideLoadingPopup();
		}
	}
	
	void KingdomActionCheckCallBack(CommonCBData cbData)
	{
	}
}
