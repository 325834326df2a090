using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Clouds in front of the map camera: they close over the map, the caller swaps what is under them,
/// and they open again.
/// </summary>
public class CloudPlane : MonoBehaviour
{
    /// <summary> 구름이 덮이는 시간 </summary>
    private const float COVER_DURATION = 0.5f;

    /// <summary> 다 덮인 뒤 머무는 시간 </summary>
    private const float HOLD_DURATION = 0.2f;

    /// <summary> 구름이 걷히는 시간 </summary>
    private const float UNCOVER_DURATION = 0.5f;

    private UIWidget m_CloudWidget;

    void Awake()
    {
        // The object stays active so it can run the show; the clouds start fully clear.
        m_CloudWidget = GetComponent<UIWidget>();
        m_CloudWidget.alpha = 0f;
    }

    /// <summary>
    /// _coveredAction runs once the map is fully covered. A new show replaces one still running,
    /// whose action is then dropped.
    /// </summary>
    public void CloudShow(Action _coveredAction)
    {
        StopCoroutine("C_CloudShow");
        StartCoroutine("C_CloudShow", _coveredAction);
    }

    IEnumerator C_CloudShow(Action _coveredAction)
    {
        // Covering starts from the current alpha, so a show that interrupts another does not flash.
        while (m_CloudWidget.alpha < 1f)
        {
            m_CloudWidget.alpha = Mathf.Min(1f, m_CloudWidget.alpha + Time.deltaTime / COVER_DURATION);
            yield return null;
        }

        _coveredAction();

        yield return new WaitForSeconds(HOLD_DURATION);

        while (m_CloudWidget.alpha > 0f)
        {
            m_CloudWidget.alpha = Mathf.Max(0f, m_CloudWidget.alpha - Time.deltaTime / UNCOVER_DURATION);
            yield return null;
        }
    }
}
