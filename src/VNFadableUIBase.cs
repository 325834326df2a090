/*
 * Runs timed entrance, exit and emphasis animations for a visual novel element whose textures a
 * subclass puts in m_SpriteTextureList. Awake resets the shared state and calls the virtual
 * SetPosition, where the subclass registers its textures and this class records the start
 * position, scale and the off-screen end points. Awake then applies the instant effects, poses the
 * animation at progress 0 and starts the delay. Each Update counts the delay first and, once it
 * has ended, moves progress from 0 to 1 over m_EffectDuration and passes it to the routine chosen
 * by m_SpriteFadeType. At progress 1 the animation stops, and exit types destroy the GameObject.
 * Subclasses supply m_EffectDelay and m_EffectDuration; this class only reads them.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu( "Project/Scenes/VisualNovelScene/UI/VNFadableUIBase")]
public class VNFadableUIBase : MonoBehaviour
{
    protected GLEnum.VNSpriteFadeType       m_SpriteFadeType;           // vn script 에서 지정된 fade 연출 타이브
    /// <summary>
    /// Created in Awake before SetPosition runs. Subclasses add to it in their SetPosition override
    /// before calling base.SetPosition, and every alpha change here walks the whole list.
    /// </summary>
    protected List<UITexture>               m_SpriteTextureList;        // 이미지 텍스쳐 리스트
    /// <summary>
    /// Awake sets it to null. When it is not null, the zoom animations scale this object, and
    /// otherwise each texture is scaled on its own.
    /// </summary>
    protected GameObject                    m_TextureParentObj;         // 이미지 텍스쳐를 가지는 부모 object
    /// <summary>
    /// Seconds from progress 0 to 1; a value of 0 or less jumps straight to the final pose.
    /// </summary>
    protected float                         m_EffectDuration;           // effect 지속 시간
    /// <summary>
    /// Seconds to wait before the element is shown and its animation starts; 0 means no wait.
    /// </summary>
    protected float                         m_EffectDelay;              // effect 지연 시간

    private Vector3                         m_InitialPosition;          // 연출전 최초 위치
    /// <summary>
    /// The four end points are computed in SetPosition, and each differs from the start position
    /// only on its own axis.
    /// </summary>
    private Vector3                         m_LeftEndPosition;          // 좌측 경계선상의 위치
    private Vector3                         m_RightEndPosition;         // 우측 경계선상의 위치
    private Vector3                         m_TopEndPosition;           // 상단 경계선상의 위치
    private Vector3                         m_BottomEndPosition;        // 하단 경계선상의 위치
    private Vector3                         m_InitialScale;
    /// <summary>
    /// Set to 1 in SetPosition; every fade runs between 0 and this value.
    /// </summary>
    private float                           m_InitialAlpha;             // 연출전 최초 알파값
    private RealTimeDeltaCalc               m_RealTimeDelta;            // 실제 시간
    /// <summary>
    /// Only Awake sets it, to false, so both timers add Time.deltaTime each frame.
    /// </summary>
    private bool                            m_IgnoreTimeScale;          
    private bool                            m_DoFadeAnim;               // 연출 필요여부
    private float                           m_FadeAnimDeltaTime;        // 연출 지속 시간
    private float                           m_DelayDeltaTime;           // 이펙트 지연 시간
    /// <summary>
    /// Read by VNEffectUI to start its sound once the delay has passed.
    /// </summary>
    protected bool                          m_IsDelayEnd;               // 효과(이펙트 지연 시간) 종료 여부

    // Use this for initialization
    protected virtual void Awake()
    {
        m_SpriteTextureList     = new List<UITexture>();
        m_TextureParentObj      = null;
        m_RealTimeDelta         = new RealTimeDeltaCalc();
        m_IgnoreTimeScale       = false;
        m_DoFadeAnim            = false;
        m_FadeAnimDeltaTime     = 0f;
        m_DelayDeltaTime        = 0f;
        m_IsDelayEnd            = false;
        
        // SetPosition runs first so the textures are registered and start positions are recorded
        // before anything poses them. DoDelayTimer comes after DoFadeAnim, so a delayed element is
        // hidden again even when the progress 0 pose made it visible, e.g. FadeOut, which sets
        // full alpha.
        SetPosition();
        DoUnfadeAnim();
        DoFadeAnim();
        // DoDelayTimer sets m_IsDelayEnd to false even when there is no delay, so the first Update
        // always goes through DoDelayUpdate, which ends a zero delay right away.
        DoDelayTimer();
    }

    protected virtual void Update()
    {
        // delay 중일 때.
        if( m_IsDelayEnd == false )
        {
            // Animation time counts only after the delay has ended; the frame that ends the delay
            // does not advance the animation yet.
            DoDelayUpdate();
        }
        else
        {
            if( m_DoFadeAnim == true )
            {
                DoFadeAnimUpdate();
            }
        }
    }
#region PrivateMethod
    // 위치 Setting
    protected virtual void SetPosition()
    {
        // Bounds of all widgets under this transform, used to push the end points a half-size past
        // the screen edges.
        Vector3 boundSize               = NGUIMath.CalculateRelativeWidgetBounds( transform ).size;

        m_InitialPosition               = gameObject.transform.localPosition;
        m_LeftEndPosition               = m_InitialPosition;
        // For example, with UICameraScreenSize.x 1280 and a bounds width of 400, the left end x is
        // -(1280 + 400) / 2 = -840 and the right end x is 840.
        m_LeftEndPosition.x             = -( GL.Inst.UICameraScreenSize.x + boundSize.x ) / 2;
        m_RightEndPosition              = m_InitialPosition;
        m_RightEndPosition.x            = ( GL.Inst.UICameraScreenSize.x + boundSize.x ) / 2;
        m_TopEndPosition                = m_InitialPosition;
        m_TopEndPosition.y              = ( GL.Inst.UICameraScreenSize.y + boundSize.y ) / 2;
        m_BottomEndPosition             = m_InitialPosition;
        m_BottomEndPosition.y           = -( GL.Inst.UICameraScreenSize.y + boundSize.y ) / 2;
        m_InitialScale                  = gameObject.transform.localScale;
        m_InitialAlpha                  = 1f;

        // DoDelayTimer, which Awake calls later, sets this back to false.
        m_IsDelayEnd                    = m_EffectDelay == 0f;

        // init Hide
        if( m_EffectDelay > 0f || IsInitHide() == true )
        {
            // A delayed element of any type is hidden until its delay ends; types in IsInitHide
            // start hidden even without a delay.
            foreach( UITexture texture in m_SpriteTextureList )
            {
                texture.alpha   = 0f;
            }
        }
    }

    // unfade anim
    private void DoUnfadeAnim()
    {
        // flip
        if( m_SpriteFadeType == GLEnum.VNSpriteFadeType.Invert )
        {
            // Adding 180 degrees around y mirrors the element horizontally. This happens once in
            // Awake and is not animated.
            Vector3 current     = gameObject.transform.localEulerAngles;
            current.y           += 180f;
            gameObject.transform.localEulerAngles       = current;
        }

        // vibrate
        if( m_EffectDelay == 0f && m_SpriteFadeType == GLEnum.VNSpriteFadeType.Vibrate )
        {
            // With a delay, the vibration is started when the delay ends in DoDelayUpdate instead.
            GL.Inst.Vibrate();
        }
    }

    // effect delay
    private void DoDelayTimer()
    {
        if( m_EffectDelay > 0f )
        {
            // Starts m_RealTimeDelta for the delay; the textures are hidden again because
            // DoFadeAnim may already have posed them visible.
            m_RealTimeDelta.StartCalc();
            foreach( UITexture texture in m_SpriteTextureList )
            {
                texture.alpha   = 0f;
            }
        }

        m_DelayDeltaTime    = 0f;
        m_IsDelayEnd        = false;
    }

    private void DoDelayUpdate()
    {
        // Example: a 0.5 s delay with 0.2 s frames ends on the third frame, at 0.6.
        m_DelayDeltaTime    += m_IgnoreTimeScale == true ? m_RealTimeDelta.UpdateRealTimeDelta() : Time.deltaTime;

        // delay end
        if( m_DelayDeltaTime >= m_EffectDelay )
        {
            m_IsDelayEnd        = true;

            // vibrate
            if( m_SpriteFadeType == GLEnum.VNSpriteFadeType.Vibrate )
            {
                GL.Inst.Vibrate();
            }

            // show
            if( IsInitHide() == false )
            {
                // Types in IsInitHide stay at alpha 0 here, and their own animation sets alpha
                // from its first frame.
                foreach( UITexture texture in m_SpriteTextureList )
                {
                    texture.alpha   = m_InitialAlpha;
                }
            }

            // have fade anim
            if( HasFadeAnim() == true )
            {
                // Animated types restart m_RealTimeDelta at the end of the delay, just as
                // DoFadeAnim does for elements without a delay.
                m_RealTimeDelta.StartCalc();
            }
        }
    }

    // Effect anim - Start
    private void DoFadeAnim()
    {
        if( HasFadeAnim() == true && m_EffectDelay == 0f )
        {
            m_RealTimeDelta.StartCalc();
        }

        if( HasFadeAnim() == true )
        {
            m_FadeAnimDeltaTime     = 0f;
            m_DoFadeAnim            = true;
            // Applying progress 0 right away puts the element in its start pose, e.g. LeftIn at
            // the left end or ZoomInFadeIn at scale 0, before the first frame is drawn.
            DaFadeAnimupdate( 0f );
        }
    }

    // Effect anim - Update
    private void DoFadeAnimUpdate()
    {
        float  effectDuration           = m_EffectDuration;

        m_FadeAnimDeltaTime             += m_IgnoreTimeScale == true ? m_RealTimeDelta.UpdateRealTimeDelta() : Time.deltaTime;

        // 마지막 프레임일 때
        if( m_FadeAnimDeltaTime >= effectDuration )
        {
            // Clamping makes the last frame land exactly on progress 1. Progress is elapsed time
            // over the duration; for example, 0.3 s of a 0.6 s duration gives 0.5, and a duration
            // of 0 or less gives 1 without dividing.
            m_FadeAnimDeltaTime     = effectDuration;
        }

        // 진행 정도
        float progress      = effectDuration <= 0f ? 1f : Mathf.Clamp01( m_FadeAnimDeltaTime / effectDuration );

        // 연출 스크립트
        DaFadeAnimupdate( progress );
    }


    /// <summary>
    /// Each fade type is sent to its animation. None, Normal, Invert and Vibrate never get here
    /// because HasFadeAnim is false for them.
    /// </summary>
    private void DaFadeAnimupdate( float progress )
    {
        // Each In and Out pair shares one routine with an isIn flag. ZoomInFadeIn is the only type
        // that passes the spring flag.
        switch( m_SpriteFadeType )
        {
            case GLEnum.VNSpriteFadeType.Shake:
            case GLEnum.VNSpriteFadeType.ShakeOut:
            {
                DoFadeAnimShakeUpdate( progress );
                break;
            }
            case GLEnum.VNSpriteFadeType.LeftIn:
            {
                DoFadeAnimLeftInOutUpdate( progress, true );
                break;
            }
            case GLEnum.VNSpriteFadeType.RightIn:
            {
                DoFadeAnimRightInOutUpdate( progress, true );
                break;
            }
            case GLEnum.VNSpriteFadeType.FadeIn:
            {
                DoFadeAnimFadeInOutUpdate( progress, true );
                break;
            }
            case GLEnum.VNSpriteFadeType.LeftOut:
            {
                DoFadeAnimLeftInOutUpdate( progress, false );
                break;
            }
            case GLEnum.VNSpriteFadeType.RightOut:
            {
                DoFadeAnimRightInOutUpdate( progress, false );
                break;
            }
            case GLEnum.VNSpriteFadeType.FadeOut:
            {
                DoFadeAnimFadeInOutUpdate( progress, false );
                break;
            }
            case GLEnum.VNSpriteFadeType.TopIn:
            {
                DoFadeAnimTopInOutUpdate( progress, true );
                break;
            }
            case GLEnum.VNSpriteFadeType.BottomIn:
            {
                DoFadeAnimBottomInOutUpdate( progress, true );
                break;
            }
            case GLEnum.VNSpriteFadeType.TopOut:
            {
                DoFadeAnimTopInOutUpdate( progress, false );
                break;
            }
            case GLEnum.VNSpriteFadeType.BottomOut:
            {
                DoFadeAnimBottomInOutUpdate( progress, false );
                break;
            }
            case GLEnum.VNSpriteFadeType.DoubleFadeOut:
            {
                DoDoubleFadeAnimFadeInOutUpdate( progress, false );
                break;
            }
            case GLEnum.VNSpriteFadeType.FadeInOut:
            {
                DoFadeFadeInOutUpdate( progress );
                break;
            }
            case GLEnum.VNSpriteFadeType.ZoomOutFadeOut:
            {
                DoFadeAnimFadeAndZoomInOutUpdate( progress, false, false );
                break;
            }
            case GLEnum.VNSpriteFadeType.ZoomOutFadeIn:
            {
                DoFadeAnimFadeAndZoomInOutUpdate( progress, true, false );
                break;
            }
            case GLEnum.VNSpriteFadeType.ZoomInFadeOut:
            {
                DoFadeAnimFadeAndZoomInOutUpdate( progress, false, true );
                break;
            }
            case GLEnum.VNSpriteFadeType.ZoomInFadeIn:
            {
                DoFadeAnimFadeAndZoomInOutUpdate( progress, true, true, true );
                break;
            }
            default:
                break;
        }

        // 마치면
        if( progress >= 1f )
        {
            // Clearing this flag stops Update from calling the animation again, so the final pose
            // stays as it is.
            m_DoFadeAnim     = false;

            // 사라지는 이펙트 일 때
            if( IsFadeOutAnim() == true )
            {
                // Every exit type, including ShakeOut, DoubleFadeOut and FadeInOut, removes the
                // GameObject when its animation ends; entrance types stay in their final pose.
                Destroy( gameObject );
            }
        }
    }

    // ShakeIn, ShakeOut
    private void DoFadeAnimShakeUpdate( float progress )
    {
        // The MathUtil.Punch value for progress and 0.2 is added equally to the start x and y
        // scale; z keeps its start value.
        float scale     = MathUtil.Punch( progress, 0.2f );
        gameObject.transform.localScale     = new Vector3( m_InitialScale.x + scale, m_InitialScale.y + scale, m_InitialScale.z );
    }

    // LeftIn, LeftOut
    private void DoFadeAnimLeftInOutUpdate( float progress, bool isIn )
    {
        // In starts at the left end and eases with QuinticOut to the start x; Out goes the other
        // way with QuinticIn. For example, a start x of -150 and a left end of -840 give LeftIn a
        // begin of -840 and a change of 690. Only x moves, because the left end shares the start
        // position's y and z.
        float begin         = isIn == true ? m_LeftEndPosition.x : m_InitialPosition.x;
        float pos           = isIn == true ? m_InitialPosition.x : m_LeftEndPosition.x;
        float change        = pos - begin;
        float dstPos        = isIn == true ? MathUtil.QuinticOut( progress, begin, change ) : MathUtil.QuinticIn( progress, begin, change );
        Vector3 endPos      = m_LeftEndPosition;
        endPos.x            = dstPos;
        gameObject.transform.localPosition      = endPos;
    }

    // RightIn, RightOut
    private void DoFadeAnimRightInOutUpdate( float progress, bool isIn )
    {
        // Same as the left case but with the right end. The left end vector only supplies y and z,
        // which equal the start position's.
        float begin         = isIn == true ? m_RightEndPosition.x : m_InitialPosition.x;
        float pos           = isIn == true ? m_InitialPosition.x : m_RightEndPosition.x;
        float change        = pos - begin;
        float dstPos        = isIn == true ? MathUtil.QuinticOut( progress, begin, change ) : MathUtil.QuinticIn( progress, begin, change );
        Vector3 endPos      = m_LeftEndPosition;
        endPos.x            = dstPos;
        gameObject.transform.localPosition      = endPos;
    }

    // TopIn, TopOut
    private void DoFadeAnimTopInOutUpdate( float progress, bool isIn )
    {
        // Vertical version: only y moves, between the top end and the start y. x and z come from
        // the top end, which shares them with the start position.
        float begin         = isIn == true ? m_TopEndPosition.y : m_InitialPosition.y;
        float pos           = isIn == true ? m_InitialPosition.y : m_TopEndPosition.y;
        float change        = pos - begin;
        float dstPos        = isIn == true ? MathUtil.QuinticOut( progress, begin, change ) : MathUtil.QuinticIn( progress, begin, change );
        Vector3 endPos      = m_TopEndPosition;
        endPos.y            = dstPos;
        gameObject.transform.localPosition      = endPos;
    }

    // BottomIn, BottomOut
    private void DoFadeAnimBottomInOutUpdate( float progress, bool isIn )
    {
        // Bottom version of the top case. x and z come from the top end vector, which has the
        // start position's x and z.
        float begin         = isIn == true ? m_BottomEndPosition.y : m_InitialPosition.y;
        float pos           = isIn == true ? m_InitialPosition.y : m_BottomEndPosition.y;
        float change        = pos - begin;
        float dstPos        = isIn == true ? MathUtil.QuinticOut( progress, begin, change ) : MathUtil.QuinticIn( progress, begin, change );
        Vector3 endPos      = m_TopEndPosition;
        endPos.y            = dstPos;
        gameObject.transform.localPosition      = endPos;
    }

    // FacdIn, FadeOut
    private void DoFadeAnimFadeInOutUpdate( float progress, bool isIn )
    {
        // FadeIn runs alpha from 0 to m_InitialAlpha and FadeOut runs it back. The same alpha goes
        // to every registered texture, e.g. progress 0 of FadeIn makes all of them invisible.
        float begin         = isIn == true ? 0f : m_InitialAlpha;
        float pos           = isIn == true ? m_InitialAlpha : 0f;
        float change        = pos - begin;
        float alpha         = MathUtil.LinearProgress( progress, begin, change );

        foreach( UITexture texture in m_SpriteTextureList )
        {
            texture.alpha       = alpha;
        }
    }

    // DoubleFadeOut
    private void DoDoubleFadeAnimFadeInOutUpdate( float progress, bool isIn )
    {
        // Loof Progress
        float prog          = Mathf.Clamp01( progress * 2 % 1 );
        // prog repeats 0 to 1 twice: progress 0.25 gives 0.5, progress 0.5 wraps to 0, and 0.75
        // gives 0.5 again. A fade out therefore runs twice, and alpha jumps back to full at the
        // midpoint.
        float begin         = isIn == true ? 0f : m_InitialAlpha;
        float pos           = isIn == true ? m_InitialAlpha : 0f;
        float change        = pos - begin;
        float alpha         = MathUtil.LinearProgress( prog, begin, change );

        foreach( UITexture texture in m_SpriteTextureList )
        {
            texture.alpha       = alpha;
        }
    }

    // FadeInOut
    private void DoFadeFadeInOutUpdate( float progress )
    {
        float alpha         = 0f;

        // The first 30% of progress fades in, 30 to 80% holds full alpha and the last 20% fades
        // out. With the character's 1.5 s duration that is 0.45 s, 0.75 s and 0.3 s; for example,
        // progress 0.9 gives prog (0.9 - 0.8) / 0.2 = 0.5 on the way out.
        if( progress < 0.3f )
        {
            float prog      = Mathf.Clamp01( progress / 0.3f );
            alpha           = MathUtil.LinearProgress( prog, 0f, m_InitialAlpha );
        }
        else if( progress < 0.8f )
        {
            alpha           = m_InitialAlpha;
        }
        else
        {
            float prog      = Mathf.Clamp01( ( progress - 0.8f ) / ( 1f - 0.8f ) );
            alpha           = MathUtil.LinearProgress( prog, m_InitialAlpha, -m_InitialAlpha );
        }
        foreach( UITexture texture in m_SpriteTextureList )
        {
            texture.alpha       = alpha;
        }
    }

    // Normal Zoom in, out
    private void DoFadeAnimFadeAndZoomInOutUpdate( float progress, bool isIn, bool isZoomIn )
    {
        DoFadeAnimFadeAndZoomInOutUpdate(  progress, isIn, isZoomIn, false );
    }

    // Zoom in, out
    private void DoFadeAnimFadeAndZoomInOutUpdate( float progress, bool isIn, bool isZoomIn, bool isSpring )
    {
        // The alpha runs between 0 and m_InitialAlpha like the plain fades. Only the spring flag
        // changes which MathUtil curve carries it.
        float alphaBegin        = isIn == true ? 0f : m_InitialAlpha;
        float alphaPos          = isIn == true ? m_InitialAlpha : 0f;
        float alphaChange       = alphaPos - alphaBegin;
        float alpha             = 0f;
        if( isSpring == true )
        {
            alpha       = MathUtil.SpringProgress( progress, alphaBegin, alphaChange );
        }
        else
        {
            alpha       = MathUtil.LinearProgress( progress, alphaBegin, alphaChange );
        }

        float scaleXBegin       = 0f;
        float scaleXEnd         = 0f;
        // When the fade and zoom directions agree, the scale runs between 0 and the start scale:
        // ZoomInFadeIn grows from 0 and ZoomOutFadeOut shrinks to 0. When they differ, it runs
        // between the start scale and twice that: ZoomInFadeOut grows from 1x to 2x and
        // ZoomOutFadeIn shrinks from 2x to 1x.
        if( isIn == isZoomIn )
        {
            scaleXBegin     = isZoomIn == true ? 0f : m_InitialScale.x;
            scaleXEnd       = isZoomIn == true ? m_InitialScale.x : 0f;
        }
        else
        {
            scaleXBegin     = isZoomIn == true ? m_InitialScale.x : m_InitialScale.x * 2;
            scaleXEnd       = isZoomIn == true ? m_InitialScale.x * 2 : m_InitialScale.x;
        }
        float scaleXChange      = scaleXEnd - scaleXBegin;
        float scaleX            = 0f;
        if( isSpring == true )
        {
            scaleX              = MathUtil.SpringProgress( progress, scaleXBegin, scaleXChange );
        }
        else
        {
            scaleX              = MathUtil.LinearProgress( progress, scaleXBegin, scaleXChange );
        }


        float scaleYBegin       = 0f;
        float scaleYEnd         = 0f;
        // y follows the same rule as x, so both axes keep the start scale's ratio along the way.
        if( isIn == isZoomIn )
        {
            scaleYBegin     = isZoomIn == true ? 0f : m_InitialScale.y;
            scaleYEnd       = isZoomIn == true ? m_InitialScale.y : 0f;
        }
        else
        {
            scaleYBegin     = isZoomIn == true ? m_InitialScale.y : m_InitialScale.y * 2;
            scaleYEnd       = isZoomIn == true ? m_InitialScale.y * 2 : m_InitialScale.y;
        }
        float scaleYChange      = scaleYEnd - scaleYBegin;
        float scaleY            = 0f;
        if( isSpring == true )
        {
            scaleY              = MathUtil.SpringProgress( progress, scaleYBegin, scaleYChange );
        }
        else
        {
            scaleY              = MathUtil.LinearProgress( progress, scaleYBegin, scaleYChange );
        }

        // With a parent object, one scale on the parent moves all textures together about the
        // parent's origin; without one, each texture is scaled about its own transform.
        if( m_TextureParentObj != null )
        {
            foreach( UITexture texture in m_SpriteTextureList )
            {
                texture.alpha       = alpha;
            }           

            m_TextureParentObj.transform.localScale     = new Vector2( scaleX, scaleY );
        }
        else
        {

            foreach( UITexture texture in m_SpriteTextureList )
            {
                texture.alpha       = alpha;
                texture.transform.localScale    = new Vector2( scaleX, scaleY );            
            }
        }
    }

    // 처음부터 안보이는 연출
    private bool IsInitHide()
    {
        // These types begin at alpha 0 and are not shown when the delay ends, so the alpha is set
        // by their animation from its first frame.
        return  m_SpriteFadeType == GLEnum.VNSpriteFadeType.FadeIn      ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.FadeOut     ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.DoubleFadeOut       ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.FadeInOut       ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.ZoomOutFadeIn       ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.ZoomInFadeIn;
    }

    private bool HasFadeAnim()
    {
        // The four excluded types have no timed animation. For them m_DoFadeAnim stays false, and
        // Update only runs the delay.
        return  m_SpriteFadeType != GLEnum.VNSpriteFadeType.None    &&
                m_SpriteFadeType != GLEnum.VNSpriteFadeType.Normal  &&
                m_SpriteFadeType != GLEnum.VNSpriteFadeType.Invert  &&
                m_SpriteFadeType != GLEnum.VNSpriteFadeType.Vibrate;
    }

    private bool IsFadeOutAnim()
    {
        // Exit types, whose GameObject DaFadeAnimupdate destroys once progress reaches 1.
        return  m_SpriteFadeType == GLEnum.VNSpriteFadeType.LeftOut         ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.RightOut        ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.FadeOut         ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.ShakeOut        ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.TopOut          ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.BottomOut       ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.DoubleFadeOut   ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.FadeInOut       ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.ZoomOutFadeOut  ||
                m_SpriteFadeType == GLEnum.VNSpriteFadeType.ZoomInFadeOut;
    }
#endregion
}
