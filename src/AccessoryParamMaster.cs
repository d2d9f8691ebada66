/*
 * Holds a fixed table of accessory parameters and answers lookups by accessory ID. The private
 * static dictionary is filled once, when the class is first used, from 69 rows keyed ZERO through
 * AMPLIFIERDARK. Each row repeats its key as the first constructor argument, then gives an English
 * name, a Japanese name, a running number from 0 to 68, three ten-digit integers, and an English
 * and a Japanese description that only BLOODRING, RECOVERYRING and BLESSBANGLE fill in. GetParam
 * is the only public member and never reports a miss, because unknown IDs get the ZERO row.
 * Because the rows come from a collection initializer, a repeated key makes Add throw during type
 * initialization, and every later use of the class then fails with TypeInitializationException.
 */
using System.Collections.Generic;

/// <summary>
/// アクセサリーパラメーターマスター.
/// </summary>
public class AccessoryParamMaster {
		
		/// <summary>
		/// パラメーターマップ.
		/// </summary>
		private static readonly Dictionary<AccessoryId.ID, AccessoryParamData> PARAM_MAP = new Dictionary<AccessoryId.ID, AccessoryParamData> {
				{ AccessoryId.ID.ZERO,		new AccessoryParamData(AccessoryId.ID.ZERO,			"-",				"ー",					0,		1700700000, 1000000000, 1000000000, string.Empty,							string.Empty) },
				{ AccessoryId.ID.LIFERING,	new AccessoryParamData(AccessoryId.ID.LIFERING,		"LIFE RING",		"ライフリング",			1,		1035700050, 1000000000, 1001001001, string.Empty,							string.Empty) },
				{ AccessoryId.ID.POWERRING,	new AccessoryParamData(AccessoryId.ID.POWERRING,	"POWER RING",		"パワーリング",			2,		1135700050, 1000000000, 1002002002, string.Empty,							string.Empty) },
				{ AccessoryId.ID.GUARDRING,	new AccessoryParamData(AccessoryId.ID.GUARDRING,	"GUARD RING", 		"ガードリング",			3,		1235700050, 1000000000, 1003003003, string.Empty,							string.Empty) },
				{ AccessoryId.ID.MAGICALRING,	new AccessoryParamData(AccessoryId.ID.MAGICALRING,	"MAGICAL RING",		"マジカルリング",		4,		1335700050, 1000000000, 1004004004, string.Empty,							string.Empty) },
				{ AccessoryId.ID.BARRIERRING, 	new AccessoryParamData(AccessoryId.ID.BARRIERRING,	"BARRIER RING",		"バリアリング",			5,		1435700050, 1000000000, 1005005005, string.Empty,							string.Empty) },
				{ AccessoryId.ID.QUICKRING,	new AccessoryParamData(AccessoryId.ID.QUICKRING,	"QUICK RING",		"クイックリング",		6,		1535700050, 1000000000, 1006006006, string.Empty,							string.Empty) },
				{ AccessoryId.ID.LUCKYRING, 	new AccessoryParamData(AccessoryId.ID.LUCKYRING,	"LUCKY RING",		"ラッキーリング",		7,		1635700050, 1000000000, 1007007007, string.Empty,							string.Empty) },
				{ AccessoryId.ID.FIRERING,	new AccessoryParamData(AccessoryId.ID.FIRERING,		"FIRE RING",		"ファイヤーリング",		8,		1315415050, 1120000000, 1008008005, string.Empty,							string.Empty) },
				{ AccessoryId.ID.WATERRING, 	new AccessoryParamData(AccessoryId.ID.WATERRING,	"WATER RING",		"ウォーターリング",		9,		1315415050, 1220000000, 1009009005, string.Empty,							string.Empty) },
				{ AccessoryId.ID.LEAFRING,	new AccessoryParamData(AccessoryId.ID.LEAFRING,		"LEAF RING",		"リーフリング",			10,		1315415050, 1320000000, 1010010005, string.Empty,							string.Empty) },
				{ AccessoryId.ID.LIGHTRING,	new AccessoryParamData(AccessoryId.ID.LIGHTRING,	"LIGHT RING",		"ライトリング",			11,		1315415050, 1420000000, 1011011005, string.Empty,							string.Empty) },
				{ AccessoryId.ID.DARKRING,	new AccessoryParamData(AccessoryId.ID.DARKRING,		"DARK RING",		"ダークリング",			12,		1315415050, 1520000000, 1012012005, string.Empty,							string.Empty) },
				{ AccessoryId.ID.HEARTRING, 	new AccessoryParamData(AccessoryId.ID.HEARTRING,	"HEART RING",		"ハートリング",			13,		1020620040, 1110410000, 1001051054, string.Empty,							string.Empty) },
				{ AccessoryId.ID.FEATHERRING,	new AccessoryParamData(AccessoryId.ID.FEATHERRING,	"FEATHER RING",		"フェザーリング",		14,		1535700030, 1430000000, 1006013050, string.Empty,							string.Empty) },
				{ AccessoryId.ID.CRYSTALRING, 	new AccessoryParamData(AccessoryId.ID.CRYSTALRING,	"CRYSTAL RING",		"クリスタルリング",		15,		1225425050, 1000000000, 1026041029, string.Empty,							string.Empty) },
				{ AccessoryId.ID.BLOODRING,	new AccessoryParamData(AccessoryId.ID.BLOODRING,	"BLOOD RING",		"ブラッドリング",		16,		1120700050, 1000000000, 1000000000, "RECOVERY AT KILL",						"敵を倒した時にＨＰを回復する") },
				{ AccessoryId.ID.SKULLRING,	new AccessoryParamData(AccessoryId.ID.SKULLRING,	"SKULL RING",		"スカルリング",			17,		1325110050, 1530000000, 1033039024, string.Empty,							string.Empty) },
				{ AccessoryId.ID.ELEMENTALRING, new AccessoryParamData(AccessoryId.ID.ELEMENTALRING,	"ELEMENTAL RING",	"エレメンタルリング",	18,		1310410050, 1120220320, 1004005044, string.Empty,							string.Empty) },
				{ AccessoryId.ID.HEATBANGLE,	new AccessoryParamData(AccessoryId.ID.HEATBANGLE,	"HEAT BANGLE",		"ほのおのうでわ",		19,		1115215150, 1120000000, 1008008003, string.Empty,							string.Empty) },
				{ AccessoryId.ID.AQUABANGLE,	new AccessoryParamData(AccessoryId.ID.AQUABANGLE,	"AQUA BANGLE",		"みずのうでわ",			20,		1115215150, 1220000000, 1009009003, string.Empty,							string.Empty) },
				{ AccessoryId.ID.EARTHBANGLE,	new AccessoryParamData(AccessoryId.ID.EARTHBANGLE,	"EARTH BANGLE",		"だいちのうでわ",		21,		1115215150, 1320000000, 1010010003, string.Empty,							string.Empty) },
				{ AccessoryId.ID.BRIGHTBANGLE,	new AccessoryParamData(AccessoryId.ID.BRIGHTBANGLE,	"BRIGHT BANGLE",	"かがやきのうでわ",		22,		1115215150, 1420000000, 1011011003, string.Empty,							string.Empty) },
				{ AccessoryId.ID.DARKNESSBANGLE,new AccessoryParamData(AccessoryId.ID.DARKNESSBANGLE,	"DARKNESS BANGLE",	"くらやみのうでわ",		23,		1115215150, 1520000000, 1012012003, string.Empty,							string.Empty) },
				{ AccessoryId.ID.THIEFBANGLE,	new AccessoryParamData(AccessoryId.ID.THIEFBANGLE,	"THIEF BANGLE",		"とうぞくのこて",		24,		1525115120, 1000000000, 1031031032, string.Empty,							string.Empty) },
				{ AccessoryId.ID.GAUNTLET,	new AccessoryParamData(AccessoryId.ID.GAUNTLET,		"GAUNTLET",			"ガントレット",			25,		1030120200, 1000000000, 1001002003, string.Empty,							string.Empty) },
				{ AccessoryId.ID.GIANTBANGLE,	new AccessoryParamData(AccessoryId.ID.GIANTBANGLE,	"GIANT BANGLE",		"きょじんのうでわ",		26,		1025125250, 1000000000, 1014047049, string.Empty,							string.Empty) },
				{ AccessoryId.ID.FIREMEDAL,	new AccessoryParamData(AccessoryId.ID.FIREMEDAL,	"FIRE MEDAL",		"ファイヤーメダル",		27,		1115610100, 1130000000, 1020020002, string.Empty,							string.Empty) },
				{ AccessoryId.ID.WATERMEDAL,	new AccessoryParamData(AccessoryId.ID.WATERMEDAL,	"WATER MEDAL",		"ウォーターメダル",		28,		1415610100, 1230000000, 1021021005, string.Empty,							string.Empty) },
				{ AccessoryId.ID.LEAFMEDAL,	new AccessoryParamData(AccessoryId.ID.LEAFMEDAL,	"LEAF MEDAL",		"リーフメダル",			29,		1215610100, 1330000000, 1022022003, string.Empty,							string.Empty) },
				{ AccessoryId.ID.LIGHTMEDAL,	new AccessoryParamData(AccessoryId.ID.LIGHTMEDAL,	"LIGHT MEDAL",		"ライトメダル",			30,		1515610100, 1430000000, 1023023001, string.Empty,							string.Empty) },
				{ AccessoryId.ID.DARKMEDAL,	new AccessoryParamData(AccessoryId.ID.DARKMEDAL,	"DARK MEDAL",		"ダークメダル",			31,		1315610100, 1530000000, 1024024004, string.Empty,							string.Empty) },
				{ AccessoryId.ID.ANGELWING,	new AccessoryParamData(AccessoryId.ID.ANGELWING,	"ANGEL WING",		"てんしのはね",			32,		1620510010, 1430000000, 1023013015, string.Empty,							string.Empty) },
				{ AccessoryId.ID.RADAR,		new AccessoryParamData(AccessoryId.ID.RADAR,		"RADAR",			"アンテナ",				33,		1315415220, 1420000000, 1031031028, string.Empty,							string.Empty) },
				{ AccessoryId.ID.MOUTHPIECE,	new AccessoryParamData(AccessoryId.ID.MOUTHPIECE,	"MOUTHPIECE",		"マウスピース",			34,		1225525030, 1000000000, 1037025039, string.Empty,							string.Empty) },
				{ AccessoryId.ID.SCORPIONTAIL,	new AccessoryParamData(AccessoryId.ID.SCORPIONTAIL,	"SCORPION TAIL",	"サソリのしっぽ",		35,		1130320020, 1000000000, 1027029002, string.Empty,							string.Empty) },
				{ AccessoryId.ID.AMULET,	new AccessoryParamData(AccessoryId.ID.AMULET,		"AMULET",			"おふだ",				36,		1315415010, 1420520000, 1041045026, string.Empty,							string.Empty) },
				{ AccessoryId.ID.TALISMAN,	new AccessoryParamData(AccessoryId.ID.TALISMAN,		"TALISMAN",			"タリスマン",			37,		1325610180, 1000000000, 1004004004, string.Empty,							string.Empty) },
				{ AccessoryId.ID.FLYINGBOOTS,	new AccessoryParamData(AccessoryId.ID.FLYINGBOOTS,	"FLYING BOOTS",		"フライングブーツ",		38,		1535700120, 1000000000, 1050050050, string.Empty,							string.Empty) },
				{ AccessoryId.ID.DASHSHOES,	new AccessoryParamData(AccessoryId.ID.DASHSHOES,	"DASH SHOES",		"ダッシューズ",			39,		1535700150, 1000000000, 1013013013, string.Empty,							string.Empty) },
				{ AccessoryId.ID.CHARM,		new AccessoryParamData(AccessoryId.ID.CHARM,		"CHARM",			"おまもり",				40,		1220420080, 1000000000, 1037037043, string.Empty,							string.Empty) },
				{ AccessoryId.ID.PROTECTOR,	new AccessoryParamData(AccessoryId.ID.PROTECTOR,	"PROTECTOR",		"プロテクター",			41,		1020230240, 1000000000, 1038053017, string.Empty,							string.Empty) },
				{ AccessoryId.ID.STONE,		new AccessoryParamData(AccessoryId.ID.STONE,		"STONE",			"いしころ",				42,		1115215140, 1320000000, 1014014040, string.Empty,							string.Empty) },
				{ AccessoryId.ID.LUCKYSTONE,	new AccessoryParamData(AccessoryId.ID.LUCKYSTONE,	"LUCKY STONE",		"ラッキーストーン",		43,		1630215120, 1310000000, 1032007019, string.Empty,							string.Empty) },
				{ AccessoryId.ID.RECOVERYRING,	new AccessoryParamData(AccessoryId.ID.RECOVERYRING,	"RECOVERY RING",	"リカバリーリング",		44,		1015700100, 1000000000, 1000000000, "RECOVERY OVER TIME",					"時間経過でＨＰを回復する") },
				{ AccessoryId.ID.BLESSBANGLE,	new AccessoryParamData(AccessoryId.ID.BLESSBANGLE,	"BLESS BANGLE",		"しゅくふくのうでわ",	45,		1615700120, 1000000000, 1000000000, "RECOVERY AT LEVEL UP",					"レベルアップ時にＨＰを回復する") },
				{ AccessoryId.ID.DUMBBELL,	new AccessoryParamData(AccessoryId.ID.DUMBBELL,		"DUMBBELL",			"ダンベル",				46,		1135415290, 1000000000, 1002014017, string.Empty,							string.Empty) },
				{ AccessoryId.ID.LANTERN,	new AccessoryParamData(AccessoryId.ID.LANTERN,		"LANTERN",			"ランタン",				47,		1320610200, 1140000000, 1008004019, string.Empty,							string.Empty) },
				{ AccessoryId.ID.FRIEDCHICKEN,	new AccessoryParamData(AccessoryId.ID.FRIEDCHICKEN,	"FRIED CHICKEN",	"フライドチキン",		48,		1020120100, 1120000000, 1034051008, string.Empty,							string.Empty) },
				{ AccessoryId.ID.LOUPE,		new AccessoryParamData(AccessoryId.ID.LOUPE,		"LOUPE",			"むしめがね",			49,		1325625120, 1000000000, 1031018019, string.Empty,							string.Empty) },
				{ AccessoryId.ID.SPIKESHOES,	new AccessoryParamData(AccessoryId.ID.SPIKESHOES,	"SPIKE SHOES",		"スパイクシューズ",		50,		1535105160, 1000000000, 1014014013, string.Empty,							string.Empty) },
				{ AccessoryId.ID.GOLDRING,	new AccessoryParamData(AccessoryId.ID.GOLDRING,		"GOLD RING",		"ゴールドリング",		51,		1620700060, 1430000000, 1032032032, string.Empty,							string.Empty) },
				{ AccessoryId.ID.WRISTBAND,	new AccessoryParamData(AccessoryId.ID.WRISTBAND,	"WRISTBAND",		"リストバンド",			52,		1125525120, 1000000000, 1035006013, string.Empty,							string.Empty) },
				{ AccessoryId.ID.EYEBALL,	new AccessoryParamData(AccessoryId.ID.EYEBALL,		"EYEBALL",			"めだま",				53,		1325420060, 1510000000, 1004018029, string.Empty,							string.Empty) },
				{ AccessoryId.ID.POISONMUSH,	new AccessoryParamData(AccessoryId.ID.POISONMUSH,	"POISON MUSH",		"どくキノコ",			54,		1010320080, 1520000000, 1027027001, string.Empty,							string.Empty) },
				{ AccessoryId.ID.DEVILSHORN,	new AccessoryParamData(AccessoryId.ID.DEVILSHORN,	"DEVILS HORN",		"あくまのツノ",			55,		1320510070, 1530000000, 1052012024, string.Empty,							string.Empty) },
				{ AccessoryId.ID.HOLYWATER,	new AccessoryParamData(AccessoryId.ID.HOLYWATER,	"HOLY WATER",		"せいすい",				56,		1015415180, 1220420000, 1009011001, string.Empty,							string.Empty) },
				{ AccessoryId.ID.POT,		new AccessoryParamData(AccessoryId.ID.POT,			"POT",				"タコツボ",				57,		1230605270, 1210310000, 1043019017, string.Empty,							string.Empty) },
				{ AccessoryId.ID.SOFTSERVE,	new AccessoryParamData(AccessoryId.ID.SOFTSERVE,	"SOFT SERVE",		"ソフトクリーム",		58,		1520620050, 1220000000, 1036013007, string.Empty,							string.Empty) },
				{ AccessoryId.ID.ACORN,		new AccessoryParamData(AccessoryId.ID.ACORN,		"ACORN",			"どんぐり",				59,		1020215020, 1330000000, 1010030048, string.Empty,							string.Empty) },
				{ AccessoryId.ID.RICEBALL,	new AccessoryParamData(AccessoryId.ID.RICEBALL,		"RICE BALL",		"おにぎり",				60,		1035610100, 1000000000, 1001042037, string.Empty,							string.Empty) },
				{ AccessoryId.ID.MEDICINE,	new AccessoryParamData(AccessoryId.ID.MEDICINE,		"MEDICINE",			"クスリ",				61,		1420215020, 1000000000, 1005045045, string.Empty,							string.Empty) },
				{ AccessoryId.ID.HERB,		new AccessoryParamData(AccessoryId.ID.HERB,			"HERB",				"ハーブ",				62,		1010415015, 1330000000, 1001010010, string.Empty,							string.Empty) },
				{ AccessoryId.ID.EGG,		new AccessoryParamData(AccessoryId.ID.EGG,			"EGG",				"タマゴ",				63,		1020620040, 1000000000, 1046015030, string.Empty,							string.Empty) },
				{ AccessoryId.ID.AMPLIFIERFIRE,	new AccessoryParamData(AccessoryId.ID.AMPLIFIERFIRE,	"AMPLIFIER FIRE",	"ぞうふくき（ひ）",		64,		1315410300, 1130000000, 1008008004, string.Empty,							string.Empty) },
				{ AccessoryId.ID.AMPLIFIERWATER,new AccessoryParamData(AccessoryId.ID.AMPLIFIERWATER,	"AMPLIFIER WATER",	"そうふくき（みず）",	65,		1315410300, 1230000000, 1009009004, string.Empty,							string.Empty) },
				{ AccessoryId.ID.AMPLIFIERLEAF,	new AccessoryParamData(AccessoryId.ID.AMPLIFIERLEAF,	"AMPLIFIER LEAF", 	"ぞうふくき（は）",		66,		1315410300, 1330000000, 1010010004, string.Empty,							string.Empty) },
				{ AccessoryId.ID.AMPLIFIERLIGHT,new AccessoryParamData(AccessoryId.ID.AMPLIFIERLIGHT,	"AMPLIFIER LIGHT",	"ぞうふくき（ひかり）",	67,		1315410300, 1430000000, 1011011004, string.Empty,							string.Empty) },
				{ AccessoryId.ID.AMPLIFIERDARK,	new AccessoryParamData(AccessoryId.ID.AMPLIFIERDARK,	"AMPLIFIER DARK",	"ぞうふくき（やみ）",	68,		1315410300, 1530000000, 1012012004, string.Empty,							string.Empty) },
		};
		
		/// <summary>
		/// アクセサリーのパラメーターデータを返す.
		/// </summary>
		public static AccessoryParamData GetParam(AccessoryId.ID id) {
				// The key check stops an ID with no row from reaching the indexer, which would
				// throw KeyNotFoundException. Such an ID could be an integer cast to
				// AccessoryId.ID outside the listed values, or any enum member that has no entry
				// in the table. For example, GetParam(AccessoryId.ID.LIFERING) finds its key and
				// returns the row built with running number 1 and the name "LIFE RING", while an
				// absent ID skips this branch. Nothing in the class writes to the map after
				// initialization, so the check and the lookup that follows it see the same
				// contents.
				if (PARAM_MAP.ContainsKey(id))
						return PARAM_MAP[id];
				// This is the fallback for any ID without a row. The caller gets the ZERO entry,
				// whose names are "-" and "ー" and whose running number is 0, so the result is a
				// real entry rather than null or an exception. The line depends on ZERO having its
				// own row in the table: removing that row would turn every miss into a
				// KeyNotFoundException here. The caller cannot tell a real ZERO lookup from a miss
				// except by comparing the requested ID with the returned row's ID.
				return PARAM_MAP[AccessoryId.ID.ZERO];
		}
}
