/*
 * Maps each weapon identifier to one preset parameter record and returns those records by
 * identifier. All records sit in a private static dictionary. It is built once, from literal
 * constructor arguments, when the class is first used, and the shown code only reads it after
 * that. Callers go through GetParam, which looks up the identifier and falls back to the ZERO
 * entry when the identifier is absent. So an unknown identifier yields the ZERO record instead of
 * an exception, and the ZERO row must stay in the table because that fallback depends on it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The class has only static members, and all its state lives in the one shared table, so every
/// caller in the process gets records from the same dictionary.
/// </summary>
public class WeaponParamMaster
{
    /// <summary>
    /// The collection initializer calls Add for each pair. A second row with a key already present
    /// therefore throws ArgumentException while this static field initializes, which surfaces as
    /// TypeInitializationException on first use of the class. Each row passes its key again as the
    /// first constructor argument, so the key and the record's own ID agree only while the two are
    /// kept equal. The fifth argument counts up by one, from 0 for ZERO to 103 for KOTETSU, in row
    /// order. The three large integers and the effect value go unchanged to WeaponParamData, whose
    /// code defines their meaning.
    /// </summary>
    private static readonly Dictionary<WeaponId.ID, WeaponParamData> PARAM_MAP = new Dictionary<WeaponId.ID, WeaponParamData>
    {
        { WeaponId.ID.ZERO,              new WeaponParamData(WeaponId.ID.ZERO,              "-",                      "ー",                   0, 1100100550, 1000000000, 1000000000, EffectId.ID.ZERO  ) },
        { WeaponId.ID.LONGSWORD,         new WeaponParamData(WeaponId.ID.LONGSWORD,         "LONGSWORD",              "ロングソード",         1, 1120080550, 1000000000, 1025049031, EffectId.ID.SLASH ) },
        { WeaponId.ID.STAFF,             new WeaponParamData(WeaponId.ID.STAFF,             "STAFF",                  "スタッフ",             2, 1080105420, 1110210310, 1004044005, EffectId.ID.PUNCH ) },
        { WeaponId.ID.HAMMER,            new WeaponParamData(WeaponId.ID.HAMMER,            "HAMMER",                 "ハンマー",             3, 1140050720, 1000000000, 1002002017, EffectId.ID.SHOCKWAVE ) },
        { WeaponId.ID.FIREROD,           new WeaponParamData(WeaponId.ID.FIREROD,           "FIRE ROD",               "ファイアロッド",       4, 1080090450, 1140000000, 1004008008, EffectId.ID.PUNCH ) },
        { WeaponId.ID.AQUAROD,           new WeaponParamData(WeaponId.ID.AQUAROD,           "AQUA ROD",               "アクアロッド",         5, 1080090450, 1240000000, 1004009009, EffectId.ID.PUNCH ) },
        { WeaponId.ID.LEAFROD,           new WeaponParamData(WeaponId.ID.LEAFROD,           "LEAF ROD",               "リーフロッド",         6, 1080090450, 1340000000, 1004010010, EffectId.ID.PUNCH ) },
        { WeaponId.ID.MAGICALROD,        new WeaponParamData(WeaponId.ID.MAGICALROD,        "MAGICAL ROD",            "マジカルロッド",       7, 1080090450, 1440000000, 1004011011, EffectId.ID.PUNCH ) },
        { WeaponId.ID.BONEROD,           new WeaponParamData(WeaponId.ID.BONEROD,           "BONE ROD",               "ボーンロッド",         8, 1080090450, 1540000000, 1004012012, EffectId.ID.PUNCH ) },
        { WeaponId.ID.FISH,              new WeaponParamData(WeaponId.ID.FISH,              "FISH",                   "れいとうサンマ",       9, 1090080500, 1260000000, 1009003037, EffectId.ID.PUNCH ) },
        { WeaponId.ID.BOUQUET,           new WeaponParamData(WeaponId.ID.BOUQUET,          "BOUQUET",                "ブーケ",                   10, 1070100350, 1360000000, 1007010019, EffectId.ID.PUNCH ) },
        { WeaponId.ID.SPEAR,             new WeaponParamData(WeaponId.ID.SPEAR,             "SPEAR",                  "スピア",              11, 1115085580, 1000000000, 1029035050, EffectId.ID.SLASH ) },
                                                                                                                                                                                              
        { WeaponId.ID.HALBERD,           new WeaponParamData(WeaponId.ID.HALBERD,           "HALBERD",                "ハルバート",          12, 1130075650, 1000000000, 1003001049, EffectId.ID.SLASH ) },
        { WeaponId.ID.PARTISAN,          new WeaponParamData(WeaponId.ID.PARTISAN,          "PARTISAN",               "パルチザン",          13, 1120080540, 1000000000, 1006035029, EffectId.ID.SLASH ) },
        { WeaponId.ID.FORK,              new WeaponParamData(WeaponId.ID.FORK,              "FORK",                   "フォーク",            14, 1115085600, 1000000000, 1007047049, EffectId.ID.SLASH ) },
        { WeaponId.ID.POLESWORD,         new WeaponParamData(WeaponId.ID.POLESWORD,         "POLE SWORD",             "なぎなた",            15, 1125075580, 1000000000, 1002050052, EffectId.ID.SLASH ) },
        { WeaponId.ID.MOONBLADE,         new WeaponParamData(WeaponId.ID.MOONBLADE,         "MOON BLADE",             "こうまのほうじょう",  16, 1110090610, 1000000000, 1041014016, EffectId.ID.SLASH ) },
        { WeaponId.ID.RUYIBAR,           new WeaponParamData(WeaponId.ID.RUYIBAR,           "RUYI BAR",               "にょいぼう",          17, 1105095420, 1000000000, 1034025046, EffectId.ID.PUNCH ) },
        { WeaponId.ID.BROOM,             new WeaponParamData(WeaponId.ID.BROOM,             "BROOM",                  "ほうき",              18, 1090110450, 1000000000, 1046048016, EffectId.ID.PUNCH ) },
        { WeaponId.ID.HEATLANCE,         new WeaponParamData(WeaponId.ID.HEATLANCE,         "HEAT LANCE",             "ヒートランス",        19, 1090085590, 1130000000, 1002008008, EffectId.ID.SLASH ) },
        { WeaponId.ID.AQUALANCE,         new WeaponParamData(WeaponId.ID.AQUALANCE,         "AQUA LANCE",             "アクアランス",        20, 1090085590, 1230000000, 1002009009, EffectId.ID.SLASH ) },
        { WeaponId.ID.LEAFLANCE,         new WeaponParamData(WeaponId.ID.LEAFLANCE,         "LEAF LANCE",             "リーフランス",        21, 1090085590, 1330000000, 1002010010, EffectId.ID.SLASH ) },
        { WeaponId.ID.MONKSTAFF,         new WeaponParamData(WeaponId.ID.MONKSTAFF,         "MONK STAFF",             "しゃくじょう",        22, 1090085590, 1430000000, 1032011011, EffectId.ID.SLASH ) },
        { WeaponId.ID.GAIBOLGA,          new WeaponParamData(WeaponId.ID.GAIBOLGA,          "GAIBOLGA",               "ゲイボルグ",          23, 1090085590, 1530000000, 1002012012, EffectId.ID.SLASH ) },
        { WeaponId.ID.LONGINUS,          new WeaponParamData(WeaponId.ID.LONGINUS,          "LONGINUS",               "ロンギヌス",          24, 1095085620, 1410510000, 1002002041, EffectId.ID.SLASH ) },
        { WeaponId.ID.BUSTERSWORD,       new WeaponParamData(WeaponId.ID.BUSTERSWORD,       "BUSTER SWORD",           "バスターソード",      25, 1120070620, 1000000000, 1002002025, EffectId.ID.SLASH ) },
        { WeaponId.ID.DEFENDER,          new WeaponParamData(WeaponId.ID.DEFENDER,          "DEFENDER",               "ディフェンダー",      26, 1120080660, 1000000000, 1003038053, EffectId.ID.SLASH ) },
        { WeaponId.ID.IRONSWORD,         new WeaponParamData(WeaponId.ID.IRONSWORD,         "IRON SWORD",             "アイアンソード",      27, 1115085640, 1000000000, 1014040053, EffectId.ID.SLASH ) },
        { WeaponId.ID.SAWTOOTH,          new WeaponParamData(WeaponId.ID.SAWTOOTH,          "SAWTOOTH",               "ノコギリ",            28, 1130070650, 1000000000, 1052047029, EffectId.ID.SLASH ) },
        { WeaponId.ID.CUTLASS,           new WeaponParamData(WeaponId.ID.CUTLASS,           "CUTLASS",                "カットラス",          29, 1110085520, 1000000000, 1006016029, EffectId.ID.SLASH ) },
        { WeaponId.ID.RAPIER,            new WeaponParamData(WeaponId.ID.RAPIER,            "RAPIER",                 "レイピア",            30, 1095085400, 1420000000, 1029029050, EffectId.ID.STING ) },
        { WeaponId.ID.OLDBLADE,          new WeaponParamData(WeaponId.ID.OLDBLADE,          "OLD BLADE",              "こだいのつるぎ",      31, 1100090660, 1310410000, 1023011053, EffectId.ID.SLASH ) },
        { WeaponId.ID.FLAMETAN,          new WeaponParamData(WeaponId.ID.FLAMETAN,          "FLAME TAN",              "フレイムタン",        32, 1095085600, 1120000000, 1008020020, EffectId.ID.SLASH ) },
        { WeaponId.ID.WATERSWORD,        new WeaponParamData(WeaponId.ID.WATERSWORD,        "WATER SWORD",            "ウォーターソード",    33, 1095085600, 1220000000, 1009021021, EffectId.ID.SLASH ) },
        { WeaponId.ID.EARTHBLADE,        new WeaponParamData(WeaponId.ID.EARTHBLADE,        "EARTH BLADE",            "アースブレード",      34, 1095085600, 1320000000, 1010022022, EffectId.ID.SLASH ) },
        { WeaponId.ID.EXCALIBUR,         new WeaponParamData(WeaponId.ID.EXCALIBUR,         "EXCALIBUR",              "エクスカリバー",      35, 1095085640, 1420000000, 1011023023, EffectId.ID.SLASH ) },
        { WeaponId.ID.DARKSWORD,         new WeaponParamData(WeaponId.ID.DARKSWORD,         "DARK SWORD",             "ダークソード",        36, 1100085720, 1520000000, 1025024024, EffectId.ID.SLASH ) },
        { WeaponId.ID.LIGHTNINGBLADE,    new WeaponParamData(WeaponId.ID.LIGHTNINGBLADE,    "LIGHTNING BLADE",        "ライトニングブレイド", 37, 1085085440, 1440000000, 1004004044, EffectId.ID.SLASH ) },
        { WeaponId.ID.BLOODSWORD,        new WeaponParamData(WeaponId.ID.BLOODSWORD,        "BLOOD SWORD",            "ブラッドソード",      38, 1120070640, 1510000000, 1004004047, EffectId.ID.SLASH ) },
        { WeaponId.ID.AXE,               new WeaponParamData(WeaponId.ID.AXE,               "AXE",                    "アックス",            39, 1125075580, 1000000000, 1002002000, EffectId.ID.SLASH ) },
        { WeaponId.ID.SILVERAXE,         new WeaponParamData(WeaponId.ID.SILVERAXE,         "SILVER AXE",             "シルバーアックス",    40, 1115085590, 1000000000, 1041030029, EffectId.ID.SLASH ) },
        { WeaponId.ID.GOLDAXE,           new WeaponParamData(WeaponId.ID.GOLDAXE,           "GOLD AXE",               "ゴールドアックス",    41, 1105085600, 1420000000, 1032019002, EffectId.ID.SLASH ) },
        { WeaponId.ID.DAGGER,            new WeaponParamData(WeaponId.ID.DAGGER,            "DAGGER",                 "ダガー",              42, 1090090320, 1000000000, 1013013016, EffectId.ID.STING ) },
        { WeaponId.ID.HEATDAGGER,        new WeaponParamData(WeaponId.ID.HEATDAGGER,        "HEAT DAGGER",            "ヒートダガー",        43, 1085085330, 1120000000, 1013013020, EffectId.ID.STING ) },
        { WeaponId.ID.ICEDAGGER,         new WeaponParamData(WeaponId.ID.ICEDAGGER,         "ICE DAGGER",             "アイスダガー",        44, 1085085330, 1220000000, 1013013021, EffectId.ID.STING ) },
        { WeaponId.ID.CARROT,            new WeaponParamData(WeaponId.ID.CARROT,            "CARROT",                 "ニンジン",            45, 1085085330, 1320000000, 1013013022, EffectId.ID.STING ) },
        { WeaponId.ID.HOLYKNIFE,         new WeaponParamData(WeaponId.ID.HOLYKNIFE,         "HOLY KNIFE",             "ホーリーナイフ",      46, 1085085330, 1420000000, 1013013023, EffectId.ID.STING ) },
        { WeaponId.ID.ASSASSINDAGGER,    new WeaponParamData(WeaponId.ID.ASSASSINDAGGER,    "ASSASSIN DAGGER",        "アサシンダガー",      47, 1085085330, 1520000000, 1013046047, EffectId.ID.STING ) },
        { WeaponId.ID.STUNKNIFE,         new WeaponParamData(WeaponId.ID.STUNKNIFE,         "STUN KNIFE",             "スタンナイフ",        48, 1085085340, 1000000000, 1006027027, EffectId.ID.STING ) },
        { WeaponId.ID.POISONKNIFE,       new WeaponParamData(WeaponId.ID.POISONKNIFE,       "POISON KNIFE",           "ポイズンナイフ",      49, 1085085340, 1000000000, 1006028028, EffectId.ID.STING ) },
        { WeaponId.ID.GLOVE,             new WeaponParamData(WeaponId.ID.GLOVE,             "GLOVE",                  "グローブ",            50, 1105080300, 1120000000, 1025050051, EffectId.ID.PUNCH ) },
        { WeaponId.ID.TOOTHBRUSH,        new WeaponParamData(WeaponId.ID.TOOTHBRUSH,        "TOOTHBRUSH",             "はぶらし",            51, 1080095280, 1240000000, 1009030006, EffectId.ID.PUNCH ) },
        { WeaponId.ID.FATSIA,            new WeaponParamData(WeaponId.ID.FATSIA,            "FATSIA",                 "ヤツデ",              52, 1080095260, 1340000000, 1010044046, EffectId.ID.PUNCH ) },
        { WeaponId.ID.STUNGUN,           new WeaponParamData(WeaponId.ID.STUNGUN,           "STUN GUN",               "スタンガン",          53, 1075085340, 1440000000, 1028028028, EffectId.ID.SHOCKWAVE ) },
        { WeaponId.ID.STRAWDOLL,         new WeaponParamData(WeaponId.ID.STRAWDOLL,         "STRAW DOLL",             "わらにんぎょう",      54, 1075085280, 1540000000, 1027027027, EffectId.ID.PUNCH ) },
        { WeaponId.ID.RATTLE,            new WeaponParamData(WeaponId.ID.RATTLE,            "RATTLE",                 "ガラガラ",            55, 1085095260, 1430000000, 1030036005, EffectId.ID.PUNCH ) },
        { WeaponId.ID.ELEMENTALROD,      new WeaponParamData(WeaponId.ID.ELEMENTALROD,      "ELEMENTAL ROD",          "エレメンタルロッド",  56, 1080080500, 1130230330, 1004004000, EffectId.ID.PUNCH ) },
        { WeaponId.ID.FLOWERCANE,        new WeaponParamData(WeaponId.ID.FLOWERCANE,        "FLOWER CANE",            "フラワーステッキ",    57, 1080095520, 1325215410, 1010051001, EffectId.ID.PUNCH ) },
        { WeaponId.ID.STONEROD,          new WeaponParamData(WeaponId.ID.STONEROD,          "STONE ROD",              "ストーンロッド",      58, 1100100660, 1000000000, 1003040014, EffectId.ID.PUNCH ) },
        { WeaponId.ID.SUNROD,            new WeaponParamData(WeaponId.ID.SUNROD,            "SUN ROD",                "サンロッド",          59, 1090090540, 1425115000, 1001008051, EffectId.ID.PUNCH ) },
        { WeaponId.ID.RUNESTAFF,         new WeaponParamData(WeaponId.ID.RUNESTAFF,         "RUNE STAFF",             "ルーンスタッフ",      60, 1090090500, 1525215000, 1007026012, EffectId.ID.PUNCH ) },
        { WeaponId.ID.BLACKROD,          new WeaponParamData(WeaponId.ID.BLACKROD,          "BLACK ROD",              "ブラックロッド",      61, 1095090520, 1520000000, 1012024024, EffectId.ID.PUNCH ) },
        { WeaponId.ID.CROSS,             new WeaponParamData(WeaponId.ID.CROSS,             "CROSS",                  "クロス",              62, 1090095520, 1420000000, 1011023023, EffectId.ID.PUNCH ) },
        { WeaponId.ID.DICE,              new WeaponParamData(WeaponId.ID.DICE,              "DICE",                   "サイコロ",            63, 1090085400, 1000000000, 1048048015, EffectId.ID.PUNCH ) },
        { WeaponId.ID.BLACKDICE,         new WeaponParamData(WeaponId.ID.BLACKDICE,         "BLACK DICE",             "ブラックダイス",      64, 1090085420, 1520000000, 1039015048, EffectId.ID.PUNCH ) },
        { WeaponId.ID.GOLDDICE,          new WeaponParamData(WeaponId.ID.GOLDDICE,          "GOLD DICE",              "ゴールドダイス",      65, 1090085450, 1420000000, 1015015048, EffectId.ID.PUNCH ) },
        { WeaponId.ID.CHEATDICE,         new WeaponParamData(WeaponId.ID.CHEATDICE,         "CHEAT DICE",             "イカサマダイス",      66, 1100095440, 1000000000, 1043015048, EffectId.ID.PUNCH ) },
        { WeaponId.ID.CARD,              new WeaponParamData(WeaponId.ID.CARD,              "CARD",                   "トランプ",            67, 1095090240, 1000000000, 1016019015, EffectId.ID.STING ) },
        { WeaponId.ID.GOLDCARD,          new WeaponParamData(WeaponId.ID.GOLDCARD,          "GOLD CARD",              "ゴールドカード",      68, 1090095260, 1420000000, 1032015048, EffectId.ID.STING ) },
        { WeaponId.ID.BRANCH,            new WeaponParamData(WeaponId.ID.BRANCH,            "BRANCH",                 "きのえだ",            69, 1070090420, 1360000000, 1010037037, EffectId.ID.PUNCH ) },
        { WeaponId.ID.DUCK,              new WeaponParamData(WeaponId.ID.DUCK,              "DUCK",                   "アヒルさん",          70, 1095080400, 1240000000, 1034035015, EffectId.ID.PUNCH ) },
        { WeaponId.ID.MICROPHONE,        new WeaponParamData(WeaponId.ID.MICROPHONE,        "MICROPHONE",             "スタンドマイク",      71, 1100100600, 1000000000, 1034034046, EffectId.ID.PUNCH ) },
        { WeaponId.ID.GIRAFFE,           new WeaponParamData(WeaponId.ID.GIRAFFE,           "GIRAFFE",                "キリンさん",          72, 1105085640, 1320000000, 1050035049, EffectId.ID.PUNCH ) },
        { WeaponId.ID.TEDDYBEAR,         new WeaponParamData(WeaponId.ID.TEDDYBEAR,         "TEDDY BEAR",             "クマさんハンマー",    73, 1115080680, 1000000000, 1054014003, EffectId.ID.SHOCKWAVE ) },
        { WeaponId.ID.SLIMEBLADE,        new WeaponParamData(WeaponId.ID.SLIMEBLADE,        "SLIME BLADE",            "スライムブレイド",    74, 1095090650, 1220000000, 1005045045, EffectId.ID.SLASH ) },
        { WeaponId.ID.KUNAI,             new WeaponParamData(WeaponId.ID.KUNAI,             "KUNAI",                  "クナイ",              75, 1085085300, 1000000000, 1046046036, EffectId.ID.STING ) },
        { WeaponId.ID.IRONCLAW,          new WeaponParamData(WeaponId.ID.IRONCLAW,          "IRON CLAW",              "アイアンクロー",      76, 1095075340, 1000000000, 1029029016, EffectId.ID.SLASH ) },
        { WeaponId.ID.SHURIKEN,          new WeaponParamData(WeaponId.ID.SHURIKEN,          "SHURIKEN",               "しゅりけん",          77, 1090090280, 1000000000, 1046050013, EffectId.ID.STING ) },
        { WeaponId.ID.CHAKRAM,           new WeaponParamData(WeaponId.ID.CHAKRAM,           "CHAKRAM",                "チャクラム",          78, 1090090340, 1000000000, 1048016006, EffectId.ID.SLASH ) },
        { WeaponId.ID.SCROLL,            new WeaponParamData(WeaponId.ID.SCROLL,            "SCROLL",                 "まきもの",            79, 1070100360, 1120220320, 1004045044, EffectId.ID.PUNCH ) },
        { WeaponId.ID.EYEBALL,           new WeaponParamData(WeaponId.ID.EYEBALL,           "EYEBALL",                "めだま",              80, 1070105320, 1550000000, 1027028033, EffectId.ID.PUNCH ) },
        { WeaponId.ID.HATCHET,           new WeaponParamData(WeaponId.ID.HATCHET,           "HATCHET",                "なた",                81, 1100090400, 1000000000, 1052049002, EffectId.ID.SLASH ) },
        { WeaponId.ID.STUPA,             new WeaponParamData(WeaponId.ID.STUPA,             "STUPA",                  "そとば",              82, 1070110450, 1540000000, 1033047012, EffectId.ID.PUNCH ) },
        { WeaponId.ID.DEATHSCYTHE,       new WeaponParamData(WeaponId.ID.DEATHSCYTHE,       "DEATH SCYTHE",           "デスサイズ",          83, 1115070580, 1520000000, 1024047047, EffectId.ID.SLASH ) },
        { WeaponId.ID.LEEK,              new WeaponParamData(WeaponId.ID.LEEK,              "LEEK",                   "ネギ",                84, 1080100380, 1340000000, 1034049027, EffectId.ID.PUNCH ) },
        { WeaponId.ID.BUGNET,            new WeaponParamData(WeaponId.ID.BUGNET,            "BUG NET",                "むしとりあみ",        85, 1095090400, 1000000000, 1042037051, EffectId.ID.PUNCH ) },
        { WeaponId.ID.CANDY,             new WeaponParamData(WeaponId.ID.CANDY,             "CANDY",                  "ペロペロキャンディー", 86, 1090095360, 1410000000, 1054054030, EffectId.ID.PUNCH ) },
        { WeaponId.ID.FOXTAIL,           new WeaponParamData(WeaponId.ID.FOXTAIL,           "FOXTAIL",                "ねこじゃらし",        87, 1080100280, 1340000000, 1016010042, EffectId.ID.PUNCH ) },
        { WeaponId.ID.PICKEL,            new WeaponParamData(WeaponId.ID.PICKEL,            "PICKEL",                 "ツルハシ",            88, 1115075620, 1000000000, 1051031033, EffectId.ID.SLASH ) },
        { WeaponId.ID.EXORCISMSTAFF,     new WeaponParamData(WeaponId.ID.EXORCISMSTAFF,     "EXORCISM STAFF",         "おおぬさ",            89, 1070105460, 1450000000, 1011030041, EffectId.ID.PUNCH ) },
        { WeaponId.ID.MARACA,            new WeaponParamData(WeaponId.ID.MARACA,            "MARACA",                 "マラカス",            90, 1085100340, 1000000000, 1042036043, EffectId.ID.PUNCH ) },
        { WeaponId.ID.FLAG,              new WeaponParamData(WeaponId.ID.FLAG,              "FLAG",                   "はた",                91, 1100100680, 1000000000, 1037013017, EffectId.ID.PUNCH ) },
        { WeaponId.ID.PARASOL,           new WeaponParamData(WeaponId.ID.PARASOL,           "PARASOL",                "パラソル",            92, 1085095480, 1220420000, 1038026053, EffectId.ID.PUNCH ) },
        { WeaponId.ID.FRYINGPAN,         new WeaponParamData(WeaponId.ID.FRYINGPAN,         "FRYING PAN",             "フライパン",          93, 1100090560, 1120000000, 1008049049, EffectId.ID.SHOCKWAVE ) },
        { WeaponId.ID.STONEAXE,          new WeaponParamData(WeaponId.ID.STONEAXE,          "STONE AXE",              "いしおの",            94, 1130060670, 1000000000, 1039039052, EffectId.ID.SHOCKWAVE ) },
        { WeaponId.ID.FLAIL,             new WeaponParamData(WeaponId.ID.FLAIL,             "FLAIL",                  "フレイル",            95, 1125080680, 1000000000, 1017038049, EffectId.ID.SHOCKWAVE ) },
        { WeaponId.ID.CRYSTAL,           new WeaponParamData(WeaponId.ID.CRYSTAL,           "CRYSTAL",                "クリスタル",          96, 1065115300, 1420000000, 1019019026, EffectId.ID.PUNCH ) },
        { WeaponId.ID.DICTIONARY,        new WeaponParamData(WeaponId.ID.DICTIONARY,        "DICTIONARY",             "じしょ",              97, 1090105380, 1000000000, 1019044018, EffectId.ID.PUNCH ) },
        { WeaponId.ID.SHOVEL,            new WeaponParamData(WeaponId.ID.SHOVEL,            "SHOVEL",                 "スコップ",            98, 1110085640, 1000000000, 1031022002, EffectId.ID.PUNCH ) },
        { WeaponId.ID.TRIANGLE,          new WeaponParamData(WeaponId.ID.TRIANGLE,          "TRIANGLE",               "さんかくじょうぎ",    99, 1095100420, 1000000000, 1018030004, EffectId.ID.SLASH ) },
        { WeaponId.ID.HARP,              new WeaponParamData(WeaponId.ID.HARP,              "HARP",                   "ハープ",             100, 1075110400, 1420000000, 1043036051, EffectId.ID.PUNCH ) },
        { WeaponId.ID.PENCIL,            new WeaponParamData(WeaponId.ID.PENCIL,            "PENCIL",                 "えんぴつ",           101, 1095095440, 1000000000, 1018018029, EffectId.ID.SLASH ) },
        { WeaponId.ID.CANE,              new WeaponParamData(WeaponId.ID.CANE,              "CANE",                   "ステッキ",           102, 1105095380, 1000000000, 1016050029, EffectId.ID.PUNCH ) },
        { WeaponId.ID.KOTETSU,           new WeaponParamData(WeaponId.ID.KOTETSU,           "KOTETSU",                "こてつ",             103, 1125070520, 1000000000, 1002006029, EffectId.ID.SLASH ) },
    };


    /// <summary>
    /// Returns the stored record for id, or the ZERO record when id has no row. That happens, for
    /// example, for an enum member with no entry here, or for an integer cast to WeaponId.ID
    /// outside the keys listed above. Because of this fallback, a ZERO result does not by itself
    /// show whether ZERO was asked for or the id was missing. The method builds nothing itself; it
    /// returns whatever object the dictionary holds for the chosen key.
    /// </summary>
    public static WeaponParamData GetParam(WeaponId.ID id)
    {
        // The indexer throws KeyNotFoundException for an absent key, so membership is tested
        // first. Nothing in the shown code changes the dictionary after initialization, so a true
        // answer here still holds when the indexer reads the same key below.
        if (PARAM_MAP.ContainsKey(id))
        {
            // On a hit, for example GetParam(WeaponId.ID.RAPIER), this returns the row built with
            // order value 30 and EffectId.ID.STING. Repeated calls with the same id return what is
            // stored under that key.
            return PARAM_MAP[id];
        }

        // On a miss, this relies on the ZERO row existing. Without that row, this indexer would
        // throw KeyNotFoundException for every unlisted id instead of returning a record. The
        // caller receives the row built with name "-", order value 0 and EffectId.ID.ZERO.
        return PARAM_MAP[WeaponId.ID.ZERO];
    }
}
