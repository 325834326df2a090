using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using Object = UnityEngine.Object;

#pragma warning disable CS0649 // fields that JsonUtility fills

// The engine stand-in's rules that the game's jobs rest on.
public class EngineTests
{
	class Probe : MonoBehaviour
	{
		public static List<string> Log = new List<string>();
		public int m_Value;
		void Awake() { Log.Add("Awake " + m_Value); }
		void OnEnable() { Log.Add("OnEnable"); }
		void Start() { Log.Add("Start"); }
		void Update() { Log.Add("Update"); }
		void OnDestroy() { Log.Add("OnDestroy"); }
	}

	class Holder : MonoBehaviour
	{
		public GameObject m_Child;
		public Texture m_Art;
		[SerializeField] Holder m_Self;
		public void SetSelf() { m_Self = this; }
		public Holder Self { get { return m_Self; } }
	}

	[Serializable]
	struct Entry
	{
		public int id;
		public SystemLanguage lang;
	}

	[Serializable]
	class SaveData
	{
		[SerializeField] int hammer;
		public List<Entry> list;
		public DateTime when;
		public int Hammer { get { return hammer; } }
	}

	static string TempDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "engine-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	[Fact]
	public void AwakeWaitsForActivationAndStartRunsBeforeTheFirstUpdate()
	{
		Player.Reset();
		Probe.Log.Clear();
		var go = new GameObject("probe");
		go.SetActive(false);
		var probe = go.AddComponent<Probe>();
		Assert.Empty(Probe.Log);

		probe.m_Value = 7;
		go.SetActive(true);
		Assert.Equal(new[] { "Awake 7", "OnEnable" }, Probe.Log);
		Player.Step(0.1f);
		Assert.Equal(new[] { "Awake 7", "OnEnable", "Start", "Update" }, Probe.Log);
	}

	[Fact]
	public void SimpleTimerCallsBackEachIntervalOfRealTimeWhilePaused()
	{
		Player.Reset();
		Time.timeScale = 0f;
		var timer = new GameObject("timer").AddComponent<SimpleTimer>();
		int calls = 0;
		timer.m_CallBack = () => calls++;
		timer.m_Interval = 0.3f;
		timer.m_IgnoreTimeScale = true;

		for (int i = 0; i < 10; i++) Player.Step(0.125f);
		Assert.Equal(3, calls);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void StaticCoroutineWaitsForTheNestedRoutineInScaledTimeThenRemovesItsRunner()
	{
		Player.Reset();
		int done = 0;
		IEnumerator Routine()
		{
			yield return new WaitForSeconds(1f);
			done++;
		}
		Time.timeScale = 0.5f;
		StaticCoroutine.DoCoroutine(Routine());

		for (int i = 0; i < 9; i++) Player.Step(0.2f);
		Assert.Equal(0, done);
		Assert.NotNull(GameObject.Find("StaticCoroutine"));
		Player.Step(0.2f);
		Player.Step(0.2f);
		Assert.Equal(1, done);
		Assert.Null(GameObject.Find("StaticCoroutine"));
	}

	[Fact]
	public void DestroyTakesEffectAtTheEndOfTheFrameAndThenTheObjectEqualsNull()
	{
		Player.Reset();
		Probe.Log.Clear();
		var go = new GameObject("doomed");
		var self = go.AddComponent<SelfActionCall>();
		go.AddComponent<Probe>();

		self.DestroySelf();
		Assert.True(go != null);
		Assert.Same(go, GameObject.Find("doomed"));
		Player.Step(0.1f);
		Assert.True(go == null);
		Assert.False(self);
		Assert.Null(GameObject.Find("doomed"));
		Assert.Equal("OnDestroy", Probe.Log[Probe.Log.Count - 1]);
	}

	[Fact]
	public void InstantiatePointsReferencesIntoTheCopyAtTheCopiesAndKeepsAssets()
	{
		Player.Reset();
		var root = new GameObject("root");
		var child = new GameObject("child");
		child.transform.parent = root.transform;
		child.SetActive(false);
		var holder = root.AddComponent<Holder>();
		holder.m_Child = child;
		holder.m_Art = new Texture2D(4, 4);
		holder.SetSelf();

		var copy = Object.Instantiate(root);
		var copied = copy.GetComponent<Holder>();
		Assert.Equal("root(Clone)", copy.name);
		Assert.Same(copy.transform.Find("child").gameObject, copied.m_Child);
		Assert.False(copied.m_Child.activeSelf);
		Assert.Same(copied, copied.Self);
		Assert.Same(holder.m_Art, copied.m_Art);
	}

	[Fact]
	public void AViewFromResourcesBuildsItsObjectsComponentsAndSerializedFields()
	{
		Player.Reset();
		string root = TempDir();
		Directory.CreateDirectory(Path.Combine(root, "Prefabs"));
		File.WriteAllText(Path.Combine(root, "Prefabs", "Panel.prefab"),
			"# a test view\n" +
			"Body         SimpleTimer.m_Interval = 2.5\n" +
			"-Body/Hidden SelfActionCall\n" +
			"Body/Fx      ParticleSystem\n" +
			".            ParticleIgnoreTimeScale.m_ParticleSystem = Body/Fx\n");
		Player.ResourcesRoot = root;

		Assert.Null(Resources.Load("Prefabs/Missing"));
		var panel = Object.Instantiate(Resources.Load("prefabs/Panel")) as GameObject;
		Assert.Equal("Panel(Clone)", panel.name);
		Assert.Equal(2.5f, panel.transform.Find("Body").GetComponent<SimpleTimer>().m_Interval);
		Assert.False(panel.transform.Find("Body/Hidden").gameObject.activeSelf);
		Assert.NotNull(panel.transform.Find("Body/Hidden").GetComponent<SelfActionCall>());
		Assert.Same(panel.transform.Find("Body/Fx").GetComponent<ParticleSystem>(), panel.GetComponent<ParticleIgnoreTimeScale>().m_ParticleSystem);
	}

	[Fact]
	public void PlayerPrefsAreReadBackFromTheirFileAfterAReload()
	{
		Player.Reset();
		string data = TempDir();
		Player.DataPath = data;
		PlayerPrefs.SetInt("StageInfo_1_1_Result", 3);
		PlayerPrefs.SetString("Item", "{\"hammer\":3}");

		Player.Reset();
		Player.DataPath = data;
		Assert.Equal(3, PlayerPrefs.GetInt("StageInfo_1_1_Result"));
		Assert.Equal("{\"hammer\":3}", PlayerPrefs.GetString("Item"));
	}

	[Fact]
	public void JsonUtilityReadsPrivateSerializedFieldsAndListsOfStructsAndSkipsTheRest()
	{
		var save = JsonUtility.FromJson<SaveData>("{\"hammer\":3,\"list\":[{\"id\":1,\"lang\":22}],\"when\":\"2020-01-01\"}");
		Assert.Equal(3, save.Hammer);
		Assert.Equal(SystemLanguage.Japanese, save.list[0].lang);
		Assert.Equal(default(DateTime), save.when);

		string json = JsonUtility.ToJson(save);
		Assert.Contains("\"hammer\":3", json);
		Assert.Contains("\"lang\":22", json);
		Assert.DoesNotContain("Hammer", json);
		Assert.DoesNotContain("when", json);
	}

	[Fact]
	public void ATextAssetsBytesOpenAsABundleOfTextAssets()
	{
		Player.Reset();
		string root = TempDir();
		File.WriteAllText(Path.Combine(root, "VisualNovelJson_EN_7.bytes"), "=== vnSceneData_7.json\n{\"ResCode\":0}\n=== other.json\n[]\n", Encoding.UTF8);
		Player.ResourcesRoot = root;

		var bundle = AssetBundle.LoadFromMemory(Resources.Load<TextAsset>("VisualNovelJson_EN_7").bytes);
		Assert.Equal("{\"ResCode\":0}", ((TextAsset)bundle.LoadAsset("vnSceneData_7.json", typeof(TextAsset))).text);
		Assert.Equal("[]", ((TextAsset)bundle.LoadAsset("other", typeof(TextAsset))).text);
		Assert.Equal("{\"ResCode\":0}", ((TextAsset)bundle.LoadAllAssetsAsync(typeof(TextAsset)).asset).text);
	}
}
