using UnityEngine;

/// <summary>
/// Targets that effect tweens call by name when they finish: remove the effect object directly, or
/// through EffectManager so that its list of the effect's type drops it too.
/// </summary>
[AddComponentMenu("Project/Effect/EffectCommonEventDele")]
public class EffectCommonEventDele : MonoBehaviour
{
	/// <summary> Must be set for DestroyViaEffectManager: it picks the manager's list. </summary>
	public GLEnum.EffectType	m_ThisEffectType = GLEnum.EffectType.None;

	public void DestroySelf()
	{
		GameObject.Destroy(this.gameObject);
	}

	public void DestroyViaEffectManager()
	{
		GL.Inst.EffectMgr.DestoryEffect(this.gameObject, m_ThisEffectType);
	}
}
