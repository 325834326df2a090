/*
 * Runs coroutines for callers without a MonoBehaviour of their own. DoCoroutine finds or creates a
 * single StaticCoroutine and runs the given coroutine inside Perform, which counts how many are
 * still running on that runner.
 */
using System.Collections;
using UnityEngine;

[AddComponentMenu("Project/ETC/StaticCoroutine")]
public class StaticCoroutine : MonoBehaviour 
{
    static private StaticCoroutine m_Instance = null;
    static private StaticCoroutine Instance
    {
        get 
        {
            if (m_Instance == null)
            {
                // A StaticCoroutine already in the scene is reused before a new GameObject is
                // created.
                m_Instance = FindObjectOfType(typeof(StaticCoroutine)) as StaticCoroutine;
                if (m_Instance == null)
                {
                    m_Instance = new GameObject("StaticCoroutine").AddComponent<StaticCoroutine>();
                }
            }
            return m_Instance;
        }
    }
 
    void Awake()
    {
        // The first instance to wake becomes the shared runner, and later ones are not registered.
        if (m_Instance == null)
        {
            m_Instance = this;
        }
    }
 
    private int m_Running = 0;

    IEnumerator Perform(IEnumerator coroutine)
    {
        m_Running++;
        yield return StartCoroutine(coroutine);
        m_Running--;
        // When the last running coroutine ends, the runner destroys itself, so the next
        // DoCoroutine creates a fresh one.
        if (m_Running == 0)
        {
            Die();
        }
    }
 
    static public void DoCoroutine(IEnumerator coroutine)
    {
        // Both the wrapper and the given coroutine run on the same runner, so destroying it in Die
        // stops everything it started.
        Instance.StartCoroutine(Instance.Perform(coroutine));
    }
 
    void Die()
    {
        m_Instance = null;
        UnityEngine.Object.Destroy(this.gameObject);
    }
 
    void OnApplicationQuit()
    {
        m_Instance = null;
    }
}
