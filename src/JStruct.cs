/*
 * Holds the game's lookup tables and one server response shape as plain serializable records, with
 * no behavior beyond a single ToString. Each region wraps one table family in a container struct
 * whose fields are arrays of nested row structs, plus some scalar settings. CommonCBData is the
 * only class; VisualNovelSceneDataList inherits its status fields and adds scene rows. Nothing
 * here validates, sorts or indexes the arrays, so finding a row by an ID field means a linear scan
 * or a separately built index. Unassigned arrays and strings stay null, and numeric and enum
 * fields stay zero.
 */
using System;

#region JDS_CODE_GEN

/// <summary>
/// JStruct declares no fields or methods, only nested types, so it works as a naming scope. Code
/// reaches a row type through the full path, for example
/// JStruct.BuildingCodeData.BuildingData.LevelData. An instance of JStruct itself carries no data.
/// </summary>
public struct JStruct {
	#region COMMON
	/// <summary>
	/// CommonCBData is a class rather than a struct, because inheritance only works with classes.
	/// Since it is a reference type, a variable of this type can be null, which the container
	/// structs below cannot be.
	/// </summary>
	[Serializable]
	public class CommonCBData {
		/// <summary>
		/// A fresh instance holds 0 here, so a response that never set ResCode cannot be told apart
		/// from one that set 0 explicitly.
		/// </summary>
		public int ResCode;
		public string ResMessage;
		public string ClientVersion;
		public string MarketURL;
		public int CodeDataVersion;
		/// <summary>
		/// State starts at the zero value of GLEnum.CommonState, whether or not that enum names a
		/// member for 0.
		/// </summary>
		public GLEnum.CommonState State;
		/// <summary>
		/// The start time is stored as text while StateDurationTime is a long. Working out an end
		/// time means parsing this string first, and this type fixes no format for it.
		/// </summary>
		public string StateStartTime;
		public long StateDurationTime;

		public override string ToString() {
			return string.Format("ResCode : {0}, ResMessage : {1}, LastNoticeID : {2}, ClientVersion : {2}, MarketURL : {3}, CodeDataVersion : {4}, State : {5}, StateStartTime : {6}, StateDurationTime : {7}",
								ResCode, ResMessage, ClientVersion, MarketURL, CodeDataVersion, State, StateStartTime, StateDurationTime);
		}
	}
	#endregion

	#region MIGRATE
	/// <summary>
	/// This type extends CommonCBData, so one object carries the inherited status fields together
	/// with SceneDataList. It has to be a class, because a struct cannot inherit.
	/// </summary>
	[Serializable]
	public class VisualNovelSceneDataList : CommonCBData {
		[Serializable]
		public struct SceneData {
			public int SceneID;
			public GLEnum.VNSceneMode SM;
			public string BI;
			public string BS;
			public string C1;
			public string C2;
			public string C3;
			public SceneBranch[] BL;
			public SceneEffect[] EL;
			public SceneReward[] RL;
			/// <summary>
			/// SceneBranch, SceneEffect and SceneReward are declared inside SceneData, so code
			/// outside SceneData must qualify them, for example SceneData.SceneBranch.
			/// </summary>
			[Serializable]
			public struct SceneBranch {
				public int ID;
				public int NS;
				public long NC;
			}
			[Serializable]
			public struct SceneEffect {
				public int EO;
				public string EN;
				public float PX;
				public float PY;
				public GLEnum.VNSceneEffectType ET;
				public GLEnum.VNSpriteFadeType FT;
				public string SN;
			}
			[Serializable]
			public struct SceneReward {
				public GLEnum.QuestRewardType RT;
				public long RC;
				public int TG;
				public int RTG;
			}
		}
		/// <summary>
		/// Nothing here keeps SceneID unique. A search by SceneID returns whichever match it
		/// reaches first, and a null or empty array yields no match.
		/// </summary>
		public SceneData[] SceneDataList;
	}
	#endregion

	#region ARM_UNIT
	/// <summary>
	/// This container is a struct whose fields are array references. Copying an ArmUnitCodeData
	/// copies only those references, so both copies share the same arrays, and an element changed
	/// through one is seen through the other.
	/// </summary>
	[Serializable]
	public struct ArmUnitCodeData {
		/// <summary>
		/// The attack strategy slots are flat fields with suffixes 1 and 2 rather than an array.
		/// Adding a third slot therefore means adding a new set of fields and updating every
		/// reader.
		/// </summary>
		[Serializable]
		public struct ArmSectionData {
			/// <summary>
			/// Nothing stops two ArmSectionData rows from having the same ArmSection, so a lookup
			/// by section takes the first match it finds.
			/// </summary>
			public GLEnum.ArmSectionType ArmSection;
			public long SectionNameFmID;
			public int ATKTurnPriority;
			public int DEFTurnPriority;
			public int EXPATKTurnPriority;
			public int EXPDEFTurnPriority;
			public long ATKStrategyName1FmID;
			public GLEnum.ArmSectionType ATKTGSectionType1;
			public GLEnum.ArmATKTGPriorityType ATKTGPriorityType1;
			public float ATKPointCoef1;
			public GLEnum.ArmSectionType ATKCondASectionType1;
			public GLEnum.ArmSectionType ATKCondDSectionType1;
			public float ATKCondACoef1;
			public float ATKCondDCoef1;
			public GLEnum.ArmATKConditionType ATKConditionType1;
			/// <summary>
			/// Only slot 2 has ATKStrategyEffectName2FmID; slot 1 has no such field. Code that
			/// handles both slots through shared logic has to treat this field separately.
			/// </summary>
			public long ATKStrategyName2FmID;
			public long ATKStrategyEffectName2FmID;
			public GLEnum.ArmSectionType ATKTGSectionType2;
			public GLEnum.ArmATKTGPriorityType ATKTGPriorityType2;
			public float ATKPointCoef2;
			public GLEnum.ArmSectionType ATKCondASectionType2;
			public GLEnum.ArmSectionType ATKCondDSectionType2;
			public float ATKCondACoef2;
			public float ATKCondDCoef2;
			public GLEnum.ArmATKConditionType ATKConditionType2;
		}
		/// <summary>
		/// ArmUnitType is a plain int, while ArmSection and ArmCategory are GLEnum types. Any int
		/// value deserializes here, and comparing it with enum-typed values needs a cast.
		/// </summary>
		[Serializable]
		public struct ArmUnitData {
			public int ArmUnitType;
			public GLEnum.ArmSectionType ArmSection;
			public GLEnum.ArmCategoryType ArmCategory;
			public long NameFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			public string IconSpriteName;
			public GLEnum.BuildingType DrillBuildingType;
			/// <summary>
			/// Each drill cost is an int, which tops out at 2,147,483,647. Multiplying by a unit
			/// count can pass that limit: 1,000 units at 3,000,000 gold is 3,000,000,000, which
			/// wraps negative in unchecked arithmetic. Widen to long before multiplying.
			/// </summary>
			public int DrillExpPoint;
			public int DrillReqGold;
			public int DrillReqFood;
			public int DrillReqWood;
			public int DrillReqIron;
			public int DrillReqWater;
			public int DrillReqFire;
			public int DrillReqLight;
			public int DrillReqWind;
			public int DrillReqEarth;
			/// <summary>
			/// DrillReqTime is a float, unlike the int costs above. A float keeps about 7
			/// significant digits, so whole numbers above 16,777,216 are not all exactly
			/// representable.
			/// </summary>
			public float DrillReqTime;
			public GLEnum.ArmAttackType AttackType;
			public int HitPoint;
			public int AttackUnitPoint;
			public int AttackWallPoint;
			public int LightArmorPoint;
			public int HeavyArmorPoint;
			public int MagicArmorPoint;
			public int BattleReqFood;
			public int MovingPoint;
			public int ConvoyPoint;
			public int DeploymentPoint;
			/// <summary>
			/// The Req lists and View lists use separate nested types with identical fields.
			/// Because the types differ, a ReqBuilding cannot be assigned to a ViewBuilding, and
			/// moving data between them needs a field-by-field copy.
			/// </summary>
			public ReqBuilding[] ReqBuildingList;
			public ReqTech[] ReqTechList;
			public ViewBuilding[] ViewBuildingList;
			public ViewTech[] ViewTechList;
			/// <summary>
			/// This ReqBuilding belongs to ArmUnitData. It is a different type from
			/// BuildingData.LevelData.ReqBuilding, even though both have the same two fields.
			/// </summary>
			[Serializable]
			public struct ReqBuilding {
				public GLEnum.BuildingType ReqBuildingType;
				public int ReqBuildingLevel;
			}
			[Serializable]
			public struct ReqTech {
				/// <summary>
				/// ReqTechType is an int, as is TechData.TechType, so the two compare directly
				/// without a cast.
				/// </summary>
				public int ReqTechType;
				public int ReqTechLevel;
			}
			[Serializable]
			public struct ViewBuilding {
				public GLEnum.BuildingType ReqBuildingType;
				public int ReqBuildingLevel;
			}
			[Serializable]
			public struct ViewTech {
				public int ReqTechType;
				public int ReqTechLevel;
			}
			/// <summary>
			/// WeaponList holds GLEnum.WeaponType values, the same type as WeaponData.WeaponType,
			/// so the two compare directly.
			/// </summary>
			public GLEnum.WeaponType[] WeaponList;
		}
		[Serializable]
		public struct AttackTypeData {
			public GLEnum.ArmAttackType AttackType;
			public long AttackTypeNameFmID;
			public float LightArmorCoef;
			public float HeavyArmorCoef;
			public float MagicArmorCoef;
		}
		[Serializable]
		public struct WeaponData {
			public GLEnum.WeaponType WeaponType;
			public GLEnum.WeaponCategory WeaponCategory;
			public long NameFmID;
			public string ProfileSpriteName;
		}
		/// <summary>
		/// The four arrays are independent. No code here checks that every value in
		/// ArmUnitData.WeaponList has a WeaponData row, or that every AttackType has an
		/// AttackTypeData row.
		/// </summary>
		public ArmUnitData[] ArmUnitDataList;
		public ArmSectionData[] ArmSectionDataList;
		public AttackTypeData[] AttackTypeDataList;
		public WeaponData[] WeaponDataList;
	}
	#endregion

	#region BUILDING
	[Serializable]
	public struct BuildingCodeData {
		[Serializable]
		public struct BuildingData {
			public GLEnum.BuildingType BuildingType;
			public GLEnum.TerritoryLandType LandType;
			public int MaxLevel;
			public long NameFmID;
			public long TipFmID;
			public long DescriptionFmID;
			public GLEnum.BuffEffectType StatEffectType;
			/// <summary>
			/// The eight stat coefficients and StatDivCoef are floats. Combining them with double
			/// values such as LevelData.Effect.EffectValue promotes the float to double in C#
			/// arithmetic.
			/// </summary>
			public float StrengthCoef;
			public float IntelligenceCoef;
			public float DexterityCoef;
			public float ConditionCoef;
			public float CharmCoef;
			public float LuckCoef;
			public float LeadershipCoef;
			public float StatesmanshipCoef;
			public float StatDivCoef;
			public long StatEffectDescFmID;
			/// <summary>
			/// This flag is stored as an int rather than a bool, so any int value deserializes, not
			/// just 0 and 1. Treat it by comparing with the values your readers expect.
			/// </summary>
			public int StatEffectPercentFlag;
			/// <summary>
			/// Level is a field of the row, so its position in the array need not equal the level.
			/// If the table starts at Level 1, that row sits at index 0, so a lookup by array index
			/// is off by one unless it matches on Level.
			/// </summary>
			[Serializable]
			public struct LevelData {
				public int Level;
				public int ReqGold;
				public int ReqFood;
				public int ReqWood;
				public int ReqIron;
				public int ReqWater;
				public int ReqFire;
				public int ReqLight;
				public int ReqWind;
				public int ReqEarth;
				/// <summary>
				/// ReqTime is an int here, while ArmUnitData.DrillReqTime is a float. Mixing the
				/// two in arithmetic promotes the int to float.
				/// </summary>
				public int ReqTime;
				public int Prosperity;
				public int ReqProsperity;
				public long BuffInfoFmID;
				/// <summary>
				/// This ReqBuilding and ReqTech are nested in LevelData, so each level has its own
				/// list of prerequisites, and these types are distinct from the same-named ones in
				/// ArmUnitData.
				/// </summary>
				[Serializable]
				public struct ReqBuilding {
					public GLEnum.BuildingType ReqBuildingType;
					public int ReqBuildingLevel;
				}
				[Serializable]
				public struct ReqTech {
					public int ReqTechType;
					public int ReqTechLevel;
				}
				public ReqBuilding[] ReqBuildingList;
				public ReqTech[] ReqTechList;
				[Serializable]
				public struct Effect {
					public GLEnum.BuffEffectType EffectType;
					public double EffectValue;
				}
				public Effect[] EffectList;
			}
			public LevelData[] LevelDataList;
		}
		[Serializable]
		public struct ShrineExplorationData {
			public int HellgateBuildingLevel;
			public long TitleFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			public string EssenceIconSpriteName;
			public string ItemIconSpriteName;
			/// <summary>
			/// HellItemProb is a double, whereas ItemEnchantData.Probability is a float, so
			/// probability fields do not share one numeric type across tables.
			/// </summary>
			public double HellItemProb;
			public int MemberMaxCount;
			/// <summary>
			/// RewardData has the same four-field shape as QuestData.MissionData.MissionReward, but
			/// the two are distinct types and cannot be assigned to each other.
			/// </summary>
			[Serializable]
			public struct RewardData {
				public GLEnum.QuestRewardType RewardType;
				public long RewardCount;
				public int RewardTarget;
				public int ReplaceTarget;
			}
			public RewardData[] RewardList;
		}
		public BuildingData[] BuildingDataList;
		public ShrineExplorationData[] ShrineExplorationDataList;
	}
	#endregion

	#region BUNDLE_INFO
	/// <summary>
	/// Rows are keyed by GLEnum.BundleType, and nothing here keeps that key unique.
	/// </summary>
	[Serializable]
	public struct BundleInfoCodeData {
		[Serializable]
		public struct BundleData {
			public GLEnum.BundleType BundleType;
			public int BundleVersion;
			public int MultiLangFlag;
			/// <summary>
			/// BundleFileSize is a float, and MultiLangFlag is an int used as a flag, so any int
			/// value deserializes into it.
			/// </summary>
			public float BundleFileSize;
		}
		public BundleData[] BundleDataList;
	}
	#endregion

	#region EVENT
	[Serializable]
	public struct EventCodeData {
		/// <summary>
		/// EventType, MarketType and HideShopItemType are plain ints, whereas
		/// ShopItemCashData.MarketType is GLEnum.MarketType. Comparing the two MarketType fields
		/// needs a cast.
		/// </summary>
		[Serializable]
		public struct EventData {
			public int EventID;
			public int EventType;
			public int MarketType;
			public int HideShopItemType;
			public long TitleFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			public string IconSpriteName;
			public string URLScheme;
			/// <summary>
			/// StartTime is text, paired with the long DurationTime, in the same way as
			/// CommonCBData's state fields, so deriving an end time requires parsing this string.
			/// </summary>
			public string StartTime;
			public long DurationTime;
		}
		[Serializable]
		public struct LoginTotalRewardData {
			public int TotalLoginCount;
			public int RewardType;
			public long RewardCount;
			public int RewardTarget;
			public int ReplaceTarget;
		}
		[Serializable]
		public struct WeeklyData {
			public int WeeklyID;
			public GLEnum.EventSeasonType SeasonType;
			public long TitleFmID;
			public string ProfileSpriteName;
			public string IconSpriteName;
			public int ProgressFlag;
			/// <summary>
			/// WeeklyEventIDList holds plain ints of the same type as
			/// WeeklyEventData.WeeklyEventID, so they compare directly. Nothing here ensures each
			/// ID has a matching row, and a missing match must be handled by the reader.
			/// </summary>
			public int[] WeeklyEventIDList;
		}
		[Serializable]
		public struct WeeklyEventData {
			public int WeeklyEventID;
			public long TitleFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
		}
		public EventData[] EventDataList;
		public WeeklyData[] WeeklyDataList;
		public WeeklyEventData[] WeeklyEventDataList;
		public LoginTotalRewardData[] LoginTotalRewardDataList;
	}
	#endregion

	#region FORMAT
	[Serializable]
	public struct FormatCodeData {
		/// <summary>
		/// FID is not kept unique. If a Dictionary is built from these rows with Add, a duplicate
		/// FID throws ArgumentException; if it is built with indexer assignment, the last duplicate
		/// silently wins.
		/// </summary>
		[Serializable]
		public struct FormatData {
			public long FID;
			public string Val;
		}
		public FormatData[] FormatDataList;
	}
	#endregion

	#region GUILD
	[Serializable]
	public struct GuildCodeData {
		[Serializable]
		public struct GuildBuildingData {
			/// <summary>
			/// BuildingType is a plain int here, while BuildingCodeData.BuildingData uses
			/// GLEnum.BuildingType. The two building tables therefore have different key types, and
			/// comparing them needs a cast.
			/// </summary>
			public int BuildingType;
			public GLEnum.GuildBuildingCategory BuildingCategory;
			public int MaxLevel;
			public long NameFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			[Serializable]
			public struct LevelData {
				public int Level;
				/// <summary>
				/// Guild level costs are long, while BuildingData.LevelData costs are int.
				/// Assigning one of these to an int needs an explicit cast, which truncates values
				/// above 2,147,483,647 unless checked.
				/// </summary>
				public long ReqGold;
				public long ReqWater;
				public long ReqFire;
				public long ReqLight;
				public long ReqWind;
				public long ReqEarth;
				public int ReqTime;
				public int ReqShrineCount;
				public int ReqContribution;
				public long BuffInfoFmID;
				[Serializable]
				public struct ReqBuilding {
					public int ReqBuildingType;
					public int ReqBuildingLevel;
				}
				public ReqBuilding[] ReqBuildingList;
				[Serializable]
				public struct Effect {
					public GLEnum.GuildBuffEffectType EffectType;
					public double EffectValue;
					public int ShrineCountFlag;
				}
				public Effect[] EffectList;
				/// <summary>
				/// PrimaryEffect has the same fields as Effect but is a separate type, so the two
				/// lists cannot share an array or be assigned to each other.
				/// </summary>
				[Serializable]
				public struct PrimaryEffect {
					public GLEnum.GuildBuffEffectType EffectType;
					public double EffectValue;
					public int ShrineCountFlag;
				}
				public PrimaryEffect[] PrimaryEffectList;
				/// <summary>
				/// UsingData is declared in the enclosing GuildBuildingData further down, and C#
				/// name lookup finds it there. This means LevelData.UsingDataList and
				/// GuildBuildingData.UsingDataList are arrays of the same type, which can be
				/// assigned to each other.
				/// </summary>
				public UsingData[] UsingDataList;
			}
			public LevelData[] LevelDataList;
			[Serializable]
			public struct EffectDesc {
				public GLEnum.GuildBuffEffectType EffectType;
				public long DescriptionFmID;
				/// <summary>
				/// PrimaryEffectFlag is an int, so its value must be compared explicitly rather
				/// than treated as a bool.
				/// </summary>
				public int PrimaryEffectFlag;
			}
			public EffectDesc[] EffectDescList;
			[Serializable]
			public struct EffectArmUnit {
				public GLEnum.GuildBuffEffectType EffectType;
				/// <summary>
				/// EffecteeArmUnit is an int, the same type as ArmUnitData.ArmUnitType, so the two
				/// compare without a cast.
				/// </summary>
				public int EffecteeArmUnit;
			}
			public EffectArmUnit[] EffectArmUnitList;
			[Serializable]
			public struct UsingData {
				public long ReqGold;
				public long ReqWater;
				public long ReqFire;
				public long ReqLight;
				public long ReqWind;
				public long ReqEarth;
			}
			public UsingData[] UsingDataList;
		}
		[Serializable]
		public struct GuildBuildingPeriodDiscount {
			public int UsingPeriod;
			public double DiscountRate;
		}
		[Serializable]
		public struct GuildDonationResource {
			public GLEnum.GuildResourceType ResourceType;
			public int DonationCount;
		}
		[Serializable]
		public struct GuildManageData {
			public GLEnum.GuildManageType ManageID;
			public long ManageTitleFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			public int AuthorityID;
		}
		[Serializable]
		public struct GuildMarkData {
			public int MarkID;
			public int MarkCategory;
			public string ProfileSpriteName;
		}
		[Serializable]
		public struct GuildMarkPaymentData {
			public int MarkCategory;
			public long MarkCategoryNameFmID;
			public int MarkDiaCount;
		}
		[Serializable]
		public struct GuildStatusData {
			public GLEnum.GuildStatusType StatusID;
			public long StatusTitleFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
		}
		/// <summary>
		/// These scalar settings apply to the guild table as a whole rather than to any one row.
		/// They default to 0 when a source omits them.
		/// </summary>
		public int GuildCreateDiaCount;
		public int GuildMarkChangeDiaCount;
		public int GuildNameChangeDiaCount;
		public int GuildUserBlockDiaCount;
		public int BankruptcyDiaCount;
		public int TaskSecondsPerDiamond;
		public int ConstructionLineCount;
		public int ShrineActivationMaxCount;
		public int ShrineBuildingMaxCount;
		/// <summary>
		/// Each Min/Max length pair is stored independently, and nothing here enforces Min at most
		/// Max. A check like length &gt;= Min &amp;&amp; length &lt;= Max rejects every length when
		/// Min exceeds Max.
		/// </summary>
		public int MinCharGuildName;
		public int MaxCharGuildName;
		public int MinCharAuthorityName;
		public int MaxCharAuthorityName;
		/// <summary>
		/// Intervals and durations are long, so they hold values beyond int range. Their unit is
		/// not fixed by this type.
		/// </summary>
		public long BankruptcyDurationTime;
		public long BankruptcyReqInterval;
		public long BankruptcyGuildJoinInterval;
		public long DiplomacyReqInterval;
		public long DiplomacyReqDurationTime;
		public long IndependenceReqInterval;
		public float AllianceTradeGoldIncRate;
		public float AllianceATKPointRedRate;
		public int AllianceReputationPoint;
		public float PeaceATKPointRedRate;
		public int PeaceReputationPoint;
		public float WarTradeGoldRedRate;
		public float WarATKPointIncRate;
		public float WarExpPointIncRate;
		public float SlaveTaxRate;
		/// <summary>
		/// ContributionPerGold and ContributionPerSpecialResource are floats, but
		/// ContributionPerDiamond is an int. A product computed from the float ones needs rounding
		/// or a cast to fit an int.
		/// </summary>
		public float ContributionPerGold;
		public int ContributionPerDiamond;
		public float ContributionPerSpecialResource;
		public int QuestResetDiaCount;
		public GuildBuildingData[] GuildBuildingDataList;
		public GuildBuildingPeriodDiscount[] GuildBuildingPeriodDiscountList;
		public GuildMarkData[] GuildMarkDataList;
		public GuildMarkPaymentData[] GuildMarkPaymentDataList;
		public GuildStatusData[] GuildStatusDataList;
		public GuildManageData[] GuildManageDataList;
		public GuildDonationResource[] GuildDonationResourceList;
	}
	#endregion

	#region HERO_UNIT
	[Serializable]
	public struct HeroUnitCodeData {
		[Serializable]
		public struct FormationData {
			public int FormationID;
			public long FormationTitleFmID;
			public string ProfileSpriteName;
			[Serializable]
			public struct EffectData {
				public GLEnum.BuffEffectType EffectType;
				public double EffectValue;
				public long DescriptionFmID;
				public float Correction;
				public int PercentFlag;
				/// <summary>
				/// EffectArmUnitList holds ints of the same type as ArmUnitData.ArmUnitType, so the
				/// two compare directly.
				/// </summary>
				public int[] EffectArmUnitList;
			}
			[Serializable]
			public struct PositionData {
				public int PositionID;
				public GLEnum.ArmSectionType ArmSection;
				public GLEnum.HeroLikePosition PostionType;
			}
			public EffectData[] EffectList;
			public PositionData[] PositionList;
		}
		[Serializable]
		public struct HeroItemData {
			public int ItemID;
			public GLEnum.ItemCategory ItemCategory;
			public GLEnum.ItemType ItemType;
			public GLEnum.ItemGrade Grade;
			public GLEnum.ItemAttribute Attribute;
			public int Value;
			public long NameFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			[Serializable]
			public struct Effect {
				/// <summary>
				/// EquipEffectType is an int, as is ItemEquipEffectData.EquipEffectType, so the two
				/// compare directly.
				/// </summary>
				public int EquipEffectType;
				public GLEnum.BuffEffectType EffectType;
				public GLEnum.HeroItemEffectCategory EffectCategory;
				public double EffectValue;
				public int CollaboHeroID;
				public double CollaboEffectValue;
				public long DescriptionFmID;
				public int[] EffectArmUnitList;
				public float Correction;
				/// <summary>
				/// PercentFlag is an int, so any value deserializes, and readers must decide how to
				/// treat values other than 0 and 1.
				/// </summary>
				public int PercentFlag;
			}
			public Effect[] EffectList;
			[Serializable]
			public struct Reward {
				public int RewardVal1;
				public long RewardVal2;
				public int RewardVal3;
				public int RewardVal4;
			}
			public Reward[] RewardList;
		}
		[Serializable]
		public struct HeroSectionData {
			public GLEnum.ArmSectionType ArmSection;
			public GLEnum.HeroStatCoefType StatCoefType;
			public float StrengthCoef;
			public float IntelligenceCoef;
			public float DexterityCoef;
			public float ConditionCoef;
			public float CharmCoef;
			public float LuckCoef;
			public float LeadershipCoef;
			public float StatesmanshipCoef;
		}
		[Serializable]
		public struct HeroSkillData {
			public int SkillID;
			public GLEnum.HeroSkillCategory SkillCategory;
			public GLEnum.HeroSkillType SkillType;
			public int SkillTransType;
			public GLEnum.BuildingType DeployBuilding;
			public long NameFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			/// <summary>
			/// Probability is a double here, while ItemEnchantData uses float probabilities.
			/// </summary>
			public double Probability;
			[Serializable]
			public struct Effect {
				public GLEnum.BuffEffectType EffectType;
				public double EffectValue;
			}
			public Effect[] EffectList;
			public int[] EffectArmUnitList;
		}
		[Serializable]
		public struct HeroUnitData {
			public int HeroID;
			public long NameFmID;
			public long ModifierFmID;
			public long FeatureInfoFmID;
			public long GreetingFmID;
			public long DescriptionFmID;
			public GLEnum.UnitSexType Sex;
			public GLEnum.UnitPersonalityType Personality;
			public GLEnum.HeroCardType CardType;
			public long Collection;
			public string CardSpriteName;
			public string ProfileSpriteName;
			public int Level;
			public int Grade;
			public int Importance;
			public int Strength;
			public int Intelligence;
			public int Dexterity;
			public int Condition;
			public int Charm;
			public int Luck;
			public int Leadership;
			public int Statesmanship;
			public long ExpPoint;
			public float ExpIncRate;
			public GLEnum.ArmSectionType ArmSection;
			public GLEnum.ArmAttackType AttackType;
			public int HitPoint;
			public int AttackPoint;
			public int LightArmorPoint;
			public int HeavyArmorPoint;
			public int MagicArmorPoint;
			public int BattleReqFood;
			public int MovingPoint;
			public int ConvoyPoint;
			public int DeploymentPoint;
			public GLEnum.HeroLikePosition LikePosition;
			/// <summary>
			/// Formation is an int, the same type as FormationData.FormationID, so the two compare
			/// without a cast.
			/// </summary>
			public int Formation;
			public GLEnum.RegionType RegionType;
			public int ProCourage;
			public int ProIntellect;
			/// <summary>
			/// ComingSectionList holds ints, while ArmSection on this row is GLEnum.ArmSectionType.
			/// Comparing list entries with ArmSection needs a cast.
			/// </summary>
			public int[] ComingSectionList;
			[Serializable]
			public struct Skill {
				public int SkillID;
				public int SlotID;
				public int HeroLevel;
			}
			public Skill[] SkillList;
			[Serializable]
			public struct Item {
				public int SlotID;
				public GLEnum.ItemType ItemType;
			}
			public Item[] ItemList;
		}
		[Serializable]
		public struct ItemEnchantData {
			/// <summary>
			/// Enchant rows carry EnchantValue and Grade as separate fields, so a lookup must match
			/// both rather than index by either one.
			/// </summary>
			public int EnchantValue;
			public int Grade;
			public int ReqEssence;
			public float Probability;
			public int PlusReqDiamond;
			public float PlusProbability;
		}
		[Serializable]
		public struct ItemEquipEffectData {
			public int EquipEffectType;
			public float EnchantIncRate;
			public string ProfileSpriteName;
		}
		public HeroUnitData[] HeroUnitDataList;
		public HeroSectionData[] HeroSectionDataList;
		public HeroSkillData[] HeroSkillDataList;
		public HeroItemData[] HeroItemDataList;
		public ItemEquipEffectData[] ItemEquipEffectDataList;
		public ItemEnchantData[] ItemEnchantDataList;
		public FormationData[] FormationDataList;
	}
	#endregion

	#region MANAGE_INFO
	[Serializable]
	public struct ManageInfoCodeData {
		[Serializable]
		public struct AttributeTransPayment {
			public GLEnum.HeroAttrTransType TransType;
			public int DiamondCount;
		}
		[Serializable]
		public struct BigCrackProbInc {
			public int HeroLevel;
			public float Probability;
		}
		[Serializable]
		public struct BoardData {
			public int BoardID;
			public GLEnum.ManageBoardType BoardType;
			public long BoardTitleFmID;
			public long BoardURLFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
		}
		[Serializable]
		public struct ChangeTempleHero {
			public int HeroGrade;
			public int DiamondCount;
		}
		[Serializable]
		public struct FaceBookBoast {
			public int FBBoastID;
			public string ImageURL;
			public GLEnum.FacebookShareType ConditionType;
			public int Condition1;
			public int Condition2;
			public int Condition3;
			public int RewardType;
			public int RewardCount;
			public int RewardTarget;
			public int ReplaceTarget;
		}
		[Serializable]
		public struct HeroCollectionData {
			public int CollectionType;
			public int CollectionStep;
			public long TitleFmID;
			public int LevelLimit;
			public int CollectPoint;
		}
		[Serializable]
		public struct HeroGradeCollectReward {
			public int Grade;
			public int RewardType;
			public int RewardCount;
			public int RewardTarget;
			public int ReplaceTarget;
		}
		[Serializable]
		public struct HeroStatRelative {
			public float HeroStatValue;
			public float RelativeValue;
		}
		[Serializable]
		public struct KakaoInvitationReward {
			public int InvitationCount;
			public int RewardType;
			public int RewardCount;
			public int RewardTarget;
			public int ReplaceTarget;
		}
		[Serializable]
		public struct KingdomActionType {
			public GLEnum.KingdomLandType KingdomLandType;
			public GLEnum.KingdomLandHoldingType LandHoldingType;
			public GLEnum.KingdomActionType ActionType;
		}
		[Serializable]
		public struct PrimaryTerrEffect {
			public GLEnum.BuffEffectType EffectType;
			public double EffectValue;
		}
		[Serializable]
		public struct RealWorld {
			public int WorldID;
			public long WorldNameFmID;
		}
		[Serializable]
		public struct SignalLightData {
			public GLEnum.SignalLightType SignalLightType;
			public long LoginMinDurationTime;
			public long LoginMaxDurationTime;
		}
		[Serializable]
		public struct SkillTransPayment {
			public int HeroGrade;
			public int SkillSlotID;
			public long GoldCount;
			public int DiamondCount;
		}
		[Serializable]
		public struct TerritoryInfoData {
			public GLEnum.KingdomLandType KingdomLandType;
			public int GoldCountPerReport;
			public int FoodCountPerReport;
			public int WoodCountPerReport;
			public int IronCountPerReport;
			public int WaterCountPerDay;
			public int FireCountPerDay;
			public int LightCountPerDay;
			public int WindCountPerDay;
			public int EarthCountPerDay;
		}
		[Serializable]
		public struct UserSymbol {
			public int SymbolID;
			public GLEnum.UserSymbolType SymbolType;
			public string ProfileSpriteName;
		}
		[Serializable]
		public struct UserSymbolColor {
			public int SymbolColorID;
			public GLEnum.UserSymbolType SymbolType;
			public string ColorValue;
		}
		public long PolicyTitleFmID;
		public long PolicyContentsFmID;
		public long PrivacyTitleFmID;
		public long PrivacyContentsFmID;
		public int PolicyVersion;
		public long NameFilterTextFmID;
		public long ChattingFilterTextFmID;
		/// <summary>
		/// Each MinChar/MaxChar pair is independent, with no ordering enforced; if Min is greater
		/// than Max, no length satisfies both bounds.
		/// </summary>
		public int MinCharGameID;
		public int MaxCharGameID;
		public int MinCharPassword;
		public int MaxCharPassword;
		public int MinCharNickName;
		public int MaxCharNickName;
		public int MinCharTerrName;
		public int MaxCharTerrName;
		public int MinCharHeroGreeting;
		public int MaxCharHeroGreeting;
		public int MinCharHeroComment;
		public int MaxCharHeroComment;
		public int DiscountReqDiaCount;
		/// <summary>
		/// The SecondsPerDiamond values are ints. Dividing an int second count by one of them
		/// truncates, so 125 / 60 gives 2, and a divisor of 0 throws DivideByZeroException. Use
		/// ceiling or floating-point arithmetic where a partial unit matters.
		/// </summary>
		public int TaskSecondsPerDiamond;
		public int ActionSecondsPerDiamond;
		public int ETCSecondsPerDiamond;
		public int TempleSecondsPerDiamond;
		public int SettlementSecondsPerDiamond;
		public int TaskSecondsRedDefaultDiaCount;
		public int TaskSecondsRedDiaCount;
		public float TaskSecondsRedRate;
		public int QuickSlotDiaCount;
		public int HeroStatResetDiaCount;
		public int AbandonTerritoryDiaCount;
		public int GuildActiveBuildingResetDiaCount;
		public int HeroMaxPlusDiaCount;
		public float HeroMaxPlusDiaIncRate;
		public float HeroDrillExpPointRate;
		public float HeroDrillReqGoldCoef;
		public float HeroAttrTransExpPointRedRate;
		public int PatrolHeroMaxCount;
		public int AllHeroHealingDiaCount;
		public long PrimaryTerrInterval;
		public int PrimaryTerrDiaCount;
		public float PrimaryTerrDiaIncRate;
		public int AllTradeDiaCount;
		public int AllTradeReqTechType;
		public float ArmUnitDrillResIncRate;
		public long SettlementActionInterval;
		public int TotalLoginRewardListCount;
		public int VIPNextLevelListCount;
		public float BuyDiaBonusRate;
		/// <summary>
		/// The three distances are doubles, unlike most rates here, which are floats.
		/// </summary>
		public double KingdomDistance;
		public double WorldDistance;
		public double ExploreDistance;
		public float ActionReqFoodRate;
		public float CreateBigCrackProb;
		public int AllExpReqTechType;
		public int KingdomTerritoryPoint;
		public long TerrProtectionRestrictInterval;
		public float HeroCaptureUnitRedRate;
		public int ATKRedKingdomDiff;
		public float ATKRedRatePerKingdom;
		public int ShrineTempBattleKingdomDiff;
		/// <summary>
		/// DailyQuestTime is text, and this type fixes no format for it, so readers must parse it.
		/// </summary>
		public string DailyQuestTime;
		public float BkcyGuildMerchantQuestRewardIncRate;
		public int PrimaryQuestID;
		public int PrimaryQuestMissionID;
		public string NickNameAliasString;
		public string TerrNameAliasString;
		public int MessageMaxCountToKeep;
		public long UserMessageDurationTime;
		public int FBInvitationLimitCount;
		public long FBInvitationDurationTime;
		public int AbandonShrineDiaCount;
		public long ShrineActionInterval;
		public long ShrineExpDurationTime;
		public long ShrineExpInterval;
		public long ShrineExpInviteInterval;
		public int ShrineExpHellItemID;
		public int ShrineNoticeDiaCount;
		public int ShrineMessageDiaCount;
		public int ShrineMessageChangeDiaCount;
		public int ShrineMessageDelayDiaCount;
		public long ShrineMessageDurationTime;
		public int ShrineNoticeMinChar;
		public int ShrineNoticeMaxChar;
		public int ShrineMessageMinChar;
		public int ShrineMessageMaxChar;
		public float ArmUnitHealingResRate;
		public float MasterHeroArmSectionATKBuff;
		public int HeroMaxLevel;
		public float ItemEnchantReqDiaRate;
		public float ItemBreakReturnRate;
		/// <summary>
		/// The min and max return rates are stored separately from ItemBreakReturnRate, with no
		/// ordering enforced between them.
		/// </summary>
		public float ItemBreakReturnRateMin;
		public float ItemBreakReturnRateMax;
		public long HeroCorpsAssignInterval;
		public float SameArmSectionATKBuff;
		public float SameLikePositionATKBuff;
		public float SameMasterRegionATKBuff;
		public float DifferentMasterRegionATKDeBuff;
		public float SameHeroRegionATKBuff;
		public float DifferentHeroRegionATKDeBuff;
		public float ProCourageCoef;
		public float ExpBigCrackProb;
		public float SkillTransSuccessProb;
		public int RequestFamilyMaxCount;
		public string FBBoastLinkURL;
		public int ShrineCorpsCallDiaCount;
		public int ShrineCorpsCallReputationValue;
		public int ShrineCorpsCallHeroID;
		public long NPCActionEndInterval;
		/// <summary>
		/// These intervals are ints counted in days by name, unlike the long interval fields
		/// elsewhere in this table.
		/// </summary>
		public int ClientVersionCheckIntervalDay;
		public int NoticeIntervalDay;
		public int ShopItemCoffeeIntervalDay;
		public int ShopItemSubscRemindingDay;
		public long TradeQuickSaleInterval;
		public float TradeQuickSaleRedRate;
		public int ReportRewardItemID;
		/// <summary>
		/// Each list can be null or empty independently, and no code here links its rows to the
		/// scalar fields above.
		/// </summary>
		public KingdomActionType[] KingdomActionTypeList;
		public BoardData[] BoardDataList;
		public SignalLightData[] SignalLightDataList;
		public SkillTransPayment[] SkillTransPaymentList;
		public AttributeTransPayment[] AttributeTransPaymentList;
		public PrimaryTerrEffect[] PrimaryTerrEffectList;
		public ChangeTempleHero[] ChangeTempleHeroList;
		public BigCrackProbInc[] BigCrackProbIncList;
		public HeroGradeCollectReward[] HeroGradeCollectRewardList;
		public HeroCollectionData[] HeroCollectionList;
		public KakaoInvitationReward[] KakaoInvitationRewardList;
		public FaceBookBoast[] FaceBookBoastList;
		public UserSymbol[] UserSymbolList;
		public UserSymbolColor[] UserSymbolColorList;
		public HeroStatRelative[] HeroStatRelativeList;
		public RealWorld[] RealWorldList;
		public TerritoryInfoData[] TerritoryInfoList;
	}
	#endregion

	#region QUEST
	[Serializable]
	public struct QuestCodeData {
		[Serializable]
		public struct MainStartIntro {
			public int IntroID;
			public int MissionID;
		}
		[Serializable]
		public struct QuestData {
			[Serializable]
			public struct MissionData {
				public int MissionID;
				public long MissionTitleFmID;
				public long MissionMessageFmID;
				public int ReqTime;
				public int VisualNovelID;
				[Serializable]
				public struct EndCondition {
					public int ConditionID;
					public GLEnum.QuestEndType ConditionType;
					/// <summary>
					/// Condition1 is a long while Condition2 through Condition5 are ints, so code
					/// that loops over all five must widen to long.
					/// </summary>
					public long Condition1;
					public int Condition2;
					public int Condition3;
					public int Condition4;
					public int Condition5;
				}
				public EndCondition[] EndConditionList;
				[Serializable]
				public struct MissionReward {
					public GLEnum.QuestRewardType RewardType;
					public long RewardCount;
					public int RewardTarget;
					public int ReplaceTarget;
				}
				public MissionReward[] MissionRewardList;
			}
			/// <summary>
			/// Quest rows are keyed by QuestID, and nothing here keeps it unique. A missing or null
			/// MissionDataList means the quest has no missions.
			/// </summary>
			public int QuestID;
			public GLEnum.QuestType QuestType;
			public GLEnum.DailyQuestType DailyQuestType;
			public GLEnum.QuestTargetType QuestTarget;
			public long QuestTitleFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			public MissionData[] MissionDataList;
		}
		/// <summary>
		/// MainStartIntroList pairs an IntroID with a MissionID; both are ints, the same type as
		/// MissionData.MissionID.
		/// </summary>
		public MainStartIntro[] MainStartIntroList;
		public QuestData[] QuestDataList;
	}
	#endregion

	#region SHOP_ITEM
	[Serializable]
	public struct ShopItemCodeData {
		[Serializable]
		public struct ShopItemCashData {
			public int ShopItemID;
			public int ItemGroupID;
			public GLEnum.MarketType MarketType;
			public GLEnum.ProductType ProductType;
			public string BundleIdentifier;
			public string MarketItemID;
			public double ItemCount;
			public double BonusItemCount;
			public int VIPPoint;
			public double PayCount;
			public long ItemBtnNameFmID;
			public long ItemNameFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			/// <summary>
			/// ShowFlag is an int, so readers must compare it explicitly rather than treat it as a
			/// bool.
			/// </summary>
			public int ShowFlag;
		}
		[Serializable]
		public struct ShopItemData {
			public int ShopItemID;
			public GLEnum.ShopItemCategory ItemCategory;
			public GLEnum.ShopItemType ItemType;
			public GLEnum.ShopItemRangeType ItemRange;
			public GLEnum.ShopPayCalcType PayCalcType;
			public GLEnum.ShopItemPayType PayType;
			/// <summary>
			/// ShopItemData and ShopItemCashData both carry a ShopItemID field of type int. They
			/// are separate row types kept in separate arrays.
			/// </summary>
			public double ItemCount;
			public int VIPPoint;
			public double PayCount;
			public long DurationTime;
			public long ItemNameFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			public string IconSpriteName;
			public double ItemVariable1;
			public int PackageFlag;
			public int ShowConditionID;
			public int ShrinePurchaseFlag;
		}
		[Serializable]
		public struct ShopItemPeriodDiscount {
			/// <summary>
			/// ExtensionCount is an int key, and nothing here keeps it unique or sorted.
			/// </summary>
			public int ExtensionCount;
			public float DiscountRate;
		}
		public ShopItemData[] ShopItemDataList;
		public ShopItemCashData[] ShopItemCashDataList;
		public ShopItemPeriodDiscount[] ShopItemPeriodDiscountList;
	}
	#endregion

	#region TECH
	[Serializable]
	public struct TechCodeData {
		[Serializable]
		public struct TechData {
			public int TechType;
			public GLEnum.TechCategory TechCategory;
			public long NameFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			public long BuffInfoFmID;
			public int MaxLevel;
			/// <summary>
			/// Tech costs are long, unlike the int costs in BuildingData.LevelData, so mixing the
			/// two widens to long.
			/// </summary>
			public long ReqGold;
			public long ReqFood;
			public long ReqWood;
			public long ReqIron;
			public long ReqWater;
			public long ReqFire;
			public long ReqLight;
			public long ReqWind;
			public long ReqEarth;
			public int ReqTime;
			public float ResIncRate;
			public float TimeIncRate;
			public int TechProsperity;
			[Serializable]
			public struct ReqTech {
				public int TechType;
				public int TechLevel;
			}
			public ReqTech[] ReqTechList;
			[Serializable]
			public struct ViewTech {
				public int TechType;
				public int TechLevel;
			}
			public ViewTech[] ViewTechList;
			[Serializable]
			public struct HideTech {
				public int TechType;
				public int TechLevel;
			}
			public HideTech[] HideTechList;
			[Serializable]
			public struct Effect {
				public GLEnum.BuffEffectType EffectType;
				public double EffectValue;
			}
			public Effect[] EffectList;
			[Serializable]
			public struct EffectDesc {
				public int Level;
				public long DescriptionFmID;
			}
			public EffectDesc[] EffectDescList;
			/// <summary>
			/// EffecteeArmUnitList holds ints of the same type as ArmUnitData.ArmUnitType.
			/// </summary>
			public int[] EffecteeArmUnitList;
		}
		public TechData[] TechDataList;
	}
	#endregion

	#region VIP_INFO
	[Serializable]
	public struct VIPInfoCodeData {
		[Serializable]
		public struct VIPData {
			public int VIPID;
			public int VIPLevel;
			public GLEnum.VIPClassType VIPClass;
			public int VIPPoint;
			public long DescriptionFmID;
			public string IconSpriteName;
			[Serializable]
			public struct Effect {
				/// <summary>
				/// EffectValue is a double, keyed by GLEnum.VIPBuffEffectType, which is a different
				/// enum from the BuffEffectType used by building and tech effects.
				/// </summary>
				public GLEnum.VIPBuffEffectType EffectType;
				public double EffectValue;
				public long EffectNameFmID;
			}
			public Effect[] EffectList;
		}
		public VIPData[] VIPDataList;
	}
	#endregion

	#region VISUAL_NOVEL
	[Serializable]
	public struct VisualNovelCodeData {
		[Serializable]
		public struct Category {
			public int CategoryID;
			public long CategoryTitleFmID;
			public long SubTitleFmID;
			public long DescriptionFmID;
			public string ProfileSpriteName;
			public int MainQuestFlag;
			public int MissionID;
		}
		[Serializable]
		public struct Character {
			public int ID;
			public long CN;
			public string AN;
			public string HN;
			public string BN;
			public string EN;
			public float HPX;
			public float HPY;
			public float EPX;
			public float EPY;
		}
		[Serializable]
		public struct MapType {
			public int StatusType;
			public string ColorValue;
		}
		[Serializable]
		public struct NPC {
			public int NPCID;
			public long NPCNameFmID;
		}
		[Serializable]
		public struct VisualNovelData {
			public int VisualNovelID;
			public int StartSceneID;
			public long DescriptionFmID;
			public int Category;
			public int Order;
		}
		public Category[] CategoryList;
		public VisualNovelData[] VisualNovelDataList;
		public Character[] CharacterList;
		public NPC[] NPCList;
		public MapType[] MapTypeList;
	}
	#endregion

}
#endregion JDS_CODE_GEN
