using System.Collections.Generic;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// Popups: the shared views, the alert / confirm, loading and choice popups.
public class PopupTests
{
	[Fact]
	public void ConfirmAnsweredCancelCallsBackFalseAfterTheHide()
	{
		GameHost.StartToMain();
		List<bool> answers = new List<bool>();
		GL.Inst.ShowConfirmPopup("Title", "Message", answers.Add);
		GameHost.Step(1f);

		UICamera.Tap(GameObject.Find("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn01"), Vector2.zero);
		Player.Step(GameHost.FRAME);
		Assert.Empty(answers);
		Assert.NotNull(GameObject.Find("AlertPopup(Clone)"));

		GameHost.Step(1f);
		Assert.Equal(new[] { false }, answers);
		Assert.Null(GameObject.Find("AlertPopup(Clone)"));
		Assert.False(GL.Inst.PopupMgr.HasPopup());
		Assert.Empty(Player.Errors);
	}
}
