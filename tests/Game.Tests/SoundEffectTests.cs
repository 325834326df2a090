using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// Sound by scene and settings, the effects and the touch effect, the web image cache, the server list.
public class SoundEffectTests
{
	static AudioSource Music(string scene, string clip)
	{
		GameObject holder = GameObject.Find("Sounds/" + scene);
		return holder == null ? null : holder.GetComponents<AudioSource>().SingleOrDefault(a => a.clip.name == clip);
	}

	[Fact]
	public void SceneSoundsFollowTheSceneAndTheMenuKeysSettingSurvivesARestart()
	{
		string data = GameHost.NewProcess();
		GameHost.Start();
		Assert.True(GameHost.StepUntil(() => Music("LogoScene", "EFM_Logo") != null));

		// The main scene's list replaces the logo's, and its music loops.
		GameHost.ToMain();
		Assert.Null(GameObject.Find("Sounds/LogoScene"));
		AudioSource music = Music("Orpheus_Main", "BGM_MainScene");
		Assert.True(music.isPlaying && music.loop);

		// The menu key turns music and sound off; a restart keeps them off and starts no music.
		GameHost.Press(KeyCode.Menu);
		Assert.False(music.isPlaying);
		GameHost.StartToMain(data);
		Assert.False(DM.Inst.ConfigData.BGMOn);
		Assert.False(DM.Inst.ConfigData.EFMOn);
		Assert.False(Music("Orpheus_Main", "BGM_MainScene").isPlaying);
		Assert.Equal(GLEnum.LoginType.GooglePlayID, GL.Inst.LoginMgr.m_LoginType);

		// Back on: the loop the scene asked for starts.
		GameHost.Press(KeyCode.Menu);
		Assert.True(Music("Orpheus_Main", "BGM_MainScene").isPlaying);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void InstantMessageAndSpendEffectShowAndAreGoneAfterTheirDuration()
	{
		GameHost.StartToMain();
		GL.Inst.ShowInstantMessage("Saved", 1f);
		GameHost.Step(0.3f);

		GameObject effect = GameObject.Find("MainEffectPanel(Clone)/InstantMessageEffect(Clone)");
		UILabel label = effect.transform.Find("MessageLabel").GetComponent<UILabel>();
		UISprite plate = effect.transform.Find("BGSprite").GetComponent<UISprite>();
		Assert.Equal("Saved", label.text);
		Assert.Equal(1f, label.alpha);
		Assert.Equal((int)(label.printedSize.x + 60f), plate.width);

		GameHost.Step(0.8f);
		Assert.True(effect != null);
		GameHost.Step(0.5f);
		Assert.True(effect == null);

		// A spend flies up from where it was made, red with its minus sign, and is gone after its duration.
		GL.Inst.ShowDiaConsumeEffect(new Vector3(10f, 20f, 0f), 1500);
		GameHost.Step(0.1f);
		GameObject spend = GameObject.Find("MainEffectPanel(Clone)/CommonRewardEffect(Clone)");
		Assert.Equal("CashIcon_Dia", spend.transform.Find("IconSprite").GetComponent<UISprite>().spriteName);
		Assert.Equal("[ff3d3d]-1,500[-]", spend.transform.Find("CountLabel").GetComponent<UILabel>().text);
		Assert.InRange(spend.transform.localPosition.y, 21f, 89f);
		GameHost.Step(0.6f);
		Assert.True(spend == null);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void EveryEffectTypeShowsAndThePopupAndExploreEffectsAreGoneAfterTheirTime()
	{
		GameHost.StartToMain();
		EffectManager effects = GL.Inst.EffectMgr;
		effects.ShowEffect(null, GLEnum.EffectType.MapCloudEffect, new object[] { 1000f, 600f });
		effects.ShowEffect(null, GLEnum.EffectType.MapBirdEffect, new object[] { 1000f, 600f, 1f, 1f });
		effects.ShowEffect(GLEnum.EffectType.ShineEffect);
		effects.ShowEffect(GLEnum.EffectType.BackShineEffect);
		effects.ShowCommonEffect(GLEnum.CommmonPopupEffectType.Build, GameObject.Find("ChapterChoice/ChapterButton"));
		effects.ShowHeroExploreAtEffectPosition();
		GameHost.Step(0.1f);

		GameObject popup = GameObject.Find("MainEffectPanel(Clone)/CommonPopupEffect(Clone)");
		GameObject explore = GameObject.Find("MainEffectPanel(Clone)/ExploreEffect(Clone)");
		Assert.Equal("Effect_Build", popup.transform.Find("IconSprite").GetComponent<UISprite>().spriteName);
		Assert.Equal("Effect_Explore", explore.transform.Find("IconSprite").GetComponent<UISprite>().spriteName);
		GameHost.Step(1.2f);
		Assert.True(popup == null && explore == null);

		// The map's clouds and birds and the back shine stay, the shine is gone after its fade; within 9 s a cloud and a bird have set out.
		GameHost.Step(7.8f);
		foreach (string effect in new[] { "MapCloudEffect", "MapBirdEffect", "BackShineEffect" })
			Assert.True(GameHost.Shown("MainEffectPanel(Clone)/" + effect + "(Clone)"), effect);
		Assert.False(GameHost.Shown("MainEffectPanel(Clone)/ShineEffect(Clone)"));
		Assert.True(GameHost.Shown("MapCloudEffect(Clone)/Cloud(Clone)") && GameHost.Shown("MapBirdEffect(Clone)/Bird(Clone)"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TouchShowsTheTouchEffectUnlessItIsOffAndClearsSubInfo()
	{
		GameHost.StartToMain();
		GameObject panel = GameObject.Find("ScreenEffectPanel");
		GameObject button = GameObject.Find("ChapterChoice/ChapterButton");
		GameObject info = new GameObject("Info");
		info.transform.parent = panel.transform.Find("SubInfo");

		UICamera.Tap(button, new Vector2(540f, 960f));
		GameHost.Step(0.1f);
		GameObject touch = panel.transform.Cast<Transform>().Select(t => t.gameObject).Single(g => g.name == "TouchEffect(Clone)");
		Assert.True(touch.activeSelf);
		Assert.Equal(UICamera.mainCamera.ScreenToWorldPoint(new Vector3(540f, 960f, 0f)), touch.transform.position);
		Assert.True(info == null);
		GameHost.Step(5f);
		Assert.True(touch == null);

		DM.Inst.ConfigData.TouchEffectOn = false;
		UICamera.Tap(button, new Vector2(540f, 960f));
		GameHost.Step(0.1f);
		Assert.DoesNotContain(panel.transform.Cast<Transform>(), t => t.name == "TouchEffect(Clone)");
		Assert.Empty(Player.Errors);
	}

	// A PNG's signature and header (4x3), as an image server would send it.
	static readonly byte[] Png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 4, 0, 0, 0, 3, 8, 6, 0, 0, 0 };

	[Fact]
	public void ImageCacheDownloadsOnceForTwoRequestsAndTheNextStartReadsTheFile()
	{
		using (GameHost.Answering server = new GameHost.Answering(200, Png))
		{
			string data = GameHost.StartToMain();
			string url = server.Url + "img.png";
			List<Texture2D> got = new List<Texture2D>();
			ImageCacheManager.Inst.GetImage((u, t) => got.Add(t), url);
			ImageCacheManager.Inst.GetImage((u, t) => got.Add(t), url);
			Assert.True(GameHost.StepUntilReal(() => got.Count == 2));
			Assert.Equal(1, server.Requests);
			Assert.All(got, t => Assert.Equal(4, t.width));

			// Saved encrypted under the URL's MD5; a third request is answered from memory at once.
			byte[] file = File.ReadAllBytes(Path.Combine(data, "ImageCache", ValraBex.Utils.Md5Sum(url)));
			Assert.NotEqual(Png, file);
			ImageCacheManager.Inst.GetImage((u, t) => got.Add(t), url);
			Assert.Same(got[0], got[2]);

			// The next start reads the file and downloads nothing.
			GameHost.StartToMain(data);
			Texture2D read = null;
			ImageCacheManager.Inst.GetImage((u, t) => read = t, url);
			Assert.Equal(3, read.height);
			Assert.Equal(1, server.Requests);
			Assert.Empty(Player.Errors);
		}
	}

	[Fact]
	public void ImageThatFailsCallsBackNullAndIsNotCached()
	{
		using (GameHost.Answering server = new GameHost.Answering(404, new byte[0]))
		{
			string data = GameHost.StartToMain();
			string url = server.Url + "missing.png";
			List<Texture2D> got = new List<Texture2D>();
			ImageCacheManager.Inst.GetImage((u, t) => got.Add(t), url);
			ImageCacheManager.Inst.GetImage((u, t) => got.Add(t), url);
			Assert.True(GameHost.StepUntilReal(() => got.Count == 2));
			Assert.Equal(new Texture2D[] { null, null }, got);
			Assert.False(Directory.Exists(Path.Combine(data, "ImageCache")));

			// Not kept as a failure either: the next request tries again.
			ImageCacheManager.Inst.GetImage((u, t) => got.Add(t), url);
			Assert.True(GameHost.StepUntilReal(() => got.Count == 3));
			Assert.Equal(2, server.Requests);
			Assert.Empty(Player.Errors);
		}
	}

	[Fact]
	public void ServerListParsesServersInOrderWithTheirNamesByLanguage()
	{
		GameHost.StartToMain();
		DM.Inst.ConfigData.LanguageCode = SystemLanguage.Korean;
		GL.Inst.ServerCfg.SetServerData(JsonUtil.JsonDeserialize(@"{""ServerList"":[
			{""Active"":1,""ServerID"":3,""ServerName"":""Third"",""ServerNames"":[{""Korean"":""셋""},{""English"":""Three""}],""ServerOrder"":2,
			 ""ServerUrl"":""http://127.0.0.1:8080/AppRanking/main.do"",""RequestTimeout"":15,""SupportLoginType"":5,
			 ""ServerState"":1,""StateStartTime"":""2024-05-01 10:00:00"",""StateDurationTime"":3600},
			{""Active"":1,""ServerID"":1,""ServerName"":""First"",""ServerNames"":[{""English"":""One""}],""ServerOrder"":1},
			{""Active"":0,""ServerID"":2,""ServerName"":""Closed"",""ServerNames"":[{""Korean"":""닫힘""}],""ServerOrder"":0}]}"));

		// Only servers in service are listed, sorted by their order; a name in the player's language, else the plain one.
		List<ServerConfig.ServerData> servers = GL.Inst.ServerCfg.ServerDataList;
		servers.Sort();
		Assert.Equal(new[] { 1, 3 }, servers.Select(s => s.ServerID));
		Assert.Equal(new[] { "First", "셋" }, servers.Select(s => s.ServerName));
		DM.Inst.ConfigData.LanguageCode = SystemLanguage.English;
		Assert.Equal(new[] { "One", "Three" }, servers.Select(s => s.ServerName));

		ServerConfig.ServerData third = GL.Inst.ServerCfg.GetServerData(3);
		Assert.Equal(15, third.RequestTimeout);
		Assert.True(third.IsSupportLoginType((GLEnum.LoginType)2) && !third.IsSupportLoginType((GLEnum.LoginType)1));
		Assert.Equal(new DateTime(2024, 5, 1, 11, 0, 0), third.StateEndTime);

		// A server out of service: no data, but its name still shows for the player's last login there.
		Assert.Null(GL.Inst.ServerCfg.GetServerData(2));
		LoginServerData last = new LoginServerData(JsonUtil.JsonDeserialize(@"{""ServerType"":2,""NickName"":""Elin"",""LastLoginTime"":""2024-05-01 09:30:00""}"));
		Assert.Equal("Closed", last.ServerName);
		Assert.Equal(new DateTime(2024, 5, 1, 9, 30, 0), last.LastLoginTime);
	}
}
