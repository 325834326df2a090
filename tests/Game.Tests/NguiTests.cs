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
		void OnExit(GameObject button) { Calls.Add("exit " + button.name); }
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
		var exit = new GameObject("ExitBtn").AddComponent<UIButtonMessage>();
		exit.target = screen.gameObject;
		exit.functionName = "OnExit";

		yes.SendMessage("OnClick");
		exit.gameObject.SendMessage("OnClick");

		Assert.Equal(new[] { "yes", "exit ExitBtn" }, screen.Calls);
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
		Func<bool, UISprite> fade = ignoreTimeScale =>
		{
			var sprite = new GameObject("Fade").AddComponent<UISprite>();
			var tween = sprite.gameObject.AddComponent<TweenAlpha>();
			tween.from = 1f;
			tween.to = 0f;
			tween.duration = 0.3f;
			tween.ignoreTimeScale = ignoreTimeScale;
			return sprite;
		};
		UISprite real = fade(true), scaled = fade(false);

		Time.timeScale = 0f;
		Steps(4, 0.1f);
		Assert.Equal(0f, real.alpha);
		Assert.Equal(1f, scaled.alpha);
	}

	[Fact]
	public void ALabelsPrintedSizeGrowsWithItsTextAndLines()
	{
		Player.Reset();
		var label = new GameObject("SimpleMsgLabel").AddComponent<UILabel>();
		label.fontSize = 20;

		label.text = "OK";
		Assert.Equal(new Vector2(20, 20), label.printedSize);
		label.text = "Cancel\nOK";
		Assert.Equal(new Vector2(60, 40), label.printedSize);
	}
}
