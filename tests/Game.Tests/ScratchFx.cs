using System.Collections.Generic;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
public class ScratchFx
{
	[Fact]
	public void Scratch()
	{
		string data = GameHost.StartToMain();
		DummyCrossShockManager cs = new GameObject("cs").AddComponent<DummyCrossShockManager>();
		cs.Init();
		bool started = false; List<CrossShockAdItem> ads = null;
		cs.GameStart(() => started = true);
		cs.GetAdList(l => ads = l);
		GameHost.Step(0.3f);
		Assert.False(started);
		GameHost.Step(0.3f);
		Assert.True(started); Assert.Empty(ads);

		GL.Inst.DataRefreshManager.SetUpdateDateTime(GLEnum.RefreshDataType.KingdomAction);
		GL.Inst.DataRefreshManager.SetUpdateDateTime(GLEnum.RefreshDataType.TradeData);
		GameHost.Step(30f);
		GL.Inst.DataRefreshManager.RemoveRefreshData(GLEnum.RefreshDataType.KingdomAction);
		GameHost.Step(20f);

		DM.Inst.ConfigData.SaveChatBlackListData(new List<string> { "a", "b" });
		DM.Inst.ConfigData.SaveArmPresetData(new Dictionary<int, long> { { 1, 2L } });
		GameHost.StartToMain(data);
		Assert.Equal(new List<string> { "a", "b" }, DM.Inst.ConfigData.LoadChatBlackListData<List<string>>());
		Assert.Equal(2L, DM.Inst.ConfigData.LoadArmPresetData<Dictionary<int, long>>()[1]);
		Assert.Empty(Player.Errors);
	}
}
