/*
 * Builds a visual novel character out of body, head and effect textures and hands them to
 * VNFadableUIBase for its entrance, exit or emphasis animation. Awake finds the three child
 * textures and loads their images first. base.Awake then calls the SetPosition override here,
 * which picks the animation length from the scene's fade type, places the character in one of
 * three slots, offsets head and effect from the character data and registers the three textures in
 * the shared list. The textures get increasing depths, so in NGUI the head draws over the body and
 * the effect over the head.
 */
using UnityEngine;

[AddComponentMenu(  "Project/Scenes/VisualNovelScene/UI/VNCharacterUI" )]
public class VNCharacterUI : VNFadableUIBase
{
    private const float FADEANIM_DURATION_SHAKE     = 0.8f;             // fade effect 지속시간(Shake 타입)
    private const float FADEANIM_DURATION_FADE      = 0.7f;             // fade effect 지속시간(Fade 타입)
    private const float FADEANIM_DURATION_MOVE      = 0.6f;             // fade effect 지속시간(Left, Right 타입)
    private const float FADEANIM_DURATION_FADEINOUT = 1.5f;             // fade_in_out effect 지속시간

    public  VisualNovelUI           m_VisualNovelUI;                    // VisualNovelScene에 붙어있는 VisualNovelUI script
    public  VNSceneCharData         m_SceneCharacterData;               // 캐릭터 표시 데이터
    public  VisualNovelCharData     m_CharacterCodeData;                // 캐릭터 코드 데이터
    public  int                     m_Depth;                            // Depth
//------------------------------------------------------------
    private GameObject              m_BodyTextureObj;                   // 몸체 이미지 텍스처 GameObject
    private GameObject              m_HeadTextureObj;                   // 머리 이미지 텍스처 GameObject
    private GameObject              m_EffectTextureObj;                 // 이펙트 이미지 텍스처 GameObject
    private UITexture               m_BodyTexture;                      // 몸체 이미지 텍스처
	private UITexture               m_HeadTexture;                      // 머리 이미지 텍스처
    private UITexture               m_EffectTexture;                    // 이펙트 이미지 텍스처
//------------------------------------------------------------

#region UnityMethod
    // Use this for initialization
    protected override void Awake()
    {
        // Only a starting value: the SetPosition override, which runs inside base.Awake, replaces
        // it with the length for the scene's actual fade type.
        m_EffectDuration    = FADEANIM_DURATION_MOVE;
        FindGameObjects();
        SetUIData();
        
        // base.Awake has to run last, because it creates m_SpriteTextureList right before it calls
        // SetPosition, and the override adds the textures found and loaded above to that list.
        base.Awake();
    }
#endregion

#region PrivateMethod
    // 캐릭터  위치 Setting
    protected override void SetPosition()
    {
        // Set here because the base class reads m_EffectDuration on every animation frame, so the
        // animation runs for this fade type's length from its start.
        m_EffectDuration    = GetFadeAnimDuration( m_SceneCharacterData.FadeType );

        // Character
        switch( m_SceneCharacterData.CharacterPos )
        {
            // Left and right slots sit 150 units either side of the center, all at height 45. Any
            // other CharacterPos value leaves localPosition as it was.
            case GLEnum.VNSceneCharPos.Left:
                gameObject.transform.localPosition      = new Vector3( -150f, 45, 0f );
                break;
            case GLEnum.VNSceneCharPos.Center:
                gameObject.transform.localPosition      = new Vector3( 0, 45, 0f );
                break;
            case GLEnum.VNSceneCharPos.Right:
                gameObject.transform.localPosition      = new Vector3( 150f, 45, 0f );
                break;
        }

        // Head
        Vector3 pos                                     = new Vector3( m_CharacterCodeData.HeadPosX, m_CharacterCodeData.HeadPosY, 0f );
        // Head and effect positions are local to the character, so they move with the slot chosen
        // above.
        m_HeadTextureObj.transform.localPosition        = pos;

        // Effect
        pos                                             = new Vector3( m_CharacterCodeData.EffectPosX, m_CharacterCodeData.EffectPosY, 0f );
        m_EffectTexture.transform.localPosition         = pos;

        // The list has to be filled before base.SetPosition, which hides these textures when the
        // element is delayed or its fade type starts hidden. This class does not set
        // m_EffectDelay.
        m_SpriteFadeType    = m_SceneCharacterData.FadeType;
        m_SpriteTextureList.Add( m_BodyTexture );
        m_SpriteTextureList.Add( m_HeadTexture );
        m_SpriteTextureList.Add( m_EffectTexture );

        base.SetPosition();
    }

    // Find GameObjects
    private void FindGameObjects()
    {
        // parent
        m_TextureParentObj  = transform.gameObject;

        // GameObject
        m_BodyTextureObj    = transform.Find( "BodyTexture" ).gameObject;
        m_HeadTextureObj    = transform.Find( "HeadTexture" ).gameObject;
        m_EffectTextureObj  = transform.Find( "EffectTexture" ).gameObject;

        // Texture
        m_BodyTexture       = m_BodyTextureObj.GetComponent<UITexture>();
        m_HeadTexture       = m_HeadTextureObj.GetComponent<UITexture>();
        m_EffectTexture     = m_EffectTextureObj.GetComponent<UITexture>();
    }

    // Set UI Data
    private void SetUIData()
    {
        // Depths go m_Depth, m_Depth + 1 and m_Depth + 2; for example, m_Depth 10 gives body 10,
        // head 11 and effect 12. Body and head come from the same atlas name, and the effect comes
        // from its own loader.
        SetCharacterTexture( m_BodyTexture, GL.Inst.LoadResMgrVNCharacterTexture( m_CharacterCodeData.AtlasName, m_CharacterCodeData.BodySprite ), m_Depth );
        SetCharacterTexture( m_HeadTexture, GL.Inst.LoadResMgrVNCharacterTexture( m_CharacterCodeData.AtlasName, m_CharacterCodeData.HeadSprite ), m_Depth + 1 );
        SetCharacterTexture( m_EffectTexture, GL.Inst.LoadResMgrVNCharacterEffectTexture( m_CharacterCodeData.EffectSprite ), m_Depth + 2 );
    }

    private void SetCharacterTexture( UITexture uiTexture, Texture texture, int depth )
    {
        // When no texture is loaded, the widget keeps its current texture and size, but its depth
        // is still set below.
        if( texture != null )
        {
            uiTexture.mainTexture       = texture;
            uiTexture.width             = texture.width;
            uiTexture.height            = texture.height;
        }
        uiTexture.depth     = depth;
    }

    // fadeAnim Type에 따른 지속 시간 리턴
    private float GetFadeAnimDuration( GLEnum.VNSpriteFadeType fadeType )
    {
        // The starting value matches the default branch. For example, Shake and ShakeOut take 0.8
        // s, FadeIn and the zoom types 0.7 s, DoubleFadeOut 1.4 s, FadeInOut 1.5 s, and LeftIn,
        // TopOut and every type not listed 0.6 s.
        float duration  = FADEANIM_DURATION_MOVE;
        switch( fadeType )
        {
            case GLEnum.VNSpriteFadeType.Shake:
            case GLEnum.VNSpriteFadeType.ShakeOut:
                duration    = FADEANIM_DURATION_SHAKE;
                break;
            case GLEnum.VNSpriteFadeType.ZoomOutFadeOut:
            case GLEnum.VNSpriteFadeType.ZoomOutFadeIn:
            case GLEnum.VNSpriteFadeType.ZoomInFadeOut:
            case GLEnum.VNSpriteFadeType.ZoomInFadeIn:
            case GLEnum.VNSpriteFadeType.FadeIn:
            case GLEnum.VNSpriteFadeType.FadeOut:
                duration    = FADEANIM_DURATION_FADE;
                break;
            case GLEnum.VNSpriteFadeType.DoubleFadeOut:
                duration    = 1.4f;
                break;
            case GLEnum.VNSpriteFadeType.FadeInOut:
                duration    = FADEANIM_DURATION_FADEINOUT;
                break;
            default:
                duration    = FADEANIM_DURATION_MOVE;
                break;
        }
        return duration;
    }
#endregion
}
