using System.Collections.Generic;
using I2.Loc;

/// <summary>
/// Common const.
/// </summary>
public class CommonConst
{
    /// <summary>
    /// The app version.
    /// </summary>
    public const string APP_VERSION = "1.2.0";

    /// <summary>
    /// The bgm title.
    /// </summary>
    public const string BGM_TITLE = "Generic - Armies and Kingdoms (adventure)";

    /// <summary>
    /// The bgm collect.
    /// </summary>
    public const string BGM_COLLECT = "Rise";

    /// <summary>
    /// The bgm select.
    /// </summary>
    public const string BGM_SELECT = "Tavern Lively (LOOP)";

    /// <summary>
    /// The bgm battle1.
    /// </summary>
    public const string BGM_BATTLE1 = "Dungeon Warriors (Menu)";

    /// <summary>
    /// The bgm battle2.
    /// </summary>
    public const string BGM_BATTLE2 = "A Knights Tale";

    /// <summary>
    /// The bgm battle3.
    /// </summary>
    public const string BGM_BATTLE3 = "Hero March";

    /// <summary>
    /// The bgm battle4.
    /// </summary>
    public const string BGM_BATTLE4 = "Rise";

    /// <summary>
    /// The bgm battle5.
    /// </summary>
    public const string BGM_BATTLE5 = "The Evil Emperor";

    /// <summary>
    /// The bgm boss battle.
    /// </summary>
    public const string BGM_BOSS_BATTLE = "Massacre at the Abyss (Battle)";

    /// <summary>
    /// The bgm endroll.
    /// </summary>
    public const string BGM_ENDROLL = "Fight To The End";

    /// <summary>
    /// The bgm rain.
    /// </summary>
    public const string BGM_RAIN = "Rain (loop)";

    /// <summary>
    /// The se ok.
    /// </summary>
    public const string SE_OK = "Fire Sound 2";

    /// <summary>
    /// The se cancel.
    /// </summary>
    public const string SE_CANCEL = "Fire Sound 3";

    /// <summary>
    /// The se select.
    /// </summary>
    public const string SE_SELECT = "Axe 1";

    /// <summary>
    /// The se coin get.
    /// </summary>
    public const string SE_COIN_GET = "Coin 01";

    /// <summary>
    /// The se treasure open.
    /// </summary>
    public const string SE_TREASURE_OPEN = "Treasure Chest (open)";

    /// <summary>
    /// The se treasure get.
    /// </summary>
    public const string SE_TREASURE_GET = "Coins Bag 3";

    /// <summary>
    /// The se update.
    /// </summary>
    public const string SE_UPDATE = "MAGIC SPELL Fast Bolt Metallic Dirty Tail (stereo)";

    /// <summary>
    /// The se cheer.
    /// </summary>
    public const string SE_CHEER = "people-stadium-cheer2";

    /// <summary>
    /// The se thunder1.
    /// </summary>
    public const string SE_THUNDER1 = "Thunder 1";

    /// <summary>
    /// The se thunder2.
    /// </summary>
    public const string SE_THUNDER2 = "Spell - Thunder 2";

    /// <summary>
    /// The se earthquake.
    /// </summary>
    public const string SE_EARTHQUAKE = "Earthquake 1";

    /// <summary>
    /// The se explode.
    /// </summary>
    public const string SE_EXPLODE = "Explode_10";

    /// <summary>
    /// The se result1.
    /// </summary>
    public const string SE_RESULT1 = "Buff_02";

    /// <summary>
    /// The se result2.
    /// </summary>
    public const string SE_RESULT2 = "FireMagic_02";

    /// <summary>
    /// The se result3.
    /// </summary>
    public const string SE_RESULT3 = "WaterMagic_02";

    /// <summary>
    /// The se thunder3.
    /// </summary>
    public const string SE_THUNDER3 = "ThunderA@08";

    /// <summary>
    /// The se light hit1.
    /// </summary>
    public const string SE_LIGHT_HIT1 = "Hit_09";

    /// <summary>
    /// The se light hit2.
    /// </summary>
    public const string SE_LIGHT_HIT2 = "Axe 1";

    /// <summary>
    /// The se light hit3.
    /// </summary>
    public const string SE_LIGHT_HIT3 = "Hit_01";

    /// <summary>
    /// The se light hit4.
    /// </summary>
    public const string SE_LIGHT_HIT4 = "Sword 3";

    /// <summary>
    /// The se light hit5.
    /// </summary>
    public const string SE_LIGHT_HIT5 = "Male Voice C 2 (attack)";

    /// <summary>
    /// The se light hit6.
    /// </summary>
    public const string SE_LIGHT_HIT6 = "BLASTER Complex Fire Bright Trigger Charge Noisy Tail (stereo)";

    /// <summary>
    /// The se light hit7.
    /// </summary>
    public const string SE_LIGHT_HIT7 = "Fire04@11";

    /// <summary>
    /// The se heavy hit1.
    /// </summary>
    public const string SE_HEAVY_HIT1 = "Hit_03";

    /// <summary>
    /// The se heavy hit2.
    /// </summary>
    public const string SE_HEAVY_HIT2 = "Axe 2";

    /// <summary>
    /// The se heavy hit3.
    /// </summary>
    public const string SE_HEAVY_HIT3 = "Hit_02";

    /// <summary>
    /// The se heavy hit4.
    /// </summary>
    public const string SE_HEAVY_HIT4 = "Sword 2";

    /// <summary>
    /// The se heavy hit5.
    /// </summary>
    public const string SE_HEAVY_HIT5 = "Male Voice C 6 (heavy attack)";

    /// <summary>
    /// The se heavy hit6.
    /// </summary>
    public const string SE_HEAVY_HIT6 = "BLASTER Complex Fire Robotic Charge Deep Release (stereo)";

    /// <summary>
    /// The se heavy hit7.
    /// </summary>
    public const string SE_HEAVY_HIT7 = "Fire Sound 2";

    /// <summary>
    /// The se attack.
    /// </summary>
    public const string SE_ATTACK = "SwordAttack_01";

    /// <summary>
    /// The se heavy attack.
    /// </summary>
    public const string SE_HEAVY_ATTACK = "Swing01@16";

    /// <summary>
    /// The se frank attack.
    /// </summary>
    public const string SE_FRANK_ATTACK = "Frank";

    /// <summary>
    /// The se douche attack.
    /// </summary>
    public const string SE_DOUCHE_ATTACK = "Douche";

    /// <summary>
    /// The se battle win.
    /// </summary>
    public const string SE_BATTLE_WIN = "Event 12";

    /// <summary>
    /// The se battle lose.
    /// </summary>
    public const string SE_BATTLE_LOSE = "Event 8";

    /// <summary>
    /// The se heal.
    /// </summary>
    public const string SE_HEAL = "Spawn_01";

    /// <summary>
    /// The se power max.
    /// </summary>
    public const string SE_POWER_MAX = "MAGIC SPELL Distinct Thrust Bright Pad Subtle (stereo)";

    /// <summary>
    /// The max hp.
    /// </summary>
    public const int MAX_HP = 600;

    /// <summary>
    /// The max speed value.
    /// </summary>
    public const int MAX_SPEED = 200;

    /// <summary>
    /// The max attack.
    /// </summary>
    public const int MAX_ATTACK = 300;

    /// <summary>
    /// The max charge power.
    /// </summary>
    public const int MAX_CHARGE_POWER = 100;

    /// <summary>
    /// The play gatha coin.
    /// </summary>
    public const int PLAY_GACHA_COIN = 300;

    /// <summary>
    /// The boss battle count.
    /// </summary>
    public const int BOSS_BATTLE_COUNT = 5;

    /// <summary>
    /// The login bonus count.
    /// </summary>
    public const int LOGIN_BONUS_COUNT = 7;

    /// <summary>
    /// The date format.
    /// </summary>
    public const string DATE_FORMAT = "yyyy/MM/dd";

    /// <summary>
    /// The legacy mode coin rate.
    /// </summary>
    public const float LEGACY_MODE_COIN_RATE = 0.7f;

    /// <summary>
    /// The ending sausage no.
    /// </summary>
    public const int ENDING_SAUSAGE_NO = 26;

    /// <summary>
    /// The reward movie gold.
    /// </summary>
    public const int REWARD_MOVIE_GOLD = 100;

    /// <summary>
    /// The fake1.
    /// </summary>
    public const string FAKE1 = "Fake";

    /// <summary>
    /// The attack1.
    /// </summary>
    public const string ATTACK1 = "Attack";

    /// <summary>
    /// The screen shot filename.
    /// </summary>
    public const string SCREEN_SHOT_FILENAME = "Sausage.png";

    /// <summary>
    /// The iOS store link.
    /// </summary>
    public const string IOS_STORE_LINK = "itms-apps://itunes.apple.com/app/YOUR_APP_ID";

    /// <summary>
    /// The android store link.
    /// </summary>
    public const string ANDROID_STORE_LINK = "market://details?id=YOUR_PACKAGE_ID";

    /// <summary>
    /// The iOS short link.
    /// </summary>
    public const string IOS_STORE_URL = "http://share.example/ios";

    /// <summary>
    /// The android short link.
    /// </summary>
    public const string ANDROID_STORE_URL = "http://share.example/android";

    /// <summary>
    /// The master login bonus URL.
    /// </summary>
    public const string MASTER_LOGIN_BONUS_URL = "https://masterdata.example/o/LoginBonus.csv?alt=media";

    /// <summary>
    /// The master sausage URL.
    /// </summary>
    public const string MASTER_SAUSAGE_URL = "";

    /// <summary>
    /// The rarity.
    /// </summary>
    public enum Rare
    {
        /// <summary>
        /// The common.
        /// </summary>
        Common = 1,

        /// <summary>
        /// The rare.
        /// </summary>
        Rare,

        /// <summary>
        /// The epic.
        /// </summary>
        Epic,

        /// <summary>
        /// The legendary.
        /// </summary>
        Legendary
    }

    /// <summary>
    /// The base update coin.
    /// </summary>
    public static readonly int[] BASE_UPDATE_COIN = new int[] { 50, 250, 500, 2500 };

    /// <summary>
    /// The name of the sprite rare.
    /// </summary>
    public static readonly string[] SPRITE_RARE_NAME = new string[] { "common", "rare", "epic", "legendary" };

    /// <summary>
    /// The name of the sprite large rare.
    /// </summary>
    public static readonly string[] SPRITE_LARGE_RARE_NAME = new string[] { "common_02", "rare_02", "epic_02", "legend_02" };

    /// <summary>
    /// The name of the rare.
    /// </summary>
    public static readonly string[] RARE_NAME = new string[] { "Common", "Rare", "Epic", "Legendary" };

    /// <summary>
    /// The sausage data list.
    /// </summary>
    public static readonly SausageData[] SAUSAGE_DATA_LIST = new SausageData[] {
        new SausageData(1,  1, "Frankfurt Sausage",          100, 20,  60, 9, 200, 40,  72,  0f,   0f,   1f,   1f,   12,  0, "Hit_09",    "Hit_03",       1f,    "SausageSkill1",  0, 0,  0, 0,   0,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Sausage",          1 ),

        new SausageData(2,  1, "Salami Sausage",             100, 25,  50, 9, 200, 50,  60,  0.2f, 0.2f, 1f,   1f,   11,  0, "Hit_09",    "Hit_03",       0.75f, "SausageSkill2",  0, 0,  0, 0,   0,   20, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Sarami",           1 ),

        new SausageData(3,  1, "Spanich Chorizo",            100, 20,  60, 9, 200, 40,  72,  0f,   0f,   1f,   1f,   14,  0, "Hit_09",    "Hit_03",       1f,    "SausageSkill3",  0, 0,  0, 0,   0,   5,  0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/SpanishChorizo",   1 ),

        new SausageData(4,  1, "Fish Sausage",               100, 15,  70, 9, 200, 30,  84,  0f,   0f,   1f,   1f,   15,  0, "Hit_09",    "Hit_03",       1.15f, "SausageSkill4",  0, 0,  0, 0,   0,   5,  0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/FishSausage",      1 ),

        new SausageData(5,  1, "Goteborg Sausage",           100, 20,  60, 9, 200, 40,  72,  0.2f, 0.2f, 1f,   1f,   10,  0, "Hit_09",    "Hit_03",       0.65f, "SausageSkill5",  0, 0,  0, 0,   0,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/GoteborgSausage",  1 ),

        new SausageData(6,  1, "Cocktail Wieners",           90,  15,  75, 9, 180, 30,  90,  0f,   0f,   1f,   1f,   13,  0, "Hit_09",    "Hit_03",       1.15f, "SausageSkill6",  0, 0,  0, 0,   0,   5,  0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Bits",             1 ),

        new SausageData(7,  1, "Sujuk",                      100, 20,  60, 9, 200, 40,  72,  0f,   0f,   1f,   1f,   12,  0, "Hit_09",    "Hit_03",       1f,    "SausageSkill7",  0, 0,  0, 0,   0,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/SujukSausage",     1 ),

        new SausageData(8,  1, "Bratwürst",                  100, 20,  60, 9, 200, 40,  72,  0f,   0f,   1f,   1f,   11,  0, "Hit_09",    "Hit_03",       1f,    "SausageSkill8",  0, 0,  0, 0,   0,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/GarlicSausage",    1 ),

        new SausageData(9,  1, "Saveloy",                    100, 20,  60, 9, 200, 40,  72,  0f,   0f,   1f,   1f,   10,  0, "Hit_09",    "Hit_03",       1.15f, "SausageSkill9",  0, 0,  0, 0,   0,   5,  0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/SaveloySausage",   1 ),

        new SausageData(10, 1, "Landjäger",                  100, 20,  60, 9, 200, 40,  72,  0f,   0f,   1f,   1f,   14,  0, "Hit_09",    "Hit_03",       1.2f,  "SausageSkill10", 0, 0,  0, 0,   0,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/LandjagerSausage", 1 ),

        new SausageData(11, 2, "Ćevapi",                     120, 30,  60, 7, 300, 60,  81,  0f,   0f,   1f,   1f,   27,  0, "Hit_09",    "Hit_03",       1.2f,  "SausageSkill11", 2, 30, 2, 15,  15,  10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/CevapiSausage",    1 ),

        new SausageData(12, 2, "Sundae",                     120, 30,  60, 7, 300, 60,  81,  0f,   0f,   1f,   1f,   29,  0, "Hit_09",    "Hit_03",       0.85f, "SausageSkill12", 1, 0,  2, 15,  15,  10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Sunde",            1 ),

        new SausageData(13, 2, "Weißwurst",                  120, 30,  60, 7, 300, 60,  81,  0f,   0f,   1f,   1f,   25,  0, "Hit_09",    "Hit_03",       0.75f, "SausageSkill13", 3, 0,  1, 2,   2,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Weiswurst",        1 ),

        new SausageData(14, 2, "Blutwurst",                  120, 30,  60, 7, 300, 60,  81,  0f,   0f,   1f,   1f,   30,  0, "Hit_09",    "Hit_03",       0.85f, "SausageSkill14", 4, 0,  4, 25,  25,  10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Blutwurst",        1 ),

        new SausageData(15, 2, "Lap Cheong",                 100, 20,  90, 7, 250, 40,  121, 0f,   0f,   1f,   1f,   30,  0, "Hit_09",    "Hit_03",       2f,    "SausageSkill15", 2, 30, 2, 15,  15,  5,  0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/LapCheong",        1 ),

        new SausageData(16, 3, "Chikuwa",                    135, 40,  60, 6, 405, 80,  90,  0f,   0f,   1f,   1f,   67,  0, "Hit_09",    "Hit_09",       1f,    "SausageSkill16", 2, 50, 4, 20,  20,  10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Tikuwa",           1 ),

        new SausageData(17, 3, "Beef jerky",                 120, 30,  80, 6, 360, 60,  120, 0f,   0f,   1f,   1f,   70,  0, "Axe 1",     "Axe 2",        2f,    "SausageSkill17", 4, 0,  4, 25,  25,  1,  0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Jerkey",           1 ),

        new SausageData(18, 3, "Bacon",                      120, 30,  80, 6, 360, 60,  120, 0f,   0f,   1f,   1f,   54,  0, "Axe 1",     "Axe 2",        2f,    "SausageSkill18", 3, 0,  5, 20,  20,  1,  0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Bacon",            1 ),

        new SausageData(19, 3, "Leberkäse",                  135, 40,  60, 6, 405, 80,  90,  0f,   0f,   1f,   1f,   60,  0, "Axe 1",     "Axe 2",        1.15f, "SausageSkill19", 2, 70, 2, 10,  10,  2,  0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Leberkaese",       1 ),
        
        new SausageData(20, 3, "Fish and Chips",             145, 40,  60, 6, 435, 80,  90,  0f,   0f,   1f,   1f,   55,  0, "Hit_09",    "Hit_03",       0.75f, "SausageSkill20", 3, 0,  1, 5,   5,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/FishAndTips",      1 ),
        
        new SausageData(21, 3, "エビフライ",                 145, 40,  60, 6, 435, 80,  90,  0f,   0f,   1f,   1f,   58,  0, "Hit_09",    "Hit_03",       0.85f, "SausageSkill21", 2, 30, 2, 25,  25,  10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Ebi",              1 ),
        
        new SausageData(22, 4, "Magma Frankfurt",            150, 60,  60, 4, 500, 120, 120, 0f,   0f,   0.8f, 0.8f, 248, 0, "Fire04@11", "Fire Sound 2", 1f,    "SausageSkill22", 2, 10, 2, 75,  75,  20, 10,  5,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/FireSausage",      1 ),
        
        new SausageData(23, 4, "Darkness Weißwurst",         150, 60, 100, 4, 500, 120, 150, 0f,   0f,   0.8f, 0.8f, 161, 0, "Hit_09",    "Hit_03",       0.75f, "SausageSkill23", 1, 0,  2, 50,  50,  20, 30,  10,  3,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Darkness",         1 ),
        
        new SausageData(24, 4, "Bloody Blutwurst",           150, 60, 100, 4, 500, 120, 150, 0f,   0f,   0.8f, 0.8f, 282, 0, "Hit_09",    "Hit_03",       1f,    "SausageSkill24", 4, 0,  4, 50,  50,  20, 50,  20,  3,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Bloody",           1 ),
        
        new SausageData(25, 4, "Lightning Cocktail Wieners", 150, 50, 200, 4, 400, 100, 200, 0f,   0f,   0.8f, 0.8f, 264, 0, "Hit_09",    "Hit_03",       1.15f, "SausageSkill25", 2, 30, 2, 50,  50,  20, 50,  25,  5,  0, FAKE1, ATTACK1, "Prefabs/Sausage/LightningSausage", 1 ),
        
        new SausageData(26, 4, "Burning Salami",             150, 70,  30, 4, 600, 140, 100, 0.2f, 0.2f, 0.8f, 0.8f, 193, 0, "Hit_09",    "Hit_03",       0.75f, "SausageSkill26", 3, 0,  1, 15,  15,  20, 75,  30,  7,  4, FAKE1, ATTACK1, "Prefabs/Sausage/BurningSalami",    1 ),

        new SausageData(27, 2, "ベジーソーセージ",           120, 30,  60, 7, 300, 60,  81,  0f,   0f,   1f,   1f,   10,  0, "Hit_09",    "Hit_03",       1f,    "SausageSkill27", 3, 0,  1, 2,   2,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Beji",             1 ),

        new SausageData(28, 1, "Merguez",                    100, 20,  60, 9, 200, 40,  72,  0f,   0f,   1f,   1f,   11,  0, "Hit_09",    "Hit_03",       1f,    "SausageSkill28", 0, 0,  0, 0,   0,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Merguez",          1 ),

        new SausageData(29, 1, "テューリンゲン ソーセージ",  100, 20,  60, 9, 200, 40,  72,  0f,   0f,   1f,   1f,   12,  0, "Hit_09",    "Hit_03",       1f,    "SausageSkill29", 0, 0,  0, 0,   0,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Tulin",            1 ),

        new SausageData(30, 1, "ウィンナソーセージ",         100, 15,  70, 9, 200, 30,  84,  0f,   0f,   1f,   1f,   10,  0, "Hit_09",    "Hit_03",       1f,    "SausageSkill30", 0, 0,  0, 0,   0,   10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Winner",           1 ),
        
        new SausageData(31, 3, "ピクルス",                   120, 40, 120, 6, 360, 80,  180, 0f,   0f,   1f,   1f,   60,  0, "Hit_09",    "Hit_09",       1f,    "SausageSkill31", 4, 0,  4, 30,  30,  10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Pickle",           1 ),
        
        new SausageData(32, 3, "チュロス",                   145, 40,  80, 6, 435, 80,  120, 0f,   0f,   1f,   1f,   55,  0, "Hit_09",    "Hit_09",       1f,    "SausageSkill32", 3, 0,  5, 20,  20,  10, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Churritos",        1 ),
        
        new SausageData(33, 3, "アメリカンドッグ",           150, 35,  50, 6, 450, 70,  75,  0f,   0f,   1f,   1f,   69,  0, "Hit_09",    "Hit_09",       1f,    "SausageSkill33", 3, 0,  1, 5,   5,   15, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Americandog",      1 ),
        
        new SausageData(34, 4, "メタルホットドッグ",         200, 60,  90, 4, 550, 120, 135, 0f,   0f,   0.8f, 0.8f, 241, 0, "Fire04@11", "Fire Sound 2", 1f,    "SausageSkill34", 2, 35, 4, 50,  50,  20, 100, 50,  15, 5, FAKE1, ATTACK1, "Prefabs/Sausage/MetalHotDog",      1 ),

        new SausageData(35, 4, "ゴーストベーコン",           120, 60, 120, 4, 380, 120, 200, 0f,   0f,   0.8f, 0.8f, 160, 0, "Fire04@11", "Fire Sound 2", 1f,    "SausageSkill35", 3, 0,  1, 10,  10,  2,  150, 80,  30, 6, FAKE1, ATTACK1, "Prefabs/Sausage/GhostBacon",       1 ),

        new SausageData(36, 4, "ポイズンチョリソー",         200, 60, 100, 4, 500, 120, 150, 0f,   0f,   0.8f, 0.8f, 243, 0, "Fire04@11", "Fire Sound 2", 1f,    "SausageSkill36", 2, 25, 2, 100, 100, 20, 200, 100, 50, 7, FAKE1, ATTACK1, "Prefabs/Sausage/PoisonChorizo",    1 ),

		new SausageData(37, 1, "フランク",                   200, 60, 100, 4, 500, 120, 150, 0f,   0f,   0.8f, 0.8f, 171, 0, "Fire04@11", "Fire Sound 2", 1f,    "SausageSkill36", 0, 0,  0, 0,   0,   20, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Party1",           2 ),
        
		new SausageData(38, 1, "ドゥーシュ",                 200, 60, 100, 4, 500, 120, 150, 0f,   0f,   0.8f, 0.8f, 201, 0, "Fire04@11", "Fire Sound 2", 1f,    "SausageSkill36", 0, 0,  0, 0,   0,   20, 0,   0,   0,  0, FAKE1, ATTACK1, "Prefabs/Sausage/Party2",           3 )
	};

    /// <summary>
    /// The tutorial log.
    /// </summary>
    public static readonly SausageData TUTORIAL_LOG = new SausageData(99, 0, "丸太", 50, 0, 0, 0, 0, 0, 0, 0f, 0f, 0f, 0f, 0, 9, "Hit_09", "Hit_03", 1f, "", 0, 0, 0, 0, 0, 10, 0, 0, 0, 0, FAKE1, ATTACK1, "Prefabs/Sausage/Sausage", 3);

    /// <summary>
    /// The bg data list.
    /// </summary>
    public static readonly BgData[] BG_DATA_LIST = new BgData[] {
        new BgData("SL_bg_01",        1, StageTime.NORMAL,  BGM_BATTLE1),
        new BgData("SL_bg_01_evening",1, StageTime.EVENING, BGM_BATTLE1),
        new BgData("SL_bg_01_night",  1, StageTime.NIGHT,   BGM_BATTLE1),
        new BgData("bg_field_normal", 2, StageTime.NORMAL,  BGM_BATTLE2),
        new BgData("bg_field_evening",2, StageTime.EVENING, BGM_BATTLE2),
        new BgData("bg_field_night",  2, StageTime.NIGHT,   BGM_BATTLE2),
        new BgData("battle_01",       3, StageTime.NORMAL,  BGM_BATTLE3),
        new BgData("battle_02",       3, StageTime.EVENING, BGM_BATTLE3),
        new BgData("battle_03",       3, StageTime.NIGHT,   BGM_BATTLE3),
    };

    /// <summary>
    /// The bg data boss list.
    /// </summary>
    public static readonly BgData[] BG_DATA_BOSS_LIST = new BgData[] {
        new BgData("battle_04", 7, StageTime.NORMAL, BGM_BOSS_BATTLE),
        new BgData("battle_06", 7, StageTime.EVENING, BGM_BOSS_BATTLE),
        new BgData("battle_07", 7, StageTime.NIGHT, BGM_BOSS_BATTLE)
    };

    /// <summary>
    /// The collabo bg.
    /// </summary>
    public static BgData COLLABO_BG = new BgData("BT_bg_sausageparty", 10, StageTime.NORMAL, BGM_BOSS_BATTLE);

    /// <summary>
    /// The login bonus list.
    /// </summary>
    public static List<LoginBonusData> LOGIN_BONUS_LIST = new List<LoginBonusData>();

    /// <summary>
    /// The news list.
    /// </summary>
    public static List<NewsData> NEWS_LIST = new List<NewsData>();


    /// <summary>
    /// The language list.
    /// </summary>
    public static readonly string[] LANGUAGE_LIST = new string[] {
        "English",
        "Japanese",
        "Chinese (Simplified)",
        "Chinese (Traditional)",
        "Korean",
        "German",
        "French",
        "Portuguese",
        "Spanish",
        "Italian"
    };

    /// <summary>
    /// Languages the display.
    /// </summary>
    public static readonly string[] DISPLAY_LANGUAGE_LIST = new string[] {
        "English",
        "日本語",
        "简体中文",
        "繁體中文",
        "한국어",
        "Deutsch",
        "Français",
        "Português",
        "Español",
        "Italiano"
    };

    /// <summary>
    /// Localizes the condition type.
    /// </summary>
    public static readonly string[] LOCALIZE_CONDITION_TYPE = new string[] {
        "",
        "Condition Type1",
        "Condition Type2",
        "Condition Type3",
        "Condition Type4"
    };

    /// <summary>
    /// Localizes the skill type.
    /// </summary>
    public static readonly string[] LOCALIZE_SKILL_TYPE = new string[] {
        "",
        "Skill Type1",
        "Skill Type2",
        "Skill Type3",
        "Skill Type4",
        "Skill Type5"
    };
}
