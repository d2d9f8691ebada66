/*
 * Holds a fixed, in-memory table of shield parameter records and resolves a shield identifier to
 * its record. The table is built once, when the class is first used, from literal constructor
 * calls. It is never modified afterwards, and no entry point can add, remove or replace entries.
 * Callers go through GetParam, which falls back to the ZERO entry for any identifier the table
 * lacks. As a result, a lookup can never come back without a record.
 */
using System.Collections.Generic;

/// <summary>
/// Static-only lookup class. Nothing in it depends on instance state, so creating an instance gives
/// access to nothing beyond the static members.
/// </summary>
public class ShieldParamMaster {
    /// <summary>
    /// Each key is repeated as the first ShieldParamData argument, so an entry's stored identifier
    /// agrees with the key it is filed under; keep the two the same when adding a row. The
    /// arguments that follow are an upper-case Latin name, a Japanese name, a sequential integer
    /// and three large integers. The sequential integer runs from 0 for ZERO up to 72 for
    /// ANCIENTSHIELD, with no gaps, in the order the rows are written. The three large integers are
    /// passed through exactly as written, and nothing in this class reads or splits them. The
    /// collection initializer calls Add for each row, so a repeated key would throw while the
    /// static field is initialised, making the whole class unusable.
    /// </summary>
    private static readonly Dictionary<ShieldId.ID, ShieldParamData> PARAM_MAP = new Dictionary<ShieldId.ID, ShieldParamData>() {
		{ ShieldId.ID.ZERO, new ShieldParamData(ShieldId.ID.ZERO, "-", "ー", 0, 1040040450, 1000000000, 1000000000) },
		{ ShieldId.ID.BRONZESHIELD, new ShieldParamData(ShieldId.ID.BRONZESHIELD, "BRONZE SHIELD", "ブロンズシールド", 1, 1055025450, 1000000000, 1053003038) },
		{ ShieldId.ID.BUCKLER, new ShieldParamData(ShieldId.ID.BUCKLER, "BUCKLER", "バックラー", 2, 1040040350, 1000000000, 1053025050) },
		{ ShieldId.ID.HEAVYSHIELD, new ShieldParamData(ShieldId.ID.HEAVYSHIELD, "HEAVY SHIELD", "ヘビーシールド", 3, 1060025560, 1000000000, 1053035014) },
		{ ShieldId.ID.FLOWERSHIELD, new ShieldParamData(ShieldId.ID.FLOWERSHIELD, "FLOWER SHIELD", "フラワーシールド", 4, 1020040320, 1340000000, 1001051010) },
		{ ShieldId.ID.WINGSHIELD, new ShieldParamData(ShieldId.ID.WINGSHIELD, "WING SHIELD", "ウィングシールド", 5, 1030045260, 1000000000, 1013050036) },
		{ ShieldId.ID.PODLID, new ShieldParamData(ShieldId.ID.PODLID, "POD LID", "なべのふた", 6, 1030030340, 1120220000, 1020005042) },
		{ ShieldId.ID.SKULLGUARD, new ShieldParamData(ShieldId.ID.SKULLGUARD, "SKULL GUARD", "ドクロ", 7, 1025035330, 1540000000, 1033047046) },
		{ ShieldId.ID.DIAMONDSHIELD, new ShieldParamData(ShieldId.ID.DIAMONDSHIELD, "DIAMOND SHIELD", "ダイヤシールド", 8, 1060020480, 1000000000, 1035038040) },
		{ ShieldId.ID.BALLSHIELD, new ShieldParamData(ShieldId.ID.BALLSHIELD, "BALL SHIELD", "ボール", 9, 1035035330, 1000000000, 1051050016) },
		{ ShieldId.ID.GRAVESTONE, new ShieldParamData(ShieldId.ID.GRAVESTONE, "GRAVESTONE", "おはか", 10, 1045030580, 1520000000, 1033012004) },
		{ ShieldId.ID.LIONHEAD, new ShieldParamData(ShieldId.ID.LIONHEAD, "LION HEAD", "ライオンヘッド", 11, 1045035470, 1000000000, 1052025049) },
		{ ShieldId.ID.FIRESHIELD, new ShieldParamData(ShieldId.ID.FIRESHIELD, "FIRE SHIELD", "ファイアシールド", 12, 1020040340, 1140000000, 1004008020) },
		{ ShieldId.ID.ICESHIELD, new ShieldParamData(ShieldId.ID.ICESHIELD, "ICE SHIELD", "アイスシールド", 13, 1020040360, 1240000000, 1004009021) },
		{ ShieldId.ID.LEAFSHIELD, new ShieldParamData(ShieldId.ID.LEAFSHIELD, "LEAF SHIELD", "リーフシールド", 14, 1020040320, 1340000000, 1004010022) },
		{ ShieldId.ID.BRIGHTSHIELD, new ShieldParamData(ShieldId.ID.BRIGHTSHIELD, "BRIGHT SHIELD", "ブライトシールド", 15, 1020040340, 1440000000, 1004011023) },
		{ ShieldId.ID.BLACKSHIELD, new ShieldParamData(ShieldId.ID.BLACKSHIELD, "BLACK SHIELD", "ブラックシールド", 16, 1020040380, 1540000000, 1004012024) },
		{ ShieldId.ID.BLOODSHIELD, new ShieldParamData(ShieldId.ID.BLOODSHIELD, "BLOOD SHIELD", "ちぬられたたて", 17, 1050020430, 1520000000, 1027047039) },
		{ ShieldId.ID.DEVILSHIELD, new ShieldParamData(ShieldId.ID.DEVILSHIELD, "DEVIL SHIELD", "デビルシールド", 18, 1025040350, 1530000000, 1012004002) },
		{ ShieldId.ID.SLIMESHIELD, new ShieldParamData(ShieldId.ID.SLIMESHIELD, "SLIME SHIELD", "スライムシールド", 19, 1030035360, 1230000000, 1009019005) },
		{ ShieldId.ID.NETGUARD, new ShieldParamData(ShieldId.ID.NETGUARD, "NET GUARD", "あみ", 20, 1025045220, 1000000000, 1046037050) },
		{ ShieldId.ID.SALMONROE, new ShieldParamData(ShieldId.ID.SALMONROE, "SALMON ROE", "イクラ", 21, 1035040340, 1210000000, 1031007009) },
		{ ShieldId.ID.SEAURCHIN, new ShieldParamData(ShieldId.ID.SEAURCHIN, "SEA URCHIN", "ウニ", 22, 1040035340, 1210000000, 1026028024) },
		{ ShieldId.ID.SONICSHIELD, new ShieldParamData(ShieldId.ID.SONICSHIELD, "SONIC SHIELD", "ソニックシールド", 23, 1045030380, 1000000000, 1006013050) },
		{ ShieldId.ID.BEGINNERSHIELD, new ShieldParamData(ShieldId.ID.BEGINNERSHIELD, "BEGINNER SHIELD", "しょしんしゃのたて", 24, 1030030320, 1315415000, 1030030048) },
		{ ShieldId.ID.CAKEGUARD, new ShieldParamData(ShieldId.ID.CAKEGUARD, "CAKE GUARD", "ケーキ", 25, 1035045300, 1000000000, 1054046034) },
		{ ShieldId.ID.BELLGUARD, new ShieldParamData(ShieldId.ID.BELLGUARD, "BELL GUARD", "すず", 26, 1030035330, 1430000000, 1034007032) },
		{ ShieldId.ID.SHELL, new ShieldParamData(ShieldId.ID.SHELL, "SHELL", "かめのこうら", 27, 1050015420, 1230000000, 1016048025) },
		{ ShieldId.ID.TIRE, new ShieldParamData(ShieldId.ID.TIRE, "TIRE", "タイヤ", 28, 1040030440, 1110000000, 1013013035) },
		{ ShieldId.ID.LADDER, new ShieldParamData(ShieldId.ID.LADDER, "LADDER", "はしご", 29, 1045030520, 1000000000, 1016016042) },
		{ ShieldId.ID.BEER, new ShieldParamData(ShieldId.ID.BEER, "BEER", "ビール", 30, 1020055320, 1000000000, 1043015015) },
		{ ShieldId.ID.METALSHIELD, new ShieldParamData(ShieldId.ID.METALSHIELD, "METAL SHIELD", "メタルシールド", 31, 1045035430, 1000000000, 1026003017) },
		{ ShieldId.ID.BIGSHIELD, new ShieldParamData(ShieldId.ID.BIGSHIELD, "BIG SHIELD", "ビッグシールド", 32, 1045045600, 1000000000, 1053001017) },
		{ ShieldId.ID.HOLYGUARD, new ShieldParamData(ShieldId.ID.HOLYGUARD, "HOLY GUARD", "ホーリーガード", 33, 1030035420, 1430000000, 1023019026) },
		{ ShieldId.ID.HARDSHIELD, new ShieldParamData(ShieldId.ID.HARDSHIELD, "HARD SHIELD", "ハードシールド", 34, 1060015480, 1000000000, 1003003049) },
		{ ShieldId.ID.CROSSSHIELD, new ShieldParamData(ShieldId.ID.CROSSSHIELD, "CROSS SHIELD", "クロスシールド", 35, 1030040380, 1420000000, 1011041029) },
		{ ShieldId.ID.BLOCKSHIELD, new ShieldParamData(ShieldId.ID.BLOCKSHIELD, "BLOCK SHIELD", "ブロックシールド", 36, 1040035460, 1310000000, 1040022017) },
		{ ShieldId.ID.FIRSTAIDKIT, new ShieldParamData(ShieldId.ID.FIRSTAIDKIT, "FIRST AID KIT", "きゅうきゅうばこ", 37, 1035040340, 1000000010, 1001042005) },
		{ ShieldId.ID.HEROSHIELD, new ShieldParamData(ShieldId.ID.HEROSHIELD, "HERO SHIELD", "ヒーローシールド", 38, 1050030360, 1000000000, 1002001013) },
		{ ShieldId.ID.MINIMUMSHIELD, new ShieldParamData(ShieldId.ID.MINIMUMSHIELD, "MINIMUM SHIELD", "ミニマムシールド", 39, 1030030200, 1000000000, 1013046039) },
		{ ShieldId.ID.MIRRORSHIELD, new ShieldParamData(ShieldId.ID.MIRRORSHIELD, "MIRROR SHIELD", "ミラーシールド", 40, 1020060320, 1000000000, 1026044041) },
		{ ShieldId.ID.SEEDSHIELD, new ShieldParamData(ShieldId.ID.SEEDSHIELD, "SEED SHIELD", "シードシールド", 41, 1040020300, 1340000000, 1001030051) },
		{ ShieldId.ID.OCTOPUS, new ShieldParamData(ShieldId.ID.OCTOPUS, "OCTOPUS", "タコ", 42, 1030035340, 1230000000, 1009049044) },
		{ ShieldId.ID.SUNGUARD, new ShieldParamData(ShieldId.ID.SUNGUARD, "SUN GUARD", "サンガード", 43, 1035025420, 1440000000, 1011008051) },
		{ ShieldId.ID.MOONGUARD, new ShieldParamData(ShieldId.ID.MOONGUARD, "MOON GUARD", "ムーンガード", 44, 1025035420, 1540000000, 1012019007) },
		{ ShieldId.ID.CRABHAND, new ShieldParamData(ShieldId.ID.CRABHAND, "CRAB HAND", "クラブハンド", 45, 1050020500, 1220000000, 1003052025) },
		{ ShieldId.ID.FAN, new ShieldParamData(ShieldId.ID.FAN, "FAN", "せんす", 46, 1020040180, 1000000000, 1018006016) },
		{ ShieldId.ID.RIOTSHIELD, new ShieldParamData(ShieldId.ID.RIOTSHIELD, "RIOT SHIELD", "ライオットシールド", 47, 1050030500, 1000000000, 1053014038) },
		{ ShieldId.ID.REDSHIELD, new ShieldParamData(ShieldId.ID.REDSHIELD, "RED SHIELD", "レッドシールド", 48, 1045030500, 1110000000, 1053014008) },
		{ ShieldId.ID.BLUESHIELD, new ShieldParamData(ShieldId.ID.BLUESHIELD, "BLUE SHIELD", "ブルーシールド", 49, 1045030500, 1210000000, 1053014009) },
		{ ShieldId.ID.GREENSHIELD, new ShieldParamData(ShieldId.ID.GREENSHIELD, "GREEN SHIELD", "グリーンシールド", 50, 1045030500, 1310000000, 1053014010) },
		{ ShieldId.ID.BAG, new ShieldParamData(ShieldId.ID.BAG, "BAG", "かばん", 51, 1035035360, 1000000000, 1033018032) },
		{ ShieldId.ID.RABBITFACE, new ShieldParamData(ShieldId.ID.RABBITFACE, "RABBIT FACE", "ウサギ", 52, 1035040280, 1000000000, 1006050054) },
		{ ShieldId.ID.IRONSHIELD, new ShieldParamData(ShieldId.ID.IRONSHIELD, "IRON SHIELD", "アイアンシールド", 53, 1050030520, 1000000000, 1040049014) },
		{ ShieldId.ID.GOLDSHIELD, new ShieldParamData(ShieldId.ID.GOLDSHIELD, "GOLD SHIELD", "ゴールドシールド", 54, 1030040470, 1420000000, 1011032031) },
		{ ShieldId.ID.SILVERSHIELD, new ShieldParamData(ShieldId.ID.SILVERSHIELD, "SILVER SHIELD", "シルバーシールド", 55, 1045035420, 1000000000, 1025043029) },
		{ ShieldId.ID.THORNSHIELD, new ShieldParamData(ShieldId.ID.THORNSHIELD, "THORN SHIELD", "ソーンシールド", 56, 1020045210, 1330000000, 1010037046) },
		{ ShieldId.ID.REFLECTGUARD, new ShieldParamData(ShieldId.ID.REFLECTGUARD, "REFLECT GUARD", "リフレクトガード", 57, 1030030360, 1000000000, 1026026026) },
		{ ShieldId.ID.CHICK, new ShieldParamData(ShieldId.ID.CHICK, "CHICK", "ヒヨコ", 58, 1035035270, 1410000000, 1049050007) },
		{ ShieldId.ID.EARTHGUARD, new ShieldParamData(ShieldId.ID.EARTHGUARD, "EARTH GUARD", "アースガード", 59, 1035030350, 1330000000, 1045003022) },
		{ ShieldId.ID.HEATGUARD, new ShieldParamData(ShieldId.ID.HEATGUARD, "HEAT GUARD", "ヒートガード", 60, 1030035350, 1130000000, 1045052020) },
		{ ShieldId.ID.AQUAGUARD, new ShieldParamData(ShieldId.ID.AQUAGUARD, "AQUA GUARD", "アクアガード", 61, 1030035350, 1230000000, 1045041021) },
		{ ShieldId.ID.LEAFGUARD, new ShieldParamData(ShieldId.ID.LEAFGUARD, "LEAF GUARD", "リーフガード", 62, 1030035350, 1330000000, 1045028010) },
		{ ShieldId.ID.LIGHTGUARD, new ShieldParamData(ShieldId.ID.LIGHTGUARD, "LIGHT GUARD", "ライトガード", 63, 1030035350, 1430000000, 1045026023) },
		{ ShieldId.ID.DARKGUARD, new ShieldParamData(ShieldId.ID.DARKGUARD, "DARK GUARD", "ダークガード", 64, 1030035350, 1530000000, 1045025024) },
		{ ShieldId.ID.FLUFFYGUARD, new ShieldParamData(ShieldId.ID.FLUFFYGUARD, "FLUFFY GUARD", "モフモフガード", 65, 1035035250, 1000000000, 1014014054) },
		{ ShieldId.ID.SHELLGUARD, new ShieldParamData(ShieldId.ID.SHELLGUARD, "SHELL GUARD", "シェルガード", 66, 1045025450, 1220000000, 1003038009) },
		{ ShieldId.ID.APPLEGUARD, new ShieldParamData(ShieldId.ID.APPLEGUARD, "APPLE GUARD", "アップルガード", 67, 1030040260, 1320000000, 1010043051) },
		{ ShieldId.ID.SNAKESHIELD, new ShieldParamData(ShieldId.ID.SNAKESHIELD, "SNAKE SHIELD", "スネークシールド", 68, 1030035200, 1310510000, 1027002028) },
		{ ShieldId.ID.MUSHSHIELD, new ShieldParamData(ShieldId.ID.MUSHSHIELD, "MUSH SHIELD", "キノコシールド", 69, 1025035300, 1320000000, 1001001010) },
		{ ShieldId.ID.BONESHIELD, new ShieldParamData(ShieldId.ID.BONESHIELD, "BONE SHIELD", "ボーンシールド", 70, 1035035350, 1520000000, 1012024033) },
		{ ShieldId.ID.BEETLESHIELD, new ShieldParamData(ShieldId.ID.BEETLESHIELD, "BEETLE SHIELD", "カブトムシールド", 71, 1040030320, 1310000000, 1031007036) },
		{ ShieldId.ID.ANCIENTSHIELD, new ShieldParamData(ShieldId.ID.ANCIENTSHIELD, "ANCIENT SHIELD", "こだいのたて", 72, 1040040540, 1410000000, 1003005023) },
	};

	/// <summary>
	/// Returns the record filed under id, or the ZERO record when id has no row in the table. For
	/// example, GetParam(ShieldId.ID.BUCKLER) yields the row named "BUCKLER" with sequential value
	/// 2. An identifier value that is absent from the table, such as an enum value produced by
	/// casting an out-of-range integer, yields the "-" row with sequential value 0. The fallback
	/// keeps callers from having to handle a missing key, but it also means a missing row is silent
	/// rather than an error.
	/// </summary>
	public static ShieldParamData GetParam(ShieldId.ID id) {
		// Checks membership before indexing, because the Dictionary indexer throws
		// KeyNotFoundException for an absent key. This costs two hash lookups on the found path;
		// TryGetValue would do the same work in one lookup if this code is ever touched for speed.
		if (PARAM_MAP.ContainsKey(id)) return PARAM_MAP[id];
		// This fallback depends on the ZERO row staying in the table. If that row were removed,
		// this indexer would throw KeyNotFoundException for every unknown identifier instead of
		// returning a default record.
		return PARAM_MAP[ShieldId.ID.ZERO];
	}

}
