using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The start: Orpheus_Application → GL → managers → logo scene → main scene.
public class StartTests
{
	[Fact]
	public void StartRunsTheLogoSceneAndEndsInTheMainScene()
	{
		GameHost.NewProcess();
		GameHost.Start();

		Assert.True(GameHost.StepUntil(() => GameHost.All<LogoLoding>().Length > 0));
		Assert.Equal(GLEnum.SceneType.LogoScene, GL.Inst.SceneMgr.CurrSceneType);
		// The back key while it loads does nothing (the quit confirm's strings are not made yet).
		GameHost.Press(KeyCode.Escape);
		LogoLoding bar = GameHost.All<LogoLoding>()[0];
		GameHost.ToMain();
		Assert.Equal(1f, bar.ProgressValue, 3);
		Assert.Null(GameObject.Find("LogoPanel(Clone)"));

		// The main scene: chapter 1 with no stars.
		Assert.Equal("1", GameHost.Label("ChapterInfo/State/ChapterNumber"));
		Assert.Equal("0/12", GameHost.Label("ChapterInfo/StarSum"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void SceneSwitchWaitsForTheFadeOutAndDestroysTheOldScene()
	{
		GameHost.StartToMain();
		SceneBase old = GL.Inst.SceneMgr.CurrScene;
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
		Assert.True(oldMap == null);
		Assert.Single(Player.Objects, o => o.name == "Orpheus_ContentUI(Clone)");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void StringsComeFromTheBuiltInTextsAndFormatCodesFillTemplates()
	{
		GameHost.StartToMain();
		LocalStringManager strings = GL.Inst.LocalStringMgr;

		Assert.Equal("Failed to load game resources. (x)", strings.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorBundleDataVersionWithPoint, "x"));
		// The VN tables' texts, in the player's language, are format codes.
		Assert.Equal("Chronicles of the Rift", strings.FormatCode.GetFormatContents(1001));

		// Another language; a text it lacks shows in English.
		strings.ReSetting(SystemLanguage.French);
		Assert.Equal("Quitter", strings.GetMessageString(GLEnum.MessageStringType.QuitGameConfirmTitle));
		Assert.Equal("Nickname", strings.GetButtonString(GLEnum.ButtonStringType.OptNickName));

		// A template: a literal, another code, a date in the template's style; a missing code shows its parameters.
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
