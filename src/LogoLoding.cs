using UnityEngine;

/// <summary>
/// Loading bar of the logo scene. ProgressValue (0 to 1) fills the bar and its percent label.
/// </summary>
[AddComponentMenu("Project/Scene/LogoScene/LogoLoding")]
public class LogoLoding : MonoBehaviour
{
	private UISlider	m_ProgressBar = null;
	private UILabel		m_PercentLabel = null;
	private float		m_ProgressValue = 0f;

	void Awake()
	{
		m_ProgressBar = this.transform.Find("ProgressBar").GetComponent<UISlider>();
		m_PercentLabel = this.transform.Find("ProgressBar/PercentLabel").GetComponent<UILabel>();

		ProgressValue = 0f;
	}

	/// <summary>
	/// Kept between 0 and 1, so loading steps that add a little too much still end on a full bar.
	/// </summary>
	public float ProgressValue
	{
		get { return m_ProgressValue; }
		set
		{
			m_ProgressValue = Mathf.Clamp01(value);

			m_ProgressBar.value = m_ProgressValue;
			m_PercentLabel.text = string.Format("{0}%", Mathf.FloorToInt(m_ProgressValue * 100f));
		}
	}
}
