/*
 * Shows a merge reward as a "+ score" label that tweens 50 units upward, optionally with a
 * particle burst, and then destroys its own object after one second. ParticleCount sets the text
 * and burst size before ParticlePlay starts them, while OnlyCountEffect does the label-only
 * version in one call.
 */
using UnityEngine;


public class MergeEffect : MonoBehaviour
{

    [SerializeField]
    private ParticleSystem m_Particle;
    [SerializeField]
    private GameObject m_ParticleObj;
    [SerializeField]
    private UILabel UILabel;
    [SerializeField]
    private TweenPosition m_TweenPosition;

    public void ParticleCount(int _count)
    {
        int score = GetBlockScore(_count);
        UILabel.text = string.Format("+ {0}", score);
        // Burst size is half the count, truncated, so 64 gives 32 particles.
        m_Particle.maxParticles =(int) ( _count * 0.5f);
    }
    public void ParticlePlay()
    {
        m_Particle.Play();
        
        Vector3 vPos = UILabel.transform.localPosition;
        // The tween runs from the label's current local position to 50 units higher.
        m_TweenPosition.from = vPos;
        vPos.y += 50;
        m_TweenPosition.to = vPos;
        m_TweenPosition.enabled = true;

        Destroy(gameObject, 1f);
    }
    public void OnlyCountEffect(int _count)
    {
        // Hiding the particle object leaves only the label visible.
        m_Particle.gameObject.SetActive(false);
        int score = GetBlockScore(_count);
        UILabel.text = string.Format("+ {0}", score);
        
        Vector3 vPos = UILabel.transform.localPosition;
        m_TweenPosition.from = vPos;
        vPos.y += 50;
        m_TweenPosition.to = vPos;
        m_TweenPosition.enabled = true;

        Destroy(gameObject, 1f);
    }
    public void UILabelEnd()
    {
        UILabel.enabled = false;
    }

    /// <summary>
    /// Scores triple for each doubling from 8 upward, so 8 gives 2, 16 gives 6 and 32 gives 18. A
    /// count of 4 also gives 2, and any unlisted count gives 0.
    /// </summary>
    public int GetBlockScore(int _count)
    {
        switch (_count)
        {
            case 4096:
                return  39366;
            case 2048:
                return 13122;
            case 1024:
                return 4374;
            case 512:
                return 1458;
            case 256:
                return 486;
            case 128:
                return 162;
            case 64:
                return 54;
            case 32:
                return 18;
            case 16:
                return 6;
            case 8:
                return 2;
            case 4:
                return 2;
            default:
                return 0;
        }
       
    }
}
