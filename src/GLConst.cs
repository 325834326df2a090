using UnityEngine;

public class GLConst
{
    public const SystemLanguage DEFAULT_LANGUAGE                = SystemLanguage.English;

    public const int TEST_SERVER_ID = 99;
    public const string URL_SCHEME = "nikeagodwars";   // for Deeplink
    public const string SERVERDESC_FILENAME = "Server_{0}.xml";
    public const string LANGUAGE_FILENAME = "Godwars_{0}_{1}.xml";
    public const int TARGET_FRAME_RATE_LOW                      = 15;
    public const int TARGET_FRAME_RATE_MID                      = 30;
    public const int TARGET_FRAME_RATE_HIGH                     = 60;
    public const bool ANIM_IGNORE_TIMESCALE                     = false;
    public const bool POPUP_IGNORE_TIMESCALE                    = true;

	public const int SKILL_SLOT_COUNT							= 4;
    
#if !UNITY_EDITOR
    public const bool APP_FREE_VER                              = true;
#else
    public const bool APP_FREE_VER                              = false;
#endif

    public const int APP_ID                                     = 1;

    public const float CAMSIZE_TO_PIXEL_COEF                    = 2.0f;
    public const float RES_RATIO_MINIMUM                        = 0.46153846f;
    public const float RES_RATIO_MAXIMUM                        = 0.75f;

    // 1초 주기마다 UI (보물, 포션, 시간 등 ) 갱신
    public const float TIME_UI_UPDATE_INVERVAL                  = 1.0f;

#if UNITY_EDITOR
    public const string WWW_CONFIG_URL_MASTER                   = "http://203.0.113.10/AppRanking/main.do";
    public const string WWW_CONFIG_URL_SLAVE                    = "http://203.0.113.10/AppRanking/main.do";
    public const bool IS_TEST                                   = true;
    public const GLEnum.Publisher GAME_PUBLISHER                = GLEnum.Publisher.None;
    public const GLEnum.MarketType CLIENT_MARKET_IOS = GLEnum.MarketType.AppleStore;
    public const GLEnum.MarketType CLIENT_MARKET_ANDROID = GLEnum.MarketType.GooglePlay;
    public const GLEnum.MarketType CLIENT_MARKET_WINDOWS = GLEnum.MarketType.None;

    public const string ONE_STORE_APPID                         = "YOUR_ONE_STORE_PUBLIC_KEY";
    public const string ADMOB_APPID                             = "YOUR_ADMOB_APP_ID";
    public const string ADMOB_BANNER                            = "YOUR_ADMOB_BANNER_UNIT_ID";
    public const string ADMOB_INTERSTITIAL                      = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    public const string ADMOB_REWARD                            = "YOUR_ADMOB_REWARD_UNIT_ID";
#else
    public const string WWW_CONFIG_URL_MASTER                   = "http://203.0.113.10/AppRanking/main.do";
    public const string WWW_CONFIG_URL_SLAVE                    = "http://203.0.113.10/AppRanking/main.do";
    public const bool IS_TEST                                   = false;
    public const GLEnum.Publisher GAME_PUBLISHER                = GLEnum.Publisher.None;
    public const GLEnum.MarketType CLIENT_MARKET_IOS = GLEnum.MarketType.AppleStore;
    public const GLEnum.MarketType CLIENT_MARKET_ANDROID = GLEnum.MarketType.GooglePlay;
    public const GLEnum.MarketType CLIENT_MARKET_WINDOWS = GLEnum.MarketType.None;

    public const string ONE_STORE_APPID                         = "YOUR_ONE_STORE_PUBLIC_KEY";
    public const string ADMOB_APPID                             = "YOUR_ADMOB_APP_ID";
    public const string ADMOB_BANNER                            = "YOUR_ADMOB_BANNER_UNIT_ID";
    public const string ADMOB_INTERSTITIAL                      = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    public const string ADMOB_REWARD                            = "YOUR_ADMOB_REWARD_UNIT_ID";
#endif
    
	// Package Identifier - Bundler Identifier
	public const string PACKAGE_IDENTIFIER = "com.nikeagames.GodsQuest2048free";
	public const string CLIENT_VERSION = "Ver.1.0.02";

}
