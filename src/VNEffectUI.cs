/*
 * Shows one scene effect image, animated by VNFadableUIBase, and starts the effect's sound once
 * its delay has passed. Awake loads and sizes the texture and copies duration and delay from the
 * scene data before base.Awake, which reads both of them. Update lets the base advance the delay
 * and the animation, then watches m_IsDelayEnd to start the sound a single time.
 */
using UnityEngine;

[AddComponentMenu( "Project/Scenes/VisualNovelScene/UI/VNEffectUI")]
public class VNEffectUI : VNFadableUIBase
{
    public  VisualNovelUI           m_VisualNovelUI;                    // VisualNovelScene에 붙어있는 VisualNovelUI script
    public  VNSceneEffectData       m_SceneEffectData;                  // 표시할 데이터
    public  int                     m_Depth;                            // Depth
//------------------------------------------------------------
    private UITexture               m_EffectTexture;                    // 이펙트 이미지 텍스처
    /// <summary>
    /// Latches true once the sound has been started, so later frames after the delay don't start it
    /// again.
    /// </summary>
    private bool                    m_PlaySound;
//------------------------------------------------------------

#region UnityMethod
    // Use this for initialization
    protected override void Awake()
    {
        FindGameObjects();
        SetUIData();
        m_PlaySound = false;
        
        base.Awake();
    }

    protected override void Update()
    {
        base.Update();

        // The base sets m_IsDelayEnd on the first frame whose summed time reaches EffectDelay, so
        // with a delay of 0 the sound starts on the first Update.
        if( m_IsDelayEnd == true && m_PlaySound == false )
        {
            m_PlaySound = true;
            PlayEffectSound();
        }
    }
#endregion

#region PrivateMethod
    // 이펙트 위치 Setting
    protected override void SetPosition()
    {
        // 위치
        Vector3 pos                             = new Vector3( m_SceneEffectData.EffectPosX, m_SceneEffectData.EffectPosY, 0f );
        gameObject.transform.localPosition      = pos;

        m_SpriteFadeType    = m_SceneEffectData.FadeType;
        // The single texture is the component on this GameObject itself, so fades and zooms act on
        // it directly.
        m_SpriteTextureList.Add( m_EffectTexture );

        base.SetPosition();
    }

    // Find GameObjects
    private void FindGameObjects()
    {
        m_EffectTexture     = GetComponent<UITexture>();
    }

    // Set UI Data
    private void SetUIData()
    {
        // A null or empty EffectSprite skips loading, and the widget keeps its current texture;
        // depth, duration and delay are still set.
        Texture texture     = string.IsNullOrEmpty( m_SceneEffectData.EffectSprite ) == false ? 
                                    GL.Inst.LoadResMgrVNEffectTexture( m_SceneEffectData.EffectSprite ) : null;

        // Texture
        if( texture != null )
        {
            m_EffectTexture.mainTexture         = texture;
            m_EffectTexture.width               = texture.width;
            m_EffectTexture.height              = texture.height;

            // The stretch runs after width and height have been taken from the texture. Any
            // EffectStretch value not listed keeps the texture's own size, and FullScreen also
            // passes EffectPosX and EffectPosY.
            switch( m_SceneEffectData.EffectStretch )
            {
                case GLEnum.VNSceneEffectStretch.Fill:
                    GL.Inst.StretchToFill( GL.Inst.UICamera, m_EffectTexture );
                    break;
                case GLEnum.VNSceneEffectStretch.Fit:
                    GL.Inst.StretchToFit( GL.Inst.UICamera, m_EffectTexture );
                    break;
                case GLEnum.VNSceneEffectStretch.FullScreen:
                    GL.Inst.StretchToFullScren( GL.Inst.UICamera, m_EffectTexture, new Vector3( m_SceneEffectData.EffectPosX, m_SceneEffectData.EffectPosY ) );
                    break;
            }
        }

        m_EffectTexture.depth   = m_Depth;

        // Duration and delay have to be set here, before base.Awake, which does not assign either
        // of them.
        m_EffectDuration        = m_SceneEffectData.EffectDuration;
        m_EffectDelay           = m_SceneEffectData.EffectDelay;
    }
    
    // 효과음 재생
    private void PlayEffectSound()
    {
        // 사운드
        if( string.IsNullOrEmpty( m_SceneEffectData.Sound ) == false )
        {
            // The sound name goes to GL.Inst.SoundMgr.PlaySceneSound as OneShot; an empty name
            // plays nothing.
            GL.Inst.SoundMgr.PlaySceneSound( GLEnum.SoundPlayType.OneShot, m_SceneEffectData.Sound );
        }
    }
#endregion
}
