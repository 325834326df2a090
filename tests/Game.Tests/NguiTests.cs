using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using Object = UnityEngine.Object;

// The UI library stand-in's rules that the game's screens rest on.
public class NguiTests
{
	class Popup : MonoBehaviour
	{
		public List<string> Calls = new List<string>();
		void Button_Yes() { Calls.Add("yes"); }
		void OnPick(GameObject button) { Calls.Add("pick " + button.name); }
		void OnExit(GameObject button) { Calls.Add("exit " + button.name); }
		void OnScrollValueChange() { Calls.Add("scroll"); }
		void OnPress(bool pressed) { Calls.Add("press " + pressed); }
		void OnClick() { Calls.Add("click " + (UICamera.selectedObject == gameObject)); }
		void OnDrag(Vector2 delta) { Calls.Add("drag " + delta.x); }
	}

	static void Steps(int count, float dt)
	{
		for (int i = 0; i < count; i++) Player.Step(dt);
	}

	[Fact]
	public void ATapRunsTheButtonsDelegatesAndTheButtonMessageReachesAPrivateHandler()
	{
		Player.Reset();
		var screen = new GameObject("Popup").AddComponent<Popup>();
		var yes = new GameObject("YesBtn");
		var button = yes.AddComponent<UIButton>();
		EventDelegate.Add(button.onClick, new EventDelegate(screen, "Button_Yes"));
		// the form with the button's own object as the argument (GL.InstallButtonEventWithTarget)
		var pick = new EventDelegate(screen, "OnPick");
		pick.parameters[0] = new EventDelegate.Parameter { value = yes, expectedType = typeof(GameObject) };
		EventDelegate.Add(button.onClick, pick);
		var exit = new GameObject("ExitBtn").AddComponent<UIButtonMessage>();
		exit.target = screen.gameObject;
		exit.functionName = "OnExit";

		yes.SendMessage("OnClick");
		exit.gameObject.SendMessage("OnPress", true);
		exit.gameObject.SendMessage("OnClick");

		Assert.Equal(new[] { "yes", "pick YesBtn", "exit ExitBtn" }, screen.Calls);
		Assert.Equal("Button_Yes", button.onClick[0].methodName);
	}

	[Fact]
	public void AMergeLabelTweenEndsAtToAfterDelayAndDurationThenReportsOnce()
	{
		Player.Reset();
		string root = Path.Combine(Path.GetTempPath(), "ngui-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(root);
		File.WriteAllText(Path.Combine(root, "MergeEffect.prefab"),
			".        MergeEffect MergeEffect.m_Particle = Fx MergeEffect.m_ParticleObj = Fx MergeEffect.UILabel = Label MergeEffect.m_TweenPosition = Label\n" +
			"Fx       ParticleSystem\n" +
			"Label    UILabel TweenPosition TweenPosition.delay = 0.2 TweenPosition.duration = 0.5 TweenPosition.eventReceiver = . TweenPosition.callWhenFinished = UILabelEnd\n");
		Player.ResourcesRoot = root;
		var effect = Object.Instantiate(Resources.Load("MergeEffect")) as GameObject;
		var label = effect.transform.Find("Label").GetComponent<UILabel>();
		var tween = label.GetComponent<TweenPosition>();
		tween.enabled = false;
		int finished = 0;
		tween.AddOnFinished(() => finished++);
		Player.Step(0.1f);
		Assert.Equal(Vector3.zero, label.transform.localPosition);

		effect.GetComponent<MergeEffect>().OnlyCountEffect(8);
		Steps(6, 0.1f);
		Assert.True(label.enabled);
		Assert.True(label.transform.localPosition.y < 50f);
		Player.Step(0.1f);

		Assert.Equal("+ 2", label.text);
		Assert.Equal(new Vector3(0, 50, 0), label.transform.localPosition);
		Assert.False(label.enabled);
		Assert.False(tween.enabled);
		Assert.Equal(1, finished);
		label.enabled = true;
		Player.Step(0.1f);
		Assert.Equal(1, finished);
		Assert.True(label.enabled);
	}

	[Fact]
	public void IgnoreTimeScaleRunsATweenWhileTimeIsStopped()
	{
		Player.Reset();
		var real = new GameObject("Real").AddComponent<UISprite>();
		var realFade = real.gameObject.AddComponent<TweenAlpha>();
		realFade.from = 1f;
		realFade.to = 0f;
		realFade.duration = 0.3f;
		realFade.ignoreTimeScale = true;
		var scaled = new GameObject("Scaled").AddComponent<UISprite>();
		var scaledFade = scaled.gameObject.AddComponent<TweenAlpha>();
		scaledFade.from = 1f;
		scaledFade.to = 0f;
		scaledFade.duration = 0.3f;
		scaledFade.ignoreTimeScale = false;

		Time.timeScale = 0f;
		Steps(4, 0.1f);
		Assert.Equal(0f, real.alpha);
		Assert.Equal(1f, scaled.alpha);
		Assert.True(scaledFade.enabled);

		Time.timeScale = 1f;
		Steps(3, 0.1f);
		Assert.Equal(0f, scaled.alpha);
	}

	[Fact]
	public void ALabelsPrintedSizeGrowsWithItsTextAndLines()
	{
		Player.Reset();
		var label = new GameObject("SimpleMsgLabel").AddComponent<UILabel>();
		label.fontSize = 20;

		label.text = "OK";
		Assert.Equal(new Vector2(20, 20), label.printedSize);
		label.text = "[ff0000]Cancel[-]";
		Assert.Equal(new Vector2(60, 20), label.printedSize);
		label.text = "Cancel\nOK";
		Assert.Equal(new Vector2(60, 40), label.printedSize);
		// AlertPopupSimpleUI: too wide for the screen, the label wraps at its width and grows down
		label.overflowMethod = UILabel.Overflow.ResizeHeight;
		label.width = 40;
		Assert.Equal(new Vector2(40, 60), label.printedSize);
		Assert.Equal(60, label.height);
	}

	[Fact]
	public void ABackdropAnchoredToTheUICameraCoversItsViewWithTheMargin()
	{
		Player.Reset();
		var cam = new GameObject("UICamera").AddComponent<Camera>();
		cam.orthographicSize = 960f;
		var plane = new GameObject("PopupBGPlane").AddComponent<UISprite>();
		plane.transform.localPosition = new Vector3(300, 300, 0);
		plane.updateAnchors = UIRect.AnchorUpdate.OnStart;
		plane.leftAnchor.target = cam.transform;
		plane.leftAnchor.absolute = -96;
		plane.rightAnchor.target = cam.transform;
		plane.rightAnchor.absolute = 96;
		plane.topAnchor.target = cam.transform;
		plane.topAnchor.absolute = 96;
		plane.bottomAnchor.target = cam.transform;
		plane.bottomAnchor.absolute = -96;
		plane.ResetAnchors();

		Player.Step(0.1f);

		Assert.Equal(1080 + 192, plane.width);
		Assert.Equal(1920 + 192, plane.height);
		Assert.Equal(Vector3.zero, plane.transform.localPosition);
	}

	[Fact]
	public void AScrollViewResetsToTheTopMovesItsBarAndIsHeldWithinItsContent()
	{
		Player.Reset();
		var screen = new GameObject("List").AddComponent<Popup>();
		var panelObj = new GameObject("ItemPanel");
		var panel = panelObj.AddComponent<UIPanel>();
		panel.baseClipRegion = new Vector4(0, 0, 400, 300);
		var scroll = panelObj.AddComponent<UIScrollView>();
		scroll.verticalScrollBar = new GameObject("ScrollBar").AddComponent<UIScrollBar>();
		scroll.verticalScrollBar.onChange.Add(new EventDelegate(screen, "OnScrollValueChange"));
		for (int i = 0; i < 10; i++)
		{
			var row = new GameObject("Row" + i).AddComponent<UISprite>();
			row.transform.parent = panelObj.transform;
			row.transform.localPosition = new Vector3(0, -100 * i, 0);
		}

		scroll.ResetPosition();
		Assert.Equal(0f, scroll.verticalScrollBar.value);
		Assert.Equal(50f, panel.baseClipRegion.y + panel.clipOffset.y + 150f);

		scroll.MoveRelative(new Vector3(0, 350, 0));
		Assert.Equal(0.5f, scroll.verticalScrollBar.value, 4);
		Assert.Equal(new[] { "scroll" }, screen.Calls);

		scroll.MoveRelative(new Vector3(0, 1000, 0));
		Assert.True(scroll.RestrictWithinBounds(true));
		Assert.Equal(1f, scroll.verticalScrollBar.value, 4);
		Assert.Equal(-950f, panel.baseClipRegion.y + panel.clipOffset.y - 150f, 3);
	}

	[Fact]
	public void ATapTellsOnTouchBeforePressAndClickAndResetDropsTheRegisteredCallbacks()
	{
		Player.Reset();
		var screen = new GameObject("Map").AddComponent<Popup>();
		// ScreenEffectScene registers both and reads lastEventPosition in onTouch
		UICamera.onTouch += go => screen.Calls.Add("touch " + go.name + " " + UICamera.lastEventPosition.x);
		UICamera.onDrag += (go, delta) => screen.Calls.Add("onDrag " + delta.x);

		UICamera.Tap(screen.gameObject, new Vector2(40, 50));
		UICamera.Drag(screen.gameObject, new Vector2(-3, 0));
		Assert.Equal(new[] { "touch Map 40", "press True", "press False", "click True", "onDrag -3", "drag -3" }, screen.Calls);
		Assert.Equal(-3f, UICamera.currentTouch.delta.x);

		Player.Reset();
		Assert.Null(UICamera.onTouch);
		Assert.Null(UICamera.onDrag);
		Assert.Null(UICamera.selectedObject);
	}

	[Fact]
	public void AViewsSecondTweenScaleStartsDisabledAndPlaysOnlyOnceEnabled()
	{
		Player.Reset();
		string root = Path.Combine(Path.GetTempPath(), "ngui-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(root);
		// Orpheus_MainUI's chapter icon: the first TweenScale hides the old icon, the second shows the new one
		File.WriteAllText(Path.Combine(root, "TopMenu.prefab"),
			"State/Icon  UISprite TweenScale TweenScale TweenScale.enabled = false TweenScale.to = 0, 0, 1 " +
			"TweenScale#2.enabled = false TweenScale#2.from = 0, 0, 1 TweenScale#2.duration = 0.2\n");
		Player.ResourcesRoot = root;
		var menu = Object.Instantiate(Resources.Load("TopMenu")) as GameObject;
		var icon = menu.transform.Find("State/Icon");
		var tweens = icon.GetComponents<TweenScale>();
		Assert.Equal(2, tweens.Length);
		Assert.Equal(new Vector3(0, 0, 1), tweens[0].to);
		Assert.Equal(new Vector3(0, 0, 1), tweens[1].from);

		Steps(3, 0.1f);
		Assert.False(tweens[0].enabled || tweens[1].enabled);
		Assert.Equal(Vector3.one, icon.localScale);

		tweens[1].ResetToBeginning();
		tweens[1].enabled = true;
		Assert.Equal(new Vector3(0, 0, 1), icon.localScale);
		Steps(4, 0.1f);
		Assert.Equal(Vector3.one, icon.localScale);
		Assert.False(tweens[1].enabled);
	}
}
