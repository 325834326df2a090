/*
 * Shows a character sprite for a card mission and animates it in, across to an end point, and
 * away. SetSpritePos places the sprite and raises Stage.cardMissonEffecting, then ShowEffect and
 * MoveEffect start the tweens, and EndEffect destroys the object. The static effectCount is shared
 * by all instances, so the flag stays raised until every started effect has ended.
 */
using UnityEngine;

public class CardMissonEffect : MonoBehaviour
{
    public static int effectCount = 0;

    [SerializeField]
    private UISprite m_UISprite;
    [SerializeField]
    private TweenScale m_Open_TweenScale;
    [SerializeField]
    private TweenAlpha m_Open_TweenAlpha;
    [SerializeField]
    private TweenPosition m_Move_TweenPosition;
    [SerializeField]
    private TweenRotation m_Move_TweenRotation;
    [SerializeField]
    private TweenScale m_Move_TweenScale;
    [SerializeField]
    private TweenAlpha m_End_TweenAlpha;

    private Vector3 m_ShowPos = Vector3.zero;
    [SerializeField]
    private Vector3 m_EndPos = Vector3.zero;

    public void SetSpritePos(Vector3 _showPos,int _value)
    {
        Stage.cardMissonEffecting = true;
        // Each SetSpritePos adds one and each EndEffect takes one away.
        effectCount++;
        m_UISprite.spriteName = string.Format("character_{0}", _value);
        m_ShowPos = _showPos;
        m_ShowPos.y += 7.0f;
        m_UISprite.transform.localPosition = m_ShowPos;
    }

    public void ShowEffect()
    {
        m_Open_TweenScale.enabled = true;
        m_Open_TweenAlpha.enabled = true;
    }

    public void MoveEffect()
    {
        // Starts at m_ShowPos, which stays zero unless SetSpritePos ran first.
        m_Move_TweenPosition.from = m_ShowPos;
        m_Move_TweenPosition.to = m_EndPos;

        m_Move_TweenPosition.enabled = true;
        m_Move_TweenRotation.enabled = true;
        m_Move_TweenScale.enabled = true;
        m_End_TweenAlpha.enabled = true;
    }

    public void EndEffect()
    {
        effectCount--;
        // Resetting to zero keeps a count below zero from carrying over into later effects.
        if(effectCount <= 0)
        {
            Stage.cardMissonEffecting = false;
            effectCount = 0;
        }
        Destroy(this.gameObject); 
    }
}
