using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Utile.Enums;
using Xunit;

// The start: Orpheus_Application → GL → managers → logo scene → main scene.
public class StartTests
{
	static T One<T>() where T : Component
	{
		return Player.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	static AudioSource MainSceneMusic()
	{
		return GameObject.Find("Sounds/Orpheus_Main").GetComponents<AudioSource>().Single(a => a.clip.name == "BGM_MainScene");
	}

	[Fact]
	public void StartRunsTheLogoSceneAndEndsInTheMainScene()
	{
		GameHost.NewProcess();
		GameHost.Start();

		Assert.True(GameHost.StepUntil(() => One<LogoLoding>() != null));
		Assert.Equal(GLEnum.SceneType.LogoScene, GL.Inst.SceneMgr.CurrSceneType);
		LogoLoding bar = One<LogoLoding>();
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
		Assert.Equal(1f, bar.ProgressValue, 3);
		Assert.Equal(GLEnum.SceneType.LogoScene, GL.Inst.SceneMgr.PrevSceneType);
		GameHost.Step(1f);

		Assert.True(GL.Inst.IsInitManager);
		Assert.All(new object[] { DM.Inst.ConfigData, GL.Inst.SoundMgr, GL.Inst.PopupMgr, GL.Inst.EffectMgr, GL.Inst.ResourceMgr,
			GL.Inst.HttpNetMgr, GL.Inst.LocalStringMgr, GL.Inst.LocalDataMgr, GL.Inst.VNMgr, GL.Inst.LoginMgr, GL.Inst.TimeMgr, GL.Inst.RankMgr },
			Assert.NotNull);
		Assert.Equal(4, GL.Inst.LocalDataMgr.VN_Basic.data.Count);
		Assert.Null(GameObject.Find("LogoPanel(Clone)"));

		// The main scene: chapter 1 with no stars, its first stage open and the rest locked, its music on.
		Assert.Equal("1", GameObject.Find("ChapterInfo/State/ChapterNumber").GetComponent<UILabel>().text);
		Assert.Equal("0/12", GameObject.Find("ChapterInfo/StarSum").GetComponent<UILabel>().text);
		StageIcon[] icons = One<StageGroup>().GetStageIconArr;
		Assert.Contains(icons[0].m_StageIconState, new[] { StageIconState.CrackOpen, StageIconState.BigCrackOpen });
		Assert.All(icons.Skip(1), i => Assert.Contains(i.m_StageIconState, new[] { StageIconState.CrackLock, StageIconState.BigCrackLock }));
		Assert.True(MainSceneMusic().isPlaying);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void SceneSwitchWaitsForTheFadeOutAndDestroysTheOldScene()
	{
		GameHost.StartToMain();
		SceneBase old = GL.Inst.SceneMgr.CurrScene;
		GameObject oldPanel = GameObject.Find("Orpheus_MainPanel(Clone)");
		GameObject oldMap = GameObject.Find("Orpheus_ContentUI(Clone)");

		// The same scene without a reload is no switch.
		old.LaunchNextScene(GLEnum.SceneType.Orpheus_Main);
		GameHost.Step(1f);
		Assert.Same(old, GL.Inst.SceneMgr.CurrScene);

		// A reload (as the options do) switches once the fade-out has covered the screen.
		old.LaunchNextScene(GLEnum.SceneType.Orpheus_Main, true);
		GameHost.Step(0.2f);
		Assert.Same(old, GL.Inst.SceneMgr.CurrScene);
		GameHost.Step(1f);
		Assert.NotSame(old, GL.Inst.SceneMgr.CurrScene);
		Assert.Equal(GLEnum.SceneType.Orpheus_Main, GL.Inst.SceneMgr.PrevSceneType);
		Assert.True(oldPanel == null && oldMap == null);
		Assert.Single(Player.Objects, o => o.name == "Orpheus_ContentUI(Clone)");
		Assert.Equal("1", GameObject.Find("ChapterInfo/State/ChapterNumber").GetComponent<UILabel>().text);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void SettingsSurviveARestart()
	{
		string data = GameHost.StartToMain();
		Assert.Equal(GLEnum.LoginType.GooglePlayID, DM.Inst.ConfigData.LoginType);

		// The menu key turns music and sound off.
		GameHost.Press(KeyCode.Menu);
		Assert.False(DM.Inst.ConfigData.BGMOn);
		Assert.False(MainSceneMusic().isPlaying);

		GameHost.StartToMain(data);
		Assert.False(DM.Inst.ConfigData.BGMOn);
		Assert.False(DM.Inst.ConfigData.EFMOn);
		Assert.False(MainSceneMusic().isPlaying);
		Assert.Equal(GLEnum.LoginType.GooglePlayID, GL.Inst.LoginMgr.m_LoginType);

		GameHost.Press(KeyCode.Menu);
		Assert.True(MainSceneMusic().isPlaying);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void StringsComeFromTheBuiltInTextsAndFormatCodesFillTemplates()
	{
		GameHost.StartToMain();
		LocalStringManager strings = GL.Inst.LocalStringMgr;

		Assert.Equal("Quit", strings.GetMessageString(GLEnum.MessageStringType.QuitGameConfirmTitle));
		Assert.Equal("Failed to load game resources. (x)", strings.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorBundleDataVersionWithPoint, "x"));
		Assert.Equal("All Stories", strings.GetPopupTabTitle(GLEnum.PopupType.VNReplayListPopup, 1));
		// The VN tables' texts, in the player's language, are format codes.
		Assert.Equal("Chronicles of the Rift", strings.FormatCode.GetFormatContents(1001));

		// Another language; a text it lacks shows in English.
		strings.ReSetting(SystemLanguage.French);
		Assert.Equal("Quitter", strings.GetMessageString(GLEnum.MessageStringType.QuitGameConfirmTitle));
		Assert.Equal("Nickname", strings.GetButtonString(GLEnum.ButtonStringType.OptNickName));

		// A template: a literal, another code, a date in the template's style.
		JStruct.FormatCodeData table = new JStruct.FormatCodeData();
		table.FormatDataList = new[]
		{
			new JStruct.FormatCodeData.FormatData { FID = 9001, Val = "{0} met {1} on {2:ShortDate}" },
			new JStruct.FormatCodeData.FormatData { FID = 9002, Val = "the keeper" },
		};
		strings.ExtractFormatData(table);
		Assert.Equal("Elin met the keeper on 05-01", strings.FormatCode.GetFormatContents(9001, "\"Elin\",9002,\"2024-05-01 10:20:30\""));
		Assert.Equal("\"Elin\",9002", strings.FormatCode.GetFormatContents(9003, "\"Elin\",9002"));
	}
}
