/*
 * The tests drive popups the way a player does: they tap GameObjects by their hierarchy paths
 * under each "(Clone)" and advance the player clock. GameHost.Step advances game seconds and
 * Player.Step(GameHost.FRAME) advances one frame, while StepUntil and StepUntilReal poll a
 * condition. Popups come from GL.Inst.PopupMgr, directly or through GL.Inst helpers, and the
 * asserts read GL.Inst.PopupMgr's state and the labels the popups draw. Every test ends by
 * asserting that Player.Errors is empty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// Popups: the alert / confirm, options and language, account and quest list popups as a player
// meets them, and the popup manager's rules.
public class PopupTests
{
	/// <summary>
	/// Btn00 and Btn01 sit under this path; in the confirm tests Btn01 is the cancel that answers
	/// false.
	/// </summary>
	const string ALERT_BUTTONS = "AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/";
	/// <summary>
	/// Each option row sits under this list, named by its setting.
	/// </summary>
	const string OPTION_LIST = "OptionPopup(Clone)/PopupPanel/ContentsUI/Anchor_MM/Offset/Anchor_M/OptionListUI/";
	/// <summary>
	/// This path holds the language rows and their ButtonUI with OK.
	/// </summary>
	const string LANGUAGE_UI = "LanguageListPopup(Clone)/PopupPanel/ContentsUI/Anchor_MM/Offset/Anchor_M/";

	[Fact]
	public void ConfirmAnsweredCancelCallsBackFalseAfterTheHide()
	{
		GameHost.StartToMain();
		List<bool> answers = new List<bool>();
		// answers.Add is the callback, so each answer the popup gives is recorded in order.
		GL.Inst.ShowConfirmPopup("Title", "Message", answers.Add);
		GameHost.Step(1f);

		GameHost.Tap(ALERT_BUTTONS + "Btn01");
		// After one frame the popup is still hiding, and the answer is held back until the hide
		// has finished.
		Player.Step(GameHost.FRAME);
		Assert.Empty(answers);
		Assert.True(GameHost.Shown("AlertPopup(Clone)"));

		GameHost.Step(1f);
		Assert.Equal(new[] { false }, answers);
		Assert.False(GameHost.Shown("AlertPopup(Clone)"));
		Assert.False(GL.Inst.PopupMgr.HasPopup());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheLanguageChosenInTheOptionsChangesTheStringsAndSurvivesARestart()
	{
		string dataPath = GameHost.StartToMain();
		GameHost.Tap("Btn_Option_Popup_Open");
		GameHost.Step(1f);
		Assert.Equal("Options", GameHost.Label("OptionPopup(Clone)/PopupPanel/CommonMiniFrameUI(Clone)/Anchor_MM/Offset/TitleUI/LabelOffset/TitleLabel"));
		GameHost.Tap(OPTION_LIST + "Language");
		GameHost.Step(1f);

		// The Korean row is found by its label's text; its BGSprite, two parents up, is the part
		// that takes the tap.
		GameObject korean = Player.Objects.Single(o => o.name == "NameLabel" && o.GetComponent<UILabel>().text == "한국어");
		UICamera.Tap(korean.transform.parent.parent.Find("BGSprite").gameObject, Vector2.zero);
		// The map panel is held here so that Unity's null check can show later that this instance
		// was destroyed and rebuilt.
		GameObject map = GameObject.Find("Orpheus_MainPanel(Clone)");
		GameHost.Tap(LANGUAGE_UI + "ButtonUI/OK");

		// The loading popup goes before the map is drawn again in the new language.
		Assert.True(GameHost.StepUntil(() => GameHost.Shown("LoadingPopup(Clone)")));
		Assert.True(GameHost.StepUntil(() => !GameHost.Shown("LoadingPopup(Clone)")));
		// While the loading popup is up, the old map still exists; it is gone only a few seconds
		// later.
		Assert.True(map != null);
		GameHost.Step(3f);
		Assert.True(map == null);

		Assert.False(GL.Inst.PopupMgr.HasPopup());
		GameHost.Tap("Btn_Option_Popup_Open");
		GameHost.Step(1f);
		// The option labels are now drawn in Korean.
		Assert.Equal("배경음", GameHost.Label(OPTION_LIST + "BGM/LabelOffset/NameLabel"));

		GameHost.StartToMain(dataPath);
		GameHost.Tap("Btn_Option_Popup_Open");
		GameHost.Step(1f);
		Assert.Equal("배경음", GameHost.Label(OPTION_LIST + "BGM/LabelOffset/NameLabel"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ASignInReachesTheAccountPopupWhichClosesOnSuccessOnly()
	{
		GameHost.StartToMain();
		// The choice popup appears in the hierarchy as AccountPopup(Clone).
		GL.Inst.PopupMgr.ShowPopup<AccountChoicePopup>();
		GameHost.Step(1f);
		const string ACCOUNTS = "AccountPopup(Clone)/PopupPanel/ContentsUI/Anchor_MM/Offset/Anchor_M/AccountUI/";

		// Facebook is not served: the sign-in fails, the loading popup goes and the choice stays.
		GameHost.Tap(ACCOUNTS + "Facebook");
		GameHost.Step(1f);
		Assert.True(GameHost.Shown("AccountPopup(Clone)"));
		Assert.False(GameHost.Shown("LoadingPopup(Clone)"));

		GameHost.Tap(ACCOUNTS + "Guest");
		GameHost.Step(1f);
		Assert.False(GameHost.Shown("AccountPopup(Clone)"));
		Assert.False(GameHost.Shown("LoadingPopup(Clone)"));
		Assert.False(GL.Inst.PopupMgr.HasPopup());
		// The successful guest sign-in leaves the login manager on GuestID.
		Assert.Equal(GLEnum.LoginType.GuestID, GL.Inst.LoginMgr.m_LoginType);
		Assert.Empty(Player.Errors);
	}

	// The rows of the open quest list, top first, and the button each one shows.
	static List<(long OrderedID, string Button)> QuestRows()
	{
		// A higher local y means a row nearer the top. A row's state is the name of the one active
		// child under ButtonUI (Accept, Reward or Rewarded), and Single throws unless exactly one
		// is active.
		return GameHost.All<QuestListItemUI>().OrderByDescending(row => row.transform.localPosition.y)
			.Select(row => (row.m_UserQuestData.OrderedID, row.transform.Find("Anchor_R/Offset/ButtonUI").Cast<Transform>().Single(b => b.gameObject.activeSelf).name))
			.ToList();
	}

	static void TapQuestButton(long orderedID, string button)
	{
		// Single throws if no row, or more than one row, has this OrderedID.
		QuestListItemUI row = GameHost.All<QuestListItemUI>().Single(r => r.m_UserQuestData.OrderedID == orderedID);
		UICamera.Tap(row.transform.Find("Anchor_R/Offset/ButtonUI/" + button).gameObject, Vector2.zero);
	}

	[Fact]
	public void TheQuestListShowsTheServersQuestsSortedAndAQuestAcceptedAndClaimedEnds()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			GameHost.StartToMain(url: server.Url);
			// ShowPopup returns the popup, so the tab is set before its first load.
			GL.Inst.PopupMgr.ShowPopup<QuestListPopup>().ActiveTab = GLEnum.QuestListType.Main;
			// The rows appear only after the server's reply, so the wait runs in real time.
			Assert.True(GameHost.StepUntilReal(() => QuestRows().Count > 0));
			GameHost.Step(1f);
			Assert.False(GameHost.Shown("LoadingPopup(Clone)"));

			// The server sends the main quests new (1001) then done (1003); the one to claim comes first.
			Assert.Equal(new[] { (1003L, "Reward"), (1001L, "Accept") }, QuestRows());
			// Claiming a main quest also checks the main-quest story chapter.
			TapQuestButton(1003, "Reward");
			Assert.True(GameHost.StepUntilReal(() => QuestRows().Contains((1003L, "Rewarded"))));

			// The daily tab: its quest (no story) is done once accepted, and ends when claimed.
			GameHost.Tap("QuestListPopup(Clone)/PopupPanel/CommonTabbedFrameUI2(Clone)/Anchor_TL/Offset/TabUI/TabButtons/Btn01");
			GameHost.Step(1f);
			Assert.Equal(new[] { (1002L, "Accept") }, QuestRows());
			// The daily tab fills its update-time label.
			Assert.NotEmpty(GameHost.Label("QuestListPopup(Clone)/PopupPanel/ContentsUI/Anchor_TR/Offset/UpdateTimeUI/TitleLabel"));
			TapQuestButton(1002, "Accept");
			Assert.True(GameHost.StepUntilReal(() => QuestRows().SequenceEqual(new[] { (1002L, "Reward") })));
			TapQuestButton(1002, "Reward");
			Assert.True(GameHost.StepUntilReal(() => QuestRows().SequenceEqual(new[] { (1002L, "Rewarded") })));
			Assert.True(GameHost.StepUntilReal(() => !GameHost.Shown("LoadingPopup(Clone)")));
			// The message lists the errors if any were logged.
			Assert.True(Player.Errors.Count == 0, string.Join("\n", Player.Errors));
		}
	}

	[Fact]
	public void AQuestListTheServerCannotSendShowsTheErrorAndClosesTheList()
	{
		// Nothing listens on this port, so the list's request fails with the network error.
		GameHost.StartToMain(url: "http://127.0.0.1:" + GameHost.FreePort() + "/");
		GL.Inst.PopupMgr.ShowPopup<QuestListPopup>().ActiveTab = GLEnum.QuestListType.Main;
		Assert.True(GameHost.StepUntilReal(() => GameHost.Shown("AlertPopup(Clone)")));
		GameHost.Step(1f);
		Assert.Equal(GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorNetwork), GameHost.Label("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/SimpleUI/LabelOffset/MsgLabel"));

		// Btn00 on the error alert closes both the alert and the quest list.
		GameHost.Tap(ALERT_BUTTONS + "Btn00");
		GameHost.Step(2f);
		Assert.False(GameHost.Shown("QuestListPopup(Clone)"));
		Assert.False(GameHost.Shown("LoadingPopup(Clone)"));
		Assert.False(GL.Inst.PopupMgr.HasPopup());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void APopupLoadsOneStageAFrameAndEachNewOneStacksNearer()
	{
		GameHost.StartToMain();
		GameHost.Tap("Btn_Option_Popup_Open");
		const string TITLE = "OptionPopup(Clone)/PopupPanel/CommonMiniFrameUI(Clone)/Anchor_MM/Offset/TitleUI/LabelOffset/TitleLabel";

		// Frame 1 loads the view, frame 2 fills the frame's title, frame 3 starts the show.
		Player.Step(GameHost.FRAME);
		Assert.True(GL.Inst.PopupMgr.HasPopup());
		// Before the second frame the title label may not exist yet, so null counts as empty.
		Assert.Equal("", GameHost.Label(TITLE) ?? "");
		Player.Step(GameHost.FRAME);
		Assert.Equal("Options", GameHost.Label(TITLE));
		UIPanel options = GameObject.Find("OptionPopup(Clone)/PopupPanel").GetComponent<UIPanel>();
		// The panel stays transparent until the third frame starts the show.
		Assert.Equal(0f, options.alpha);
		Player.Step(GameHost.FRAME);
		Assert.True(options.alpha > 0f);

		GL.Inst.ShowConfirmPopup("Title", "Message", null);
		GameHost.Step(1f);
		UIPanel alert = GameObject.Find("AlertPopup(Clone)/PopupPanel").GetComponent<UIPanel>();
		// The later popup sits ten units lower in z than the earlier one and draws at a greater
		// depth.
		Assert.Equal(149f, options.transform.localPosition.z);
		Assert.Equal(139f, alert.transform.localPosition.z);
		Assert.True(alert.depth > options.depth);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheBackKeyClosesTheLastPopupOnlyWhenItAllows()
	{
		GameHost.StartToMain();
		List<bool> answers = new List<bool>();
		GL.Inst.ShowConfirmPopup("Title", "Message", answers.Add);
		GameHost.Step(1f);
		GL.Inst.ShowLoadingPopup();
		GameHost.Step(1f);

		// The loading popup on top stays, and so does the confirm under it.
		GameHost.Press(KeyCode.Escape);
		GameHost.Step(1f);
		Assert.True(GameHost.Shown("LoadingPopup(Clone)"));
		Assert.True(GameHost.Shown("AlertPopup(Clone)"));

		GL.Inst.HideLoadingPopup();
		GameHost.Step(1f);
		// Once the loading popup is hidden, Escape closes the confirm, which answers false as a
		// cancel does.
		GameHost.Press(KeyCode.Escape);
		GameHost.Step(1f);
		Assert.False(GameHost.Shown("AlertPopup(Clone)"));
		Assert.Equal(new[] { false }, answers);

		// With no popup, it asks to quit.
		GameHost.Press(KeyCode.Escape);
		GameHost.Step(1f);
		Assert.True(GameHost.Shown("AlertPopup(Clone)"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AQueuedPopupShowsAfterTheCurrentOneCloses()
	{
		GameHost.StartToMain();
		// EnqueuePopup returns the instance at once, so its title can be set before it shows.
		AlertPopup first = GL.Inst.PopupMgr.EnqueuePopup<AlertPopup>();
		first.Title = "First";
		AlertPopup second = GL.Inst.PopupMgr.EnqueuePopup<AlertPopup>();
		second.Title = "Second";
		const string TITLE = "AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/TitleUI/LabelOffset/TitleLabel";

		GameHost.Step(1f);
		// The second alert is not created while the first is showing.
		Assert.Equal(1, Player.Objects.Count(o => o.name == "AlertPopup(Clone)"));
		Assert.Equal("First", GameHost.Label(TITLE));
		GameHost.Tap(ALERT_BUTTONS + "Btn00");
		GameHost.Step(1f);
		Assert.Equal("Second", GameHost.Label(TITLE));
		// After the first closes, only the second remains in the manager.
		Assert.Equal(1, GL.Inst.PopupMgr.GetPopupCount());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheQuestListsTimerTicksOnceAnIntervalOfScaledTimeAndStopsWithTime()
	{
		// SimpleTimer as the quest list sets it up: one second, scaled time.
		Player.Reset();
		var timer = new GameObject("timer").AddComponent<SimpleTimer>();
		int calls = 0;
		timer.m_CallBack = () => calls++;
		timer.m_Interval = 1f;

		// Ten steps of 0.25 s make 2.5 s, which holds two full one-second intervals, so there are
		// two calls.
		for (int i = 0; i < 10; i++) Player.Step(0.25f);
		Assert.Equal(2, calls);
		// With timeScale at 0, scaled time no longer advances, and another 2.5 s of steps adds no
		// calls.
		Time.timeScale = 0f;
		for (int i = 0; i < 10; i++) Player.Step(0.25f);
		Assert.Equal(2, calls);
		Assert.Empty(Player.Errors);
	}
}
