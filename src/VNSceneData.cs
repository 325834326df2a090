/*
 * Holds visual-novel scene records built either from string-keyed dictionaries (read through
 * JsonUtil with short keys such as "SM" or "BL") or from LocalDataManager log records. The two
 * constructor paths of each class fill the same fields. VNSceneData is the container: its
 * constructors set the scalar fields, then build the map-effect list and pass each branch, effect,
 * character and reward through the matching Add method. Those Add methods key the dictionaries
 * (branch by ID, effect and character by Order, reward by reward type) and drop duplicates with a
 * warning. AddEffectData also tracks the latest effect end time, and each VNSceneEffectData
 * derives its duration from its fade type. VNSceneMapEffectData turns a hex color string, looked
 * up by status type through DM.Inst.VNDataMgr, into a Color at construction.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// VNScene Character Data.
/// </summary>
public class VNSceneCharData
{
    /// <summary>
    /// Used as the key when VNSceneData.AddCharacterData stores this character, so two characters
    /// with the same order in one scene cannot both be kept.
    /// </summary>
    private int m_Order;                                        //출력순서
    private int m_CharacterID;                                  //캐릭터 ID
    private GLEnum.VNSceneCharType m_CharacterType;             //캐릭터 타입
    private GLEnum.VNSceneCharPos m_CharacterPos;               //캐릭터 출력 위치
    private GLEnum.VNSpriteFadeType m_FadeType;                 //캐릭터 출력 효과

    /// <summary>
    /// Reads five integers by short key and casts three of them to enums; a cast from int never
    /// checks the value, so a number with no named enum member passes through unchanged.
    /// </summary>
    public VNSceneCharData(Dictionary<string, object> dataDict)
    {
        m_Order = JsonUtil.GetIntValue(dataDict, "CO");
        m_CharacterID = JsonUtil.GetIntValue(dataDict, "ID");
        m_CharacterType = (GLEnum.VNSceneCharType)JsonUtil.GetIntValue(dataDict, "CT");
        m_CharacterPos = (GLEnum.VNSceneCharPos)JsonUtil.GetIntValue(dataDict, "CP");
        m_FadeType = (GLEnum.VNSpriteFadeType)JsonUtil.GetIntValue(dataDict, "FT");
    }

    /// <summary>
    /// Copies the same five values from a log record; the enum casts are unchecked here as well.
    /// </summary>
    public VNSceneCharData(LocalDataManager.VisualNovelSceneData.LogData.SceneCharacter dataDict)
    {
        m_Order = dataDict.CharacterOrder;
        m_CharacterID = dataDict.CharacterID;
        m_CharacterType = (GLEnum.VNSceneCharType)dataDict.CharacterType;
        m_CharacterPos = (GLEnum.VNSceneCharPos)dataDict.CharacterPos;
        m_FadeType = (GLEnum.VNSpriteFadeType)dataDict.FadeInOutType;
    }

    /// <summary>
    /// Order
    /// </summary>
    public int Order
    {
        get
        {
            return m_Order;
        }
    }

    /// <summary>
    /// CharacterID
    /// </summary>
    public int CharacterID
    {
        get
        {
            return m_CharacterID;
        }
    }

    /// <summary>
    /// 캐릭터 타입
    /// </summary>
    public GLEnum.VNSceneCharType CharacterType
    {
        get
        {
            return m_CharacterType;
        }
    }

    /// <summary>
    /// 출력 위치 정보
    /// </summary>
    public GLEnum.VNSceneCharPos CharacterPos
    {
        get
        {
            return m_CharacterPos;
        }
    }

    /// <summary>
    /// 출력 효과
    /// </summary>
    public GLEnum.VNSpriteFadeType FadeType
    {
        get
        {
            return m_FadeType;
        }
    }
}

/// <summary>
/// VNScene Data.
/// </summary>
public class VNSceneData
{
    private int m_ID;                                                       //ID
    private GLEnum.VNSceneMode m_SceneMode;                                 //모드 종류
    private string m_BGSprite;                                              //배경이미지
    private int m_BGEffectType;                                             //배경 연출 효과
    private string m_BGSound;                                               //배경음악
    private GLEnum.VNMapResType m_MapBundleType;                            //카르타 배경 이미지 번들 종류
    private string m_MapBGSprite;                                           //카르타 배경 이미지
    private int m_MapStartPosX;                                             //카르타 이동 시작 위치X
    private int m_MapStartPosY;                                             //카르타 이동 시작 위치Y
    private int m_MapEndPosX;                                               //카르타 이동 종료 위치X
    private int m_MapEndPosY;                                               //카르타 이동 종료 위치Y
    private float m_MapMoveTime;                                            //카르타 이동 소요시간(초)
    private float m_MapStartScale;                                          //카르타 확대시 시작 배율
    private float m_MapEndScale;                                            //카르타 확대시 종료 배율
    private float m_MapScaleTime;                                           //카르타 확대시 소요시간(초)
    private string m_Title;                                                 //이벤트 제목
    private string m_Content1;                                              //상황 설명 대사
    private string m_Content2;                                              //상황 설명 대사
    private string m_Content3;                                              //상황 설명 대사
    private string m_Content4;                                              //상황 설명 대사
    private string m_Content5;                                              //상황 설명 대사
    private string m_ContentBGName;                                         //대사 화면 배경 이미지
    private int m_ContentEffect1Type;                                       //대사 화면 연출 효과
    private int m_ContentEffect2Type;                                       //대사 화면 연출 효과
    private int m_ContentEffect3Type;                                       //대사 화면 연출 효과
    private float m_ContentNextTime;                                        //자동 진행 시간(초)
    /// <summary>
    /// Kept in source order, unlike the dictionaries below, because entries are appended without
    /// any key or duplicate check.
    /// </summary>
    private List<VNSceneMapEffectData> m_MapEffectDataList;                 //카르타 상태 연출 리스트
    /// <summary>
    /// Keyed by each branch's ID; AddBranchData fills it and keeps the first entry for a repeated
    /// ID.
    /// </summary>
    private Dictionary<int, VNSceneBranchData> m_BranchDataDict;            //선택지 리스트
    /// <summary>
    /// Keyed by each effect's Order; AddEffectData fills it and also updates m_EffectMaxDelay.
    /// </summary>
    private Dictionary<int, VNSceneEffectData> m_EffectDataDict;            //연출 리스트
    /// <summary>
    /// Keyed by each character's Order, so Order must be unique per scene for every character to
    /// appear.
    /// </summary>
    private Dictionary<int, VNSceneCharData> m_CharDataDict;                //캐릭터 리스트
    /// <summary>
    /// Keyed by reward type, so a scene holds at most one reward entry per QuestRewardType.
    /// </summary>
    private Dictionary<GLEnum.QuestRewardType, VNSceneRewardData> m_RewardDataDict;
                                                                            //보상 리스트
    private int m_HeroID;                                                   //모험가 ID
    private string m_HeroSprite;                                            //모험가 스탠딩 이미지
    private string m_HeroSpriteExtend;                                      //모험가 스탠딩 이미지(확장)
    private string m_HeroName;                                              //모험가 이름
    private string m_HeroFGName;                                            //모험가 대사 출력 팝업 이미지
    private int m_HeroShowEffectType;                                       //모험가 스탠딩 이미지 출력 연출
    private string m_HeroEffectName;                                        //모험가 출력 이펙트 이름
    private float m_HeroEffectPosX;                                         //모험가 출력 이펙트 출력위치X
    private float m_HeroEffectPosY;                                         //모험가 출력 이펙트 출력위치Y
    /// <summary>
    /// Running maximum of EffectDelay + EffectDuration over every effect accepted by AddEffectData;
    /// stays 0 when the scene has no effects or when every sum is 0 or below.
    /// </summary>
    private float m_EffectMaxDelay = 0f;

    /// <summary>
    /// The five collections are created before any list is read, because the loops below call the
    /// Add methods, which write into them; reading the lists first would hit null collections.
    /// </summary>
    public VNSceneData(Dictionary<string, object> dataDict)
    {
        m_MapEffectDataList = new List<VNSceneMapEffectData>();
        m_BranchDataDict = new Dictionary<int, VNSceneBranchData>();
        m_EffectDataDict = new Dictionary<int, VNSceneEffectData>();
        m_CharDataDict = new Dictionary<int, VNSceneCharData>();
        m_RewardDataDict = new Dictionary<GLEnum.QuestRewardType, VNSceneRewardData>();

        m_ID = JsonUtil.GetIntValue(dataDict, "SceneID");
        m_SceneMode = (GLEnum.VNSceneMode)JsonUtil.GetIntValue(dataDict, "SM");
        m_BGSprite = JsonUtil.GetStringValue(dataDict, "BI");
        m_BGEffectType = JsonUtil.GetIntValue(dataDict, "BE");
        m_BGSound = JsonUtil.GetStringValue(dataDict, "BS");
        m_MapBundleType = (GLEnum.VNMapResType)JsonUtil.GetIntValue(dataDict, "MB");
        m_MapBGSprite = JsonUtil.GetStringValue(dataDict, "MN");
        m_MapStartPosX = JsonUtil.GetIntValue(dataDict, "SX");
        m_MapStartPosY = JsonUtil.GetIntValue(dataDict, "SY");
        m_MapEndPosX = JsonUtil.GetIntValue(dataDict, "EX");
        m_MapEndPosY = JsonUtil.GetIntValue(dataDict, "EY");
        m_MapMoveTime = JsonUtil.GetFloatValue(dataDict, "MT");
        m_MapStartScale = JsonUtil.GetFloatValue(dataDict, "MSS");
        m_MapEndScale = JsonUtil.GetFloatValue(dataDict, "MES");
        m_MapScaleTime = JsonUtil.GetFloatValue(dataDict, "MST");
        m_Title = JsonUtil.GetStringValue(dataDict, "TN");

        //카르타 상태 연출 리스트
        List<object> mapEffectList = JsonUtil.GetListValue(dataDict, "ML");
        // The foreach casts each list element to Dictionary<string, object>, so an element of any
        // other type throws InvalidCastException and aborts construction.
        foreach (Dictionary<string, object> effectData in mapEffectList)
        {
            m_MapEffectDataList.Add(new VNSceneMapEffectData(effectData));
        }

        // The five content lines are read as separate keys "C1" through "C5" rather than as a
        // list.
        m_Content1 = JsonUtil.GetStringValue(dataDict, "C1");
        m_Content2 = JsonUtil.GetStringValue(dataDict, "C2");
        m_Content3 = JsonUtil.GetStringValue(dataDict, "C3");
        m_Content4 = JsonUtil.GetStringValue(dataDict, "C4");
        m_Content5 = JsonUtil.GetStringValue(dataDict, "C5");
        m_ContentBGName = JsonUtil.GetStringValue(dataDict, "CB");
        m_ContentEffect1Type = JsonUtil.GetIntValue(dataDict, "CE1");
        m_ContentEffect2Type = JsonUtil.GetIntValue(dataDict, "CE2");
        m_ContentEffect3Type = JsonUtil.GetIntValue(dataDict, "CE3");
        m_ContentNextTime = JsonUtil.GetFloatValue(dataDict, "CN");

        //선택지 리스트
        List<object> branchList = JsonUtil.GetListValue(dataDict, "BL");
        // A branch whose ID repeats an earlier one is logged and discarded by AddBranchData, so
        // BranchCount can be smaller than the list length.
        foreach (Dictionary<string, object> branchData in branchList)
        {
            AddBranchData(new VNSceneBranchData(branchData));
        }

        //연출 리스트
        List<object> effectList = JsonUtil.GetListValue(dataDict, "EL");
        // Effects are keyed by Order; each accepted effect may raise EffectMaxDelay, while a
        // repeated Order is skipped and adds nothing to it.
        foreach (Dictionary<string, object> effectData in effectList)
        {
            AddEffectData(new VNSceneEffectData(effectData));
        }

        //캐릭터 리스트
        List<object> charList = JsonUtil.GetListValue(dataDict, "CL");
        // Characters with a repeated Order are discarded, which also affects which one Narrator
        // can find.
        foreach (Dictionary<string, object> charData in charList)
        {
            AddCharacterData(new VNSceneCharData(charData));
        }

        //보상 리스트
        List<object> rewardList = JsonUtil.GetListValue(dataDict, "RL");
        // Only the first reward of each RewardType is kept; later ones with the same type are
        // logged and dropped.
        foreach (Dictionary<string, object> rewardData in rewardList)
        {
            AddRewardData(new VNSceneRewardData(rewardData));
        }

        //모험가 데이터
        m_HeroID = JsonUtil.GetIntValue(dataDict, "HI");
        m_HeroName = JsonUtil.GetStringValue(dataDict, "HN");
        // A non-empty value here makes HeroSprite return it in place of HeroSpriteName.
        m_HeroSpriteExtend = JsonUtil.GetStringValue(dataDict, "HS");
        m_HeroFGName = JsonUtil.GetStringValue(dataDict, "HF");
        m_HeroShowEffectType = JsonUtil.GetIntValue(dataDict, "HSE");
        m_HeroEffectName = JsonUtil.GetStringValue(dataDict, "HE");
        m_HeroEffectPosX = JsonUtil.GetFloatValue(dataDict, "HEX");
        m_HeroEffectPosY = JsonUtil.GetFloatValue(dataDict, "HEY");
    }

    /// <summary>
    /// Builds the same state from a log record; Content4 and Content5 are not assigned here, so
    /// they stay null unless set later through their setters.
    /// </summary>
    public VNSceneData(LocalDataManager.VisualNovelSceneData.LogData dataDict)
    {
        m_MapEffectDataList = new List<VNSceneMapEffectData>();
        m_BranchDataDict = new Dictionary<int, VNSceneBranchData>();
        m_EffectDataDict = new Dictionary<int, VNSceneEffectData>();
        m_CharDataDict = new Dictionary<int, VNSceneCharData>();
        m_RewardDataDict = new Dictionary<GLEnum.QuestRewardType, VNSceneRewardData>();

        m_ID = dataDict.SceneID;
        m_SceneMode = (GLEnum.VNSceneMode)dataDict.SceneMode;
        m_BGSprite = dataDict.BGImageName;
        m_BGEffectType = dataDict.BGEffectType;
        m_BGSound = dataDict.BGSoundName;
        m_MapBundleType = (GLEnum.VNMapResType)dataDict.MapBundleType;
        m_MapBGSprite = dataDict.MapImageName;
        m_MapStartPosX = dataDict.MapStartPosX;
        m_MapStartPosY = dataDict.MapStartPosY;
        m_MapEndPosX = dataDict.MapEndPosX;
        m_MapEndPosY = dataDict.MapEndPosY;
        m_MapMoveTime = dataDict.MapMoveTime;
        m_MapStartScale = dataDict.MapStartScale;
        m_MapEndScale = dataDict.MapEndScale;
        m_MapScaleTime = dataDict.MapScaleTime;
        m_Title = dataDict.TitleName;

        //카르타 상태 연출 리스트
        List<LocalDataManager.VisualNovelSceneData.LogData.MapEffect> mapEffectList = dataDict.MapEffectList;
        // Each log map effect is converted one-to-one and appended with no duplicate check, as in
        // the dictionary path.
        foreach (LocalDataManager.VisualNovelSceneData.LogData.MapEffect effectData in mapEffectList)
        {
            m_MapEffectDataList.Add(new VNSceneMapEffectData(effectData));
        }

        m_Content1 = dataDict.ScriptContent1;
        m_Content2 = dataDict.ScriptContent2;
        m_Content3 = dataDict.ScriptContent3;
        m_ContentBGName = dataDict.ContentBGName;
        m_ContentEffect1Type = dataDict.ContentEffect1Type;
        m_ContentEffect2Type = dataDict.ContentEffect2Type;
        m_ContentEffect3Type = dataDict.ContentEffect3Type;
        m_ContentNextTime = dataDict.ContentNextTime;

        //선택지 리스트
        List<LocalDataManager.VisualNovelSceneData.LogData.SceneBranc> branchList = dataDict.SceneBranchList;
        // Branches go through AddBranchData, so duplicate IDs are dropped here exactly as in the
        // dictionary path.
        foreach (LocalDataManager.VisualNovelSceneData.LogData.SceneBranc branchData in branchList)
        {
            AddBranchData(new VNSceneBranchData(branchData));
        }

        //연출 리스트
        List<LocalDataManager.VisualNovelSceneData.LogData.SceneEffect> effectList = dataDict.SceneEffectList;
        // Effects go through AddEffectData, which also maintains EffectMaxDelay for this path.
        foreach (LocalDataManager.VisualNovelSceneData.LogData.SceneEffect effectData in effectList)
        {
            AddEffectData(new VNSceneEffectData(effectData));
        }

        //캐릭터 리스트
        List<LocalDataManager.VisualNovelSceneData.LogData.SceneCharacter> charList = dataDict.SceneCharacterList;
        // Characters go through AddCharacterData, keyed by their order.
        foreach (LocalDataManager.VisualNovelSceneData.LogData.SceneCharacter charData in charList)
        {
            AddCharacterData(new VNSceneCharData(charData));
        }

        //보상 리스트
        List<LocalDataManager.VisualNovelSceneData.LogData.SceneReward> rewardList = dataDict.SceneRewardList;
        // Rewards go through AddRewardData, one per reward type.
        foreach (LocalDataManager.VisualNovelSceneData.LogData.SceneReward rewardData in rewardList)
        {
            AddRewardData(new VNSceneRewardData(rewardData));
        }

        //모험가 데이터
        m_HeroID = dataDict.HeroID;
        m_HeroName = dataDict.HeroName;
        m_HeroSpriteExtend = dataDict.HeroSpriteExtend;
        m_HeroFGName = dataDict.HeroFGName;
        m_HeroShowEffectType = dataDict.HeroShowEffectType;
        m_HeroEffectName = dataDict.HeroEffectName;
        m_HeroEffectPosX = dataDict.EffectPosX;
        m_HeroEffectPosY = dataDict.EffectPosY;
    }

    /// <summary>
    /// ID
    /// </summary>
    public int ID
    {
        get
        {
            return m_ID;
        }
    }

    /// <summary>
    /// 모드 종류
    /// </summary>
    public GLEnum.VNSceneMode SceneMode
    {
        get
        {
            return m_SceneMode;
        }
    }

    /// <summary>
    /// 배경이미지
    /// </summary>
    public string BGSprite
    {
        get
        {
            return m_BGSprite;
        }
    }

    /// <summary>
    /// 배경음악
    /// </summary>
    public string BGSound
    {
        get
        {
            return m_BGSound;
        }
        // Writable so the background sound can be replaced after the scene is loaded; the other
        // background fields stay read-only.
        set
        {
            m_BGSound = value;
        }
    }

    /// <summary>
    /// 카르타 배경 이미지 번들 종류
    /// </summary>
    public GLEnum.VNMapResType MapBundleType
    {
        get
        {
            return m_MapBundleType;
        }
    }

    /// <summary>
    /// 카르타 배경 이미지
    /// </summary>
    public string MapBGSprite
    {
        get
        {
            return m_MapBGSprite;
        }
    }

    /// <summary>
    /// 배경 연출 효과
    /// </summary>
    public int BGEffectType
    {
        get
        {
            return m_BGEffectType;
        }
    }

    /// <summary>
    /// 카르타 이동 시작 위치X
    /// </summary>
    public int MapStartPosX
    {
        get
        {
            return m_MapStartPosX;
        }
    }

    /// <summary>
    /// 카르타 이동 시작 위치Y
    /// </summary>
    public int MapStartPosY
    {
        get
        {
            return m_MapStartPosY;
        }
    }

    /// <summary>
    /// 카르타 이동 종료 위치X
    /// </summary>
    public int MapEndPosX
    {
        get
        {
            return m_MapEndPosX;
        }
    }

    /// <summary>
    /// 카르타 이동 종료 위치Y
    /// </summary>
    public int MapEndPosY
    {
        get
        {
            return m_MapEndPosY;
        }
    }

    /// <summary>
    /// 카르타 이동 소요시간(초)
    /// </summary>
    public float MapMoveTime
    {
        get
        {
            return m_MapMoveTime;
        }
    }

    /// <summary>
    /// 카르타 확대시 시작 배율
    /// </summary>
    public float MapStartScale
    {
        get
        {
            return m_MapStartScale;
        }
    }

    /// <summary>
    /// 카르타 확대시 종료 배율
    /// </summary>
    public float MapEndScale
    {
        get
        {
            return m_MapEndScale;
        }
    }

    /// <summary>
    /// 카르타 확대시 소요시간(초)
    /// </summary>
    public float MapScaleTime
    {
        get
        {
            return m_MapScaleTime;
        }
    }

    /// <summary>
    /// 이벤트 제목
    /// </summary>
    public string Title
    {
        get
        {
            return m_Title;
        }
        // Writable so the title can be replaced after loading.
        set
        {
            m_Title = value;
        }
    }

    /// <summary>
    /// 상황 설명 대사
    /// </summary>
    public string Content1
    {
        get
        {
            return m_Content1;
        }
        // Content setters let callers overwrite the loaded lines; nothing here validates the
        // value, so null is accepted.
        set
        {
            m_Content1 = value;
        }
    }

    /// <summary>
    /// 상황 설명 대사
    /// </summary>
    public string Content2
    {
        get
        {
            return m_Content2;
        }
        set
        {
            m_Content2 = value;
        }
    }

    /// <summary>
    /// 상황 설명 대사
    /// </summary>
    public string Content3
    {
        get
        {
            return m_Content3;
        }
        set
        {
            m_Content3 = value;
        }
    }

    /// <summary>
    /// 상황 설명 대사
    /// </summary>
    public string Content4
    {
        get
        {
            return m_Content4;
        }
        set
        {
            m_Content4 = value;
        }
    }

    /// <summary>
    /// 상황 설명 대사
    /// </summary>
    public string Content5
    {
        get
        {
            return m_Content5;
        }
        set
        {
            m_Content5 = value;
        }
    }

    /// <summary>
    /// 대사 화면 배경 이미지
    /// </summary>
    public string ContentBGName
    {
        get
        {
            return m_ContentBGName;
        }
    }

    /// <summary>
    /// 대사 화면 연출 효과
    /// </summary>
    public int ContentEffect1Type
    {
        get
        {
            return m_ContentEffect1Type;
        }
    }

    /// <summary>
    /// 대사 화면 연출 효과
    /// </summary>
    public int ContentEffect2Type
    {
        get
        {
            return m_ContentEffect2Type;
        }
    }

    /// <summary>
    /// 대사 화면 연출 효과
    /// </summary>
    public int ContentEffect3Type
    {
        get
        {
            return m_ContentEffect3Type;
        }
    }

    /// <summary>
    /// 자동 진행 시간(초)
    /// </summary>
    public float ContentNextTime
    {
        get
        {
            return m_ContentNextTime;
        }
    }

    /// <summary>
    /// 자동 진행 여부
    /// </summary>
    public bool IsAutoNext
    {
        // A negative time means no auto-advance; for example -1 gives false, while 0 and 2.5 both
        // give true.
        get
        {
            return m_ContentNextTime >= 0f;
        }
    }

    /// <summary>
    /// 선택지 개수
    /// </summary>
    public int BranchCount
    {
        // Counts distinct branch IDs that were accepted, not the raw length of the loaded branch
        // list.
        get
        {
            return m_BranchDataDict.Count;
        }
    }

    /// <summary>
    /// 나레이션 캐릭터
    /// </summary>
    public VNSceneCharData Narrator
    {
        // Returns the first Narrator-type character met while enumerating the dictionary, or null
        // when none exists; if several characters have that type, which one comes back depends on
        // the dictionary's enumeration order.
        get
        {
            //캐릭터 리스트 중 나레이션 캐릭터 찾아서 리턴
            foreach (VNSceneCharData charData in m_CharDataDict.Values)
            {
                if (charData.CharacterType == GLEnum.VNSceneCharType.Narrator)
                {
                    return charData;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// 모험가 ID
    /// </summary>
    public int HeroID
    {
        get
        {
            return m_HeroID;
        }
    }

    /// <summary>
    /// 모험가 스탠딩 이미지
    /// </summary>
    public string HeroSprite
    {
        // Prefers the extended name when it is non-empty; for an extended name of "" or null it
        // falls back to HeroSpriteName, so the result is never null.
        get
        {
            //1. 확장 이미지가 등록되어있다면 리턴.
            if (!string.IsNullOrEmpty(m_HeroSpriteExtend))
                return m_HeroSpriteExtend;
            //2. 기본 이미지 리턴.
            return HeroSpriteName;
        }
    }

    public string HeroSpriteName
    {
        get
        {
            // Maps a null base name to string.Empty so callers get a non-null string.
            return m_HeroSprite == null ? string.Empty : m_HeroSprite;
        }
    }

    public string HeroSpriteExtend
    {
        get
        {
            return m_HeroSpriteExtend;
        }
    }

    /// <summary>
    /// 모험가 이름
    /// </summary>
    public string HeroName
    {
        get
        {
            return m_HeroName;
        }
    }

    /// <summary>
    /// 모험가 대사 출력 팝업 이미지
    /// </summary>
    public string HeroFGName
    {
        get
        {
            return m_HeroFGName;
        }
    }

    /// <summary>
    /// 모험가 스탠딩 이미지 출력 연출
    /// </summary>
    public int HeroShowEffectType
    {
        get
        {
            return m_HeroShowEffectType;
        }
    }

    /// <summary>
    /// 모험가 출력 이펙트 이름
    /// </summary>
    public string HeroEffectName
    {
        get
        {
            return m_HeroEffectName;
        }
    }

    /// <summary>
    /// 모험가 출력 이펙트 출력위치X
    /// </summary>
    public float HeroEffectPosX
    {
        get
        {
            return m_HeroEffectPosX;
        }
    }

    /// <summary>
    /// 모험가 출력 이펙트 출력위치Y
    /// </summary>
    public float HeroEffectPosY
    {
        get
        {
            return m_HeroEffectPosY;
        }
    }

    /// <summary>
    /// 카르타 상태 연출 리스트 얻어오기
    /// </summary>
    /// <returns></returns>
    public List<VNSceneMapEffectData> GetMapEffectDataList()
    {
        return m_MapEffectDataList;
    }

    /// <summary>
    /// 선택지 추가
    /// </summary>
    /// <param name="data"></param>
    public void AddBranchData(VNSceneBranchData data)
    {
        // A repeated ID is logged and ignored, so the first branch with that ID is kept and later
        // ones are lost.
        if (m_BranchDataDict.ContainsKey(data.ID))
        {
            GL.Inst.DebugLogWarning("VNSceneData::AddBranchData(" + data.ID + ") key has already existed!");
            return;
        }
        m_BranchDataDict.Add(data.ID, data);
    }

    /// <summary>
    /// 선택지 얻어오기
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public VNSceneBranchData GetBranchData(int id)
    {
        VNSceneBranchData data = null;
        // TryGetValue leaves data null on a miss, so an unknown ID logs a warning and returns null
        // rather than throwing.
        if (!m_BranchDataDict.TryGetValue(id, out data))
        {
            GL.Inst.DebugLogWarning("VNSceneData::GetBranchData(" + id + "): key has not found!");
        }
        return data;
    }

    /// <summary>
    /// 선택지 첫번쨰 얻어오기
    /// </summary>
    /// <returns></returns>
    public VNSceneBranchData GetFirstBranchData()
    {
        // Returns null for a scene with no branches instead of attempting the keyed lookup below.
        if (m_BranchDataDict.Count <= 0)
            return null;

        return m_BranchDataDict[0];
    }

    /// <summary>
    /// 선택지 리스트 얻어오기
    /// </summary>
    /// <returns></returns>
    public List<VNSceneBranchData> GetBranchDataList()
    {
        // Returns a new list built from the dictionary values, so adding or removing items does
        // not change the scene's branches; the order follows the dictionary's enumeration.
        return new List<VNSceneBranchData>(m_BranchDataDict.Values);
    }

    /// <summary>
    /// 연출 데이터 추가
    /// </summary>
    /// <param name="data"></param>
    public void AddEffectData(VNSceneEffectData data)
    {
        // Effects are keyed by Order; a duplicate is logged and returns before the max-delay
        // update, so it never affects EffectMaxDelay.
        if (m_EffectDataDict.ContainsKey(data.Order))
        {
            GL.Inst.DebugLogWarning("VNSceneData::AddEffectData(" + data.Order + ") key has already existed!");
            return;
        }
        m_EffectDataDict.Add(data.Order, data);
        // Keeps the latest end time seen so far; for example, an effect with delay 0.5 and FadeIn
        // (0.7) ends at 1.2, and one with delay 1.0 and Shake (0.8) ends at 1.8, leaving 1.8 as
        // the maximum.
        m_EffectMaxDelay = System.Math.Max(data.EffectDelay + data.EffectDuration, m_EffectMaxDelay);
    }

    /// <summary>
    /// 연출 데이터 얻어오기
    /// </summary>
    /// <param name="order"></param>
    /// <returns></returns>
    public VNSceneEffectData GetEffectData(int order)
    {
        VNSceneEffectData data = null;
        // A missing order logs a warning and returns null.
        if (!m_EffectDataDict.TryGetValue(order, out data))
        {
            GL.Inst.DebugLogWarning("VNSceneData::GetEffectData(" + order + "): key has not found!");
        }
        return data;
    }

    /// <summary>
    /// 연출 데이터 리스트 얻어오기
    /// </summary>
    /// <returns></returns>
    public List<VNSceneEffectData> GetEffectDataList()
    {
        // A new list on every call, holding all accepted effects in dictionary enumeration order.
        return new List<VNSceneEffectData>(m_EffectDataDict.Values);
    }

    /// <summary>
    /// 연출효과 타입 별 연출 데이터 리스트 얻어오기
    /// </summary>
    /// <param name="effectType"></param>
    /// <returns></returns>
    public List<VNSceneEffectData> GetEffectDataList(GLEnum.VNSceneEffectType effectType)
    {
        // Filters all effects by type into a fresh list; returns an empty list, never null, when
        // no effect matches.
        List<VNSceneEffectData> getEffectList = new List<VNSceneEffectData>();

        foreach (VNSceneEffectData effectData in m_EffectDataDict.Values)
        {
            if (effectData.EffectType == effectType)
                getEffectList.Add(effectData);
        }

        return getEffectList;
    }

    /// <summary>
    /// 배경 연출 리스트 얻어오기
    /// </summary>
    /// <returns></returns>
    public List<VNSceneEffectData> GetBGEffectDataList()
    {
        // Same filter as GetEffectDataList with VNSceneEffectType.BG fixed as the type.
        List<VNSceneEffectData> getEffectList = new List<VNSceneEffectData>();

        foreach (VNSceneEffectData effectData in m_EffectDataDict.Values)
        {
            if (effectData.EffectType == GLEnum.VNSceneEffectType.BG)
                getEffectList.Add(effectData);
        }

        return getEffectList;
    }
    
    /// <summary>
    /// 출력 캐릭터 정보 추가
    /// </summary>
    /// <param name="data"></param>
    public void AddCharacterData(VNSceneCharData data)
    {
        // Characters sharing an Order are rejected after the first, with a warning.
        if (m_CharDataDict.ContainsKey(data.Order))
        {
            GL.Inst.DebugLogWarning("VNSceneData::AddCharacterData(" + data.Order + ") key has already existed!");
            return;
        }
        m_CharDataDict.Add(data.Order, data);
    }

    /// <summary>
    /// 출력 캐릭터 정보 얻어오기
    /// </summary>
    /// <param name="order"></param>
    /// <returns></returns>
    public VNSceneCharData GetCharacterData(int order)
    {
        VNSceneCharData data = null;
        // A missing order logs a warning and returns null.
        if (!m_CharDataDict.TryGetValue(order, out data))
        {
            GL.Inst.DebugLogWarning("VNSceneData::GetCharacterData(" + order + "): key has not found!");
        }
        return data;
    }

    /// <summary>
    /// 캐릭터 정보 리스트 얻어오기
    /// </summary>
    /// <returns></returns>
    public List<VNSceneCharData> GetCharacterDataList()
    {
        // A new list of every accepted character, in dictionary enumeration order.
        return new List<VNSceneCharData>(m_CharDataDict.Values);
    }

    /// <summary>
    /// 보상 정보 추가
    /// </summary>
    /// <param name="data"></param>
    public void AddRewardData(VNSceneRewardData data)
    {
        // Reward types act as unique keys; a second reward of the same type is logged and dropped.
        if (m_RewardDataDict.ContainsKey(data.RewardType))
        {
            GL.Inst.DebugLogWarning("VNSceneData::AddRewardData(" + data.RewardType + ") key has already existed!");
            return;
        }
        m_RewardDataDict.Add(data.RewardType, data);
    }

    /// <summary>
    /// 보상 정보 얻어오기
    /// </summary>
    /// <param name="rewardType"></param>
    /// <returns></returns>
    public VNSceneRewardData GetRewardData(GLEnum.QuestRewardType rewardType)
    {
        VNSceneRewardData data = null;
        // An absent reward type logs a warning and returns null.
        if (!m_RewardDataDict.TryGetValue(rewardType, out data))
        {
            GL.Inst.DebugLogWarning("VNSceneData::GetRewardData(" + rewardType + "): key has not found!");
        }
        return data;
    }

    /// <summary>
    /// 보상 정보 리스트 얻어오기
    /// </summary>
    /// <returns></returns>
    public List<VNSceneRewardData> GetRewardDataList()
    {
        // Copies the rewards, then sorts them; List.Sort uses VNSceneRewardData's IComparable,
        // which defers to CommonRewardBase.CompareTo.
        List<VNSceneRewardData> list = new List<VNSceneRewardData>(m_RewardDataDict.Values);
        list.Sort();
        return list;
    }

    public List<CommonRewardBase> GetCommonRewardDataList()
    {
        // Builds a list typed as the base class, so Sort uses the default comparer for
        // CommonRewardBase rather than the VNSceneRewardData comparison.
        List<CommonRewardBase> list = new List<CommonRewardBase>();
        foreach (var data in m_RewardDataDict.Values)
        {
            list.Add(data);
        }
        list.Sort();
        return list;
    }

    /// <summary>
    /// Exposes the latest effect end time computed in AddEffectData; it is 0 for a scene with no
    /// effects.
    /// </summary>
    public float EffectMaxDelay
    {
        get
        {
            return m_EffectMaxDelay;
        }
    }
}

/// <summary>
/// VNScene Effect Data.
/// </summary>
public class VNSceneEffectData
{
    /// <summary>
    /// Fixed animation lengths per fade group, used only to derive m_EffectDuration; the data
    /// itself supplies no duration.
    /// </summary>
    private const float FADEANIM_DURATION_SHAKE = 0.8f;
    private const float FADEANIM_DURATION_FADE = 0.7f;
    private const float FADEANIM_DURATION_MOVE = 0.6f;
    private const float FADEANIM_DURATION_FADEINOUT = 1.5f; 

    private int m_Order;                                        //순서
    private string m_EffectSprite;                              //연출 이미지/이펙트 이름
    private float m_EffectPosX;                                 //연출 이미지/이펙트 출력 위치
    private float m_EffectPosY;                                 //연출 이미지/이펙트 출력 위치
    /// <summary>
    /// Start offset of this effect; AddEffectData adds it to m_EffectDuration to get the effect's
    /// end time.
    /// </summary>
    private float m_EffectDelay;                                //연출 거는 시간
    private GLEnum.VNSceneEffectType m_EffectType;              //연출 종류
    private GLEnum.VNSpriteFadeType m_FadeType;                 //연출 효과
    private string m_Sound;                                     //사운드
    private GLEnum.VNSceneEffectStretch m_EffectStretch;        //연출 이펙트의 화면 가득 채우기 옵션
    /// <summary>
    /// Derived from m_FadeType by SetEffectDuration rather than read from data.
    /// </summary>
    private float m_EffectDuration;
    
    /// <summary>
    /// Every field is read before SetEffectDuration runs, which matters because the duration
    /// depends on m_FadeType being set.
    /// </summary>
    public VNSceneEffectData(Dictionary<string, object> dataDict)
    {
        m_Order = JsonUtil.GetIntValue(dataDict, "EO");
        m_EffectSprite = JsonUtil.GetStringValue(dataDict, "EN");
        m_EffectPosX = JsonUtil.GetFloatValue(dataDict, "PX");
        m_EffectPosY = JsonUtil.GetFloatValue(dataDict, "PY");
        m_EffectDelay = JsonUtil.GetFloatValue(dataDict, "ED");
        m_EffectType = (GLEnum.VNSceneEffectType)JsonUtil.GetIntValue(dataDict, "ET");
        m_FadeType = (GLEnum.VNSpriteFadeType)JsonUtil.GetIntValue(dataDict, "FT");
        m_Sound = JsonUtil.GetStringValue(dataDict, "SN");
        m_EffectStretch = (GLEnum.VNSceneEffectStretch)JsonUtil.GetIntValue(dataDict, "ES");

        // Must run after m_FadeType is assigned; called before it, the duration would follow the
        // enum's default value instead.
        SetEffectDuration();
    }

    public VNSceneEffectData(LocalDataManager.VisualNovelSceneData.LogData.SceneEffect dataDict)
    {
        m_Order = dataDict.EffectOrder;
        m_EffectSprite = dataDict.EffectName;
        m_EffectPosX = dataDict.EffectPosX;
        m_EffectPosY = dataDict.EffectPosY;
        m_EffectDelay = dataDict.EffectDelay; 
        m_EffectType = (GLEnum.VNSceneEffectType)dataDict.EffectType;
        m_FadeType = (GLEnum.VNSpriteFadeType)dataDict.FadeInOutType;
        m_Sound = dataDict.SoundName;
        m_EffectStretch = (GLEnum.VNSceneEffectStretch)dataDict.EffectStretch;

        // Same ordering rule as the dictionary constructor: the fade type is set first, then the
        // duration is derived.
        SetEffectDuration();
    }

    /// <summary>
    /// Order
    /// </summary>
    public int Order
    {
        get
        {
            return m_Order;
        }
    }

    /// <summary>
    /// 연출 이미지/이펙트 이름
    /// </summary>
    public string EffectSprite
    {
        get
        {
            return m_EffectSprite;
        }
    }

    /// <summary>
    /// 출력 위치 정보
    /// </summary>
    public float EffectPosX
    {
        get
        {
            return m_EffectPosX;
        }
    }

    public float EffectPosY
    {
        get
        {
            return m_EffectPosY;
        }
    }

    public float EffectDelay
    {
        get
        {
            return m_EffectDelay;
        }
    }

    public GLEnum.VNSceneEffectType EffectType
    {
        get
        {
            return m_EffectType;
        }
    }

    /// <summary>
    /// 출력 효과
    /// </summary>
    public GLEnum.VNSpriteFadeType FadeType
    {
        get
        {
            return m_FadeType;
        }
    }

    /// <summary>
    /// 사운드
    /// </summary>
    public string Sound
    {
        get
        {
            return m_Sound;
        }
    }

    /// <summary>
    /// 연출 이펙트의 화면 가득 채우기 옵션
    /// </summary>
    public GLEnum.VNSceneEffectStretch EffectStretch
    {
        get
        {
            return m_EffectStretch;
        }
    }

    public float EffectDuration
    {
        get
        {
            return m_EffectDuration;
        }
    }

    /// <summary>
    /// Gives 0 for fade types without animation; otherwise it takes the per-type length from
    /// GetFadeAnimDuration.
    /// </summary>
    private void SetEffectDuration()
    {
        if (HasFadeAnim())
        {
            m_EffectDuration = GetFadeAnimDuration();
        }
        else
        {
            m_EffectDuration = 0f;
        }
    }

    /// <summary>
    /// None, Normal, Invert and Vibrate count as having no fade animation; any other value,
    /// including an unnamed number cast from data, counts as animated.
    /// </summary>
    private bool HasFadeAnim()
    {
        return m_FadeType != GLEnum.VNSpriteFadeType.None
               && m_FadeType != GLEnum.VNSpriteFadeType.Normal
               && m_FadeType != GLEnum.VNSpriteFadeType.Invert
               && m_FadeType != GLEnum.VNSpriteFadeType.Vibrate;
    }

    /// <summary>
    /// Starts from the move length as a fallback; for example Shake gives 0.8, FadeOut 0.7,
    /// DoubleFadeOut 0.7 + 0.7 = 1.4, FadeInOut 1.5, and any other animated type 0.6.
    /// </summary>
    private float GetFadeAnimDuration()
    {
        float duration = FADEANIM_DURATION_MOVE;

        switch(m_FadeType)
        {
            case GLEnum.VNSpriteFadeType.Shake:
            case GLEnum.VNSpriteFadeType.ShakeOut:
                duration = FADEANIM_DURATION_SHAKE;
                break;
            case GLEnum.VNSpriteFadeType.ZoomOutFadeOut:
            case GLEnum.VNSpriteFadeType.ZoomOutFadeIn:
            case GLEnum.VNSpriteFadeType.ZoomInFadeOut:
            case GLEnum.VNSpriteFadeType.ZoomInFadeIn:
            case GLEnum.VNSpriteFadeType.FadeIn:
            case GLEnum.VNSpriteFadeType.FadeOut:
                duration = FADEANIM_DURATION_FADE;
                break;
            case GLEnum.VNSpriteFadeType.DoubleFadeOut:
                duration = FADEANIM_DURATION_FADE + FADEANIM_DURATION_FADE;
                break;
            case GLEnum.VNSpriteFadeType.FadeInOut:
                duration = FADEANIM_DURATION_FADEINOUT;
                break;
            default:
                duration = FADEANIM_DURATION_MOVE;
                break;
        }

        return duration;
    }
}

/// <summary>
/// VNScene MapEffect Data.
/// </summary>
public class VNSceneMapEffectData
{
    /// <summary>
    /// Position value copied as read; this class does not interpret it.
    /// </summary>
    private int m_EffectPosition;                               //연출 위치
    private int m_StatusType;                                   //연출 상태 종류
    /// <summary>
    /// Computed once at construction from the status type's color string, so later changes to that
    /// lookup do not reach an existing instance.
    /// </summary>
    private Color m_Color;

    public VNSceneMapEffectData(Dictionary<string, object> dataDict)
    {
        m_EffectPosition = JsonUtil.GetIntValue(dataDict, "EP");
        m_StatusType = JsonUtil.GetIntValue(dataDict, "ST");
        // Looks up the hex color string for this status type, then parses it into a Color; a
        // missing or malformed string gives transparent black.
        m_Color = MakeColor(DM.Inst.VNDataMgr.GetMapTypeColor(m_StatusType));
    }

    public VNSceneMapEffectData(LocalDataManager.VisualNovelSceneData.LogData.MapEffect dataDict)
    {
        m_EffectPosition = dataDict.EffectPosition;
        m_StatusType = dataDict.StatusType;
        // Same lookup and parse as the dictionary constructor.
        m_Color = MakeColor(DM.Inst.VNDataMgr.GetMapTypeColor(m_StatusType));
    }

    /// <summary>
    /// 연출 위치
    /// </summary>
    public int EffectPosition
    {
        get
        {
            return m_EffectPosition;
        }
    }

    /// <summary>
    /// 연출 상태 종류
    /// </summary>
    public int StatusType
    {
        get
        {
            return m_StatusType;
        }
    }

    public Color Color
    {
        get
        {
            return m_Color;
        }
    }

    /// <summary>
    /// Parses "RRGGBB" or "RRGGBBAA" hex into 0-1 channels; for example "FF8000" gives r = 1, g =
    /// 128/255 ≈ 0.502, b = 0 and a = 1. Null or "" returns the starting value of (0,0,0,0).
    /// </summary>
    private Color MakeColor(string aStr)
    {
        // Starts as transparent black so that a null or empty string returns (0,0,0,0).
        Color newColor = new Color32(0, 0, 0, 0);
        if (aStr != null && aStr.Length > 0)
        {
            try
            {
                // AllowHexSpecifier accepts bare hex digits with no "0x" prefix; a string shorter
                // than six characters makes Substring throw, which the catch below handles.
                newColor.r = (float)int.Parse(aStr.Substring(0, 2), System.Globalization.NumberStyles.AllowHexSpecifier) / 255f;
                newColor.g = (float)int.Parse(aStr.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier) / 255f;
                newColor.b = (float)int.Parse(aStr.Substring(4, 2), System.Globalization.NumberStyles.AllowHexSpecifier) / 255f;
                // Alpha is read only when the string is exactly eight characters; a
                // seven-character string ignores its extra digit and gets full alpha.
                if (aStr.Length == 8)
                {
                    newColor.a = (float)int.Parse(aStr.Substring(6, 2), System.Globalization.NumberStyles.AllowHexSpecifier) / 255f;
                }
                else
                {
                    newColor.a = 1f;
                }
            }
            catch (System.Exception ex)
            {
                // Any parse or length failure lands here; channels already written are thrown away
                // by returning a new transparent color.
                GL.Inst.DebugLogWarning("VNSceneMapEffectData color change exception " + ex.ToString());
                return new Color(0f, 0f, 0f, 0f);
            }
        }

        return newColor;
    }
}

/// <summary>
/// VNScene Reward Data.
/// </summary>
public class VNSceneRewardData : CommonRewardBase ,System.IComparable<VNSceneRewardData>
{
    /// <summary>
    /// Leaves every reward field as the base class initializes it.
    /// </summary>
    public VNSceneRewardData()
    {
    }

    public VNSceneRewardData(Dictionary<string, object> dataDict)
    {
        m_RewardType = (GLEnum.QuestRewardType)JsonUtil.GetIntValue(dataDict, "RT");
        // The count is read as a long, unlike the other three values, which are ints.
        m_RewardCount = JsonUtil.GetLongValue(dataDict, "RC");
        m_RewardTarget = JsonUtil.GetIntValue(dataDict, "TG");
        m_ReplaceTarget = JsonUtil.GetIntValue(dataDict, "RTG");
    }

    public VNSceneRewardData(LocalDataManager.VisualNovelSceneData.LogData.SceneReward dataDict)
    {
        m_RewardType = (GLEnum.QuestRewardType)dataDict.RewardType;
        m_RewardCount = dataDict.RewardCount;
        m_RewardTarget = dataDict.RewardTarget;
        m_ReplaceTarget = dataDict.ReplaceTarget;
    }

    /// <summary>
    /// Defers to CommonRewardBase's comparison, so lists of this type sort in the same order as the
    /// base type defines.
    /// </summary>
    public int CompareTo(VNSceneRewardData other)
    {
        return base.CompareTo(other);
    }
}
