/*
 * Runs the startup splash scene: it shows each entry of a logo list with a fade-in for a fixed
 * time, then drives the startup loading sequence. When the last logo finishes, the static
 * appStartOK flag opens a second phase in UpdateScene. That phase starts the local data load at
 * once, and calls GL.Inst.InitManagers after a short delay. The OK callback then lets bundle
 * loading begin after the same delay. Both loads feed one progress bar at half weight each, and
 * the resource completion callback moves on to the main scene.
 */
using UnityEngine;

public class LogoScene : FadableScene
{
	/// <summary>
	/// Being static, this outlives the scene object, so any later instance of this scene in the
	/// same run starts with the value left here.
	/// </summary>
	private static bool appStartOK = false;

	private const string SCENE_RES_PATH = "Prefabs/LogoScene/";

	private const string SCENE_TEX_PATH = "Textures/Logo/";

	private const float SHOW_DURATION = 0.5f;

	private GameObject m_GameUIRootObj;

	private GameObject m_LogoPanelObj;

	private GameObject m_LogoTextureObj;

	private GameObject m_LogoBGSpriteObj;

	private UITexture m_LogoTexture;

	private UISprite m_LogoBGSprite;

	public LogoLoding m_LogoLoding;

	private GameObject m_LogoLodingObj;

	private System.Collections.Generic.List<LogoData> m_LogoDataList;

	[SerializeField]
	private GameObject m_AnchorTLObj;

	[SerializeField]
	private GameObject m_PlatformLogoObj;

	[SerializeField]
	private GameObject m_GoogleLogoObj;

	[SerializeField]
	private GameObject m_AppleLogoObj;

	private int m_CurrLogoIndex;

	private float m_CurrDeltaTime;

	/// <summary>
	/// Cleared by UpdateCheckInit, so InitManagers runs once per scene instance.
	/// </summary>
	private bool m_CheckInit = true;

	private bool m_IsVideoLoad;

	private bool m_IsVideoPlay;

	private bool m_IsVideoStart;

	/// <summary>
	/// Shared delay timer for UpdateCheckInit and UpdateLoadBundleData; each resets it to zero when
	/// its delay expires.
	/// </summary>
	private float m_ActionDelayDeltaTime;

	private const float ACTION_DELAY_DURATION = 0.25f;

	private bool m_LoadBundleData;

	private bool m_loadVN;

	private bool m_bundleStart;

	private readonly Color32 KAKAO_BG_COLOR = new Color32((byte)250, (byte)225, (byte)0, byte.MaxValue);

	private struct LogoData
	{
		public string m_SpriteName;

		public Color m_BGColor;

		public LogoType m_LogoType;

		public StretchMethod m_StretchMethod;

		public LogoData(string spriteName, Color bgColor, LogoType logoType, StretchMethod stretchMethod)
		{
			m_SpriteName = spriteName;
			m_BGColor = bgColor;
			m_LogoType = logoType;
			m_StretchMethod = stretchMethod;
		}
	}

	private enum LogoType
	{
		None = -1,
		Image,
		Video
	}

	private enum StretchMethod
	{
		None,
		Fit,
		Fill
	}

	/// <summary>
	/// Fills the logo list and resets the index and timer; UpdateScene reads both from the first
	/// frame on.
	/// </summary>
	public override void LoadScene()
	{
		m_ShowBGPattern = false;
		m_BGColor = Color.black;
		base.LoadScene();
		FindGameObjects();
		InitScripts();
		m_LogoDataList = new System.Collections.Generic.List<LogoData>();

		m_LogoDataList.Add(new LogoData("Logo_Game", Color.white, LogoType.Image, StretchMethod.None));

		foreach (LogoData current in m_LogoDataList)
		{
			if (current.m_LogoType == LogoType.Video)
			{
				break;
			}
		}
		m_CurrLogoIndex = 0;
		m_CurrDeltaTime = 0f;
		GL.Inst.HideLoadingPopup();
	}

	public override void LateLoadScene()
	{
		GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, GLEnum.LogoSceneSound.EFM_Logo);
	}

	/// <summary>
	/// The loading bar is parented under the panel, so destroying the panel removes it as well.
	/// </summary>
	public override void DestroyScene()
	{
		GL.Inst.InitLang();
		UnityEngine.Object.Destroy(this.m_LogoPanelObj);
		base.DestroyScene();
	}

	public override void UpdateScene()
	{
		base.UpdateScene();

		// Once the index reaches the list count, logo display stops for good; the index is never
		// decremented.
		if(m_CurrLogoIndex < this.m_LogoDataList.Count)
		{
			ShowLogoUpdate();
		}
		
		if (LogoScene.appStartOK)
		{
			if (m_CheckInit)
			{
				UpdateCheckInit();
			}

			// This runs on the same frame appStartOK first turns true, without waiting for the
			// InitManagers delay.
			if (!m_loadVN)
			{
				GL.Inst.LocalDataMgr.LoadVNDataBase(LocalDataProgresscAtion, OK);
				m_loadVN = true;
			}


            // m_LoadBundleData is set when the last logo ends, and m_bundleStart is set only by
            // OK. Bundle loading therefore waits for both.
            if (this.m_LoadBundleData && this.m_bundleStart)
			{
				UpdateLoadBundleData();
			}
		}
	}

	private void FindGameObjects()
	{
		// Transform.Find returns null for a missing child, and reading .gameObject on it then
		// throws, so the prefab must contain every child named here. These lookups replace any
		// values assigned to the serialized fields.
		m_GameUIRootObj = GL.Inst.GameUIRootObj;
		m_LogoPanelObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/LogoScene/LogoPanel")) as GameObject;
		m_LogoPanelObj.transform.parent = m_GameUIRootObj.transform;
		this.m_LogoTextureObj = this.m_LogoPanelObj.transform.Find("LogoTexture").gameObject;
		this.m_LogoTexture = this.m_LogoTextureObj.GetComponent<UITexture>();
		this.m_LogoBGSpriteObj = this.m_LogoPanelObj.transform.Find("BGSprite").gameObject;
		this.m_LogoBGSprite = this.m_LogoBGSpriteObj.GetComponent<UISprite>();
		this.m_LogoLodingObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/LogoScene/LogoLoding")) as GameObject;
		this.m_LogoLodingObj.transform.parent = this.m_LogoPanelObj.transform;
		this.m_LogoLodingObj.transform.localPosition = Vector3.zero;
		this.m_LogoLoding = this.m_LogoLodingObj.GetComponent<LogoLoding>();
		this.m_AnchorTLObj = this.m_LogoPanelObj.transform.Find("Anchor_TL").gameObject;
		this.m_PlatformLogoObj = this.m_LogoPanelObj.transform.Find("Anchor_BR").gameObject;
		this.m_GoogleLogoObj = this.m_PlatformLogoObj.transform.Find("LogoGoogle").gameObject;
		this.m_AppleLogoObj = this.m_PlatformLogoObj.transform.Find("LogoApple").gameObject;
	}

	private void InitScripts()
	{
		GL.Inst.UICamera.transform.localPosition = new Vector3(0f, 0f, -10f);
		// Extends the background past each camera edge by a tenth of UICameraSize. For example, a
		// size of 720 gives a margin of 72: left -72, right +72, top +72, bottom -72.
		int margin = (int)(GL.Inst.UICameraSize * 0.1f);
		this.m_LogoBGSprite.updateAnchors = UIRect.AnchorUpdate.OnStart;
		this.m_LogoBGSprite.leftAnchor.target = GL.Inst.UICamera.transform;
		this.m_LogoBGSprite.leftAnchor.absolute = -margin;
		this.m_LogoBGSprite.rightAnchor.target = GL.Inst.UICamera.transform;
		this.m_LogoBGSprite.rightAnchor.absolute = margin;
		this.m_LogoBGSprite.topAnchor.target = GL.Inst.UICamera.transform;
		this.m_LogoBGSprite.topAnchor.absolute = margin;
		this.m_LogoBGSprite.bottomAnchor.target = GL.Inst.UICamera.transform;
		this.m_LogoBGSprite.bottomAnchor.absolute = -margin;
		this.m_LogoBGSprite.ResetAnchors();
		Vector3 localPosition = Vector3.zero;
		// With a 1280x720 screen size, the top-left anchor lands at (-590, 310) and the
		// bottom-right anchor at (540, -310).
		localPosition.x = GL.Inst.UICameraScreenSize.x * 0.5f * -1f + 50f;
		localPosition.y = GL.Inst.UICameraScreenSize.y * 0.5f - 50f;
		this.m_AnchorTLObj.transform.localPosition = localPosition;
		localPosition.x = GL.Inst.UICameraScreenSize.x * 0.5f - 100f;
		localPosition.y = GL.Inst.UICameraScreenSize.y * 0.5f * -1f + 50f;
		this.m_PlatformLogoObj.transform.localPosition = localPosition;
		this.m_GoogleLogoObj.SetActive(GL.Inst.ClientMarket == GLEnum.MarketType.GooglePlay);
		this.m_AppleLogoObj.SetActive(GL.Inst.ClientMarket == GLEnum.MarketType.AppleStore);
	}

	private void StretchTexture(StretchMethod method, UITexture texture)
	{
		switch (method)
		{
		case StretchMethod.None:
			return;
		case StretchMethod.Fit:
			GL.Inst.StretchToFit(GL.Inst.UICamera, texture);
			return;
		case StretchMethod.Fill:
			GL.Inst.StretchToFill(GL.Inst.UICamera, texture);
			return;
		default:
			return;
		}
	}

	private bool SetLogoTexture()
	{
		// Resets to a 1x1 blank texture with full UVs. If the image fails to load, nothing larger
		// is left over from an earlier logo.
		this.m_LogoTexture.mainTexture = null;
		this.m_LogoTexture.uvRect = new Rect(0f, 0f, 1f, 1f);
		this.m_LogoTexture.width = 1;
		this.m_LogoTexture.height = 1;
		// Returns false only for video, which tells ShowLogoUpdate not to fade in yet. Images and
		// any other type return true.
		switch (this.m_LogoDataList[this.m_CurrLogoIndex].m_LogoType)
		{
		case LogoType.Image:
		{
			this.m_LogoTextureObj.SetActive(true);
			Texture texture = Resources.Load(
				LogoScene.SCENE_TEX_PATH + this.m_LogoDataList[this.m_CurrLogoIndex].m_SpriteName) as Texture;
			this.m_LogoTexture.mainTexture = texture;
			if (texture != null)
			{
				// The native texture size is applied before stretching, so Fit and Fill work from
				// the real image dimensions.
				this.m_LogoTexture.width = texture.width;
				this.m_LogoTexture.height = texture.height;
			}
			this.StretchTexture(this.m_LogoDataList[this.m_CurrLogoIndex].m_StretchMethod, this.m_LogoTexture);
			this.m_LogoBGSprite.color = this.m_LogoDataList[this.m_CurrLogoIndex].m_BGColor;
			return true;
		}
		case LogoType.Video:
			this.m_LogoTextureObj.SetActive(true);
			this.m_LogoBGSprite.color = this.m_LogoDataList[this.m_CurrLogoIndex].m_BGColor;
			// This flag stalls ShowLogoUpdate until OnVideoLoad or OnVideoError clears it.
			this.m_IsVideoLoad = true;
			return false;
		}
		return true;
	}

	private void ShowLogoUpdate()
	{
		if (this.m_IsVideoLoad)
		{
			return;
		}
		// No step advances while the base class reports a fade, so the display timer counts only
		// after a fade-in finishes.
		if (this.IsFadeIn || this.IsFadeOut)
		{
			return;
		}
		if (this.m_IsVideoPlay)
		{
			return;
		}
		if (this.m_IsVideoStart)
		{
			this.VideoPlay();
			return;
		}
		// The timer is exactly zero only on the first frame of each logo, because it is reset to 0
		// on every advance.
		if (this.m_CurrDeltaTime == 0f)
		{
			if (this.SetLogoTexture())
			{
				this.DoFadeIn();
			}
		}
		if (this.m_CurrDeltaTime < SHOW_DURATION)
		{
			// In the same frame as the fade-in, the timer already moves past zero, so the logo
			// set-up is not repeated.
			this.m_CurrDeltaTime += Time.deltaTime;
		}
		else
		{
			this.m_CurrLogoIndex++;
			this.m_CurrDeltaTime = 0f;
			// With the single entry in the list, this fires after roughly half a second of display
			// once the fade is done.
			if (this.m_CurrLogoIndex == this.m_LogoDataList.Count)
			{
				LogoScene.appStartOK = true;
				m_LoadBundleData = true;
				GL.Inst.InitLang();
				DataInit();
			}
		}
	}

	private void VideoPlay()
	{
		this.m_IsVideoStart = false;
		this.m_IsVideoPlay = true;
	}

	private void OnVideoLoad()
	{
		this.StretchTexture(this.m_LogoDataList[this.m_CurrLogoIndex].m_StretchMethod, this.m_LogoTexture);
		this.DoFadeIn();
		this.m_IsVideoStart = true;
		this.m_IsVideoLoad = false;
	}

	private void OnVideoEnd()
	{
		// Setting the timer to the full duration makes the next ShowLogoUpdate advance to the
		// following logo.
		this.m_CurrDeltaTime = SHOW_DURATION;
		this.m_IsVideoPlay = false;
	}

	private void OnVideoError()
	{
		// After an error the timer keeps its current value, so the logo stays up for the rest of
		// its duration with no fade-in.
		this.m_IsVideoLoad = false;
		this.m_IsVideoPlay = false;
		this.m_IsVideoStart = false;
	}

	private void DataInit()
	{
		// This is always true when called from ShowLogoUpdate, which sets the flag just before the
		// call.
		if (appStartOK)
		{
			string jsonText = "{\"NickNameAliasString\": \"[player]\"}";
			DM.CodeDataExtractor.ExtractManageInfoData(jsonText);
		}
	}

	private void UpdateCheckInit()
	{
		this.m_ActionDelayDeltaTime += Time.deltaTime;
		if (this.m_ActionDelayDeltaTime < ACTION_DELAY_DURATION)
		{
			return;
		}
		this.m_CheckInit = false;
		this.m_ActionDelayDeltaTime = 0f;
		GL.Inst.InitManagers();
	}

	private void UpdateLoadBundleData()
	{
		this.m_ActionDelayDeltaTime += Time.deltaTime;
		if (this.m_ActionDelayDeltaTime < ACTION_DELAY_DURATION)
		{
			return;
		}
		this.m_LoadBundleData = false;
		this.m_ActionDelayDeltaTime = 0f;
		GL.Inst.ResourceMgr.LoadResource(this.LoadResourceCompletionCallBack, BundleProgresscAtion);
	}

	/// <summary>
	/// Both outcomes set appStartOK and call NextScene, a failure once its alert is confirmed. Only
	/// success records the server ID and builds the global sound list.
	/// </summary>
	private void LoadResourceCompletionCallBack(ResCompResult result)
	{
		bool is_success = result.IsSuccess;
		if (is_success)
		{
			DM.Inst.ConfigData.LastServerID = DM.Inst.ConfigData.ServerID;
			GL.Inst.SoundMgr.MakeGlobalSoundList();
		}
		else
		{
			string messageString = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorBundleDataVersionWithPoint, new object[]
			{
				result.Error ?? "Unknown"
			});
			GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.NTMSG_ErrorTitle, messageString, NTErrorCallBackServerChange);
		}
		LogoScene.appStartOK = true;
		if (is_success)
		{
			NextScene();
		}
	}

	private void NTErrorCallBackServerChange(bool ok)
	{
		// The ok value is ignored, so the alert continues to the main scene whichever way it is
		// closed.
		NextScene();
	}

	public void NextScene()
	{
		LaunchNextScene(GLEnum.SceneType.Orpheus_Main, false);
	}

	public void LocalDataProgresscAtion(float _addValue)
	{
		// Each source adds half its increment. If local data and bundles each report a total of 1,
		// the bar ends at 1; a 0.4 step here adds 0.2.
		this.m_LogoLoding.ProgressValue += _addValue / 2f;
	}

	public void OK(bool _value)
    {
		// This is the only place m_bundleStart is set, which makes the local data load's
		// completion the gate for bundle loading.
		m_bundleStart = true;
    }

	public void BundleProgresscAtion(float _addValue)
	{
		this.m_LogoLoding.ProgressValue += _addValue / 2f;
	}
}
