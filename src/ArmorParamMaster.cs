/*
 * Maps each armor id to one fixed data record, with an English name, a Japanese name, a picture
 * number and three packed integers. All 79 rows sit in one private dictionary, and callers reach
 * them only through GetParam. GetParam falls back to the ZERO row for an id that has no row, so a
 * caller never gets null or an exception for an unknown id. The shown code never changes the map
 * after it is built, so no order of calls is needed.
 */
using System.Collections.Generic;

/// <summary>
/// Static, read-only lookup of armor data keyed by ArmorId.ID, in the form of ShieldParamMaster. It is
/// built once, when the type is first touched. The fourth argument is the picture number in the
/// armor sheet, in the order of ArmorId; the packed values use the layout ArmorParamData reads.
/// </summary>
public class ArmorParamMaster {
    /// <summary>
    /// Each row's first constructor argument repeats its key, and the picture numbers run from 0
    /// for ZERO to 78 for VENOMSUIT in row order, so keep both in step when adding a row. Keys must
    /// be unique: the collection initializer calls Add, so a repeated id throws ArgumentException
    /// while the type is being set up, and that surfaces as a TypeInitializationException on first
    /// use of the class. The ZERO row must stay, because GetParam relies on it for unknown ids.
    /// </summary>
    private static readonly Dictionary<ArmorId.ID, ArmorParamData> PARAM_MAP = new Dictionary<ArmorId.ID, ArmorParamData>() {
		{ ArmorId.ID.ZERO, new ArmorParamData(ArmorId.ID.ZERO, "-", "ー", 0, 1040040450, 1000000000, 1000000000) },
		{ ArmorId.ID.BRONZEARMOR, new ArmorParamData(ArmorId.ID.BRONZEARMOR, "BRONZE ARMOR", "青銅の鎧", 1, 1055025450, 1000000000, 1053003038) },
		{ ArmorId.ID.ROBE, new ArmorParamData(ArmorId.ID.ROBE, "ROBE", "ローブ", 2, 1030045330, 1000000000, 1004044005) },
		{ ArmorId.ID.FIGHTERSUIT, new ArmorParamData(ArmorId.ID.FIGHTERSUIT, "FIGHTER SUIT", "エルフ戦士の服", 3, 1023053590, 1000000000, 1043006023) },
		{ ArmorId.ID.DRAGONSUIT, new ArmorParamData(ArmorId.ID.DRAGONSUIT, "DRAGON SUIT", "ドラゴンスーツ", 4, 1060038480, 1000000000, 1016033050) },
		{ ArmorId.ID.FENGSHUIROBE, new ArmorParamData(ArmorId.ID.FENGSHUIROBE, "FENGSHUI ROBE", "風水ローブ", 5, 1056023370, 1000000000, 1043006023) },
		{ ArmorId.ID.HUNTERROBE, new ArmorParamData(ArmorId.ID.HUNTERROBE, "HUNTER ROBE", "ハンターローブ", 6, 1052054260, 1000000000, 1016033050) },
		{ ArmorId.ID.HOLYROBE, new ArmorParamData(ArmorId.ID.HOLYROBE, "HOLY ROBE", "聖女のローブ", 7, 1048039560, 1440000000, 1043006023) },
		{ ArmorId.ID.NINJA, new ArmorParamData(ArmorId.ID.NINJA, "NINJA", "ニンジャ", 8, 1044024450, 1000000000, 1016033050) },
		{ ArmorId.ID.COCKHAT, new ArmorParamData(ArmorId.ID.COCKHAT, "COCK HAT", "オンドリ", 9, 1040055340, 1000000000, 1043006023) },
		{ ArmorId.ID.ICEDRESS, new ArmorParamData(ArmorId.ID.ICEDRESS, "ICE DRESS", "氷のドレス", 10, 1036040230, 1240000000, 1016033050) },
		{ ArmorId.ID.TAOIST, new ArmorParamData(ArmorId.ID.TAOIST, "TAOIST", "道師のローブ", 11, 1032025530, 1000000000, 1043006023) },
		{ ArmorId.ID.BLACKROBE, new ArmorParamData(ArmorId.ID.BLACKROBE, "BLACK ROBE", "暗殺者ローブ", 12, 1028056420, 1540000000, 1016033050) },
		{ ArmorId.ID.PRIEST, new ArmorParamData(ArmorId.ID.PRIEST, "PRIEST", "神父ローブ", 13, 1024041310, 1440000000, 1043006023) },
		{ ArmorId.ID.BERSERKERPANTS, new ArmorParamData(ArmorId.ID.BERSERKERPANTS, "BERSERKER PANTS", "狂戦士", 14, 1020026200, 1000000000, 1016033050) },
		{ ArmorId.ID.KAPPASUIT, new ArmorParamData(ArmorId.ID.KAPPASUIT, "KAPPA SUIT", "カッパスーツ", 15, 1034019380, 1220000000, 1019036053) },
		{ ArmorId.ID.THELEAF, new ArmorParamData(ArmorId.ID.THELEAF, "THE LEAF", "一枚の葉", 16, 1030050270, 1320000000, 1046009026) },
		{ ArmorId.ID.ANGELSUIT, new ArmorParamData(ArmorId.ID.ANGELSUIT, "ANGEL SUIT", "天使のスーツ", 17, 1026035570, 1420000000, 1019036053) },
		{ ArmorId.ID.GHOSTROBE, new ArmorParamData(ArmorId.ID.GHOSTROBE, "GHOST ROBE", "ゆーれいローブ", 18, 1022020460, 1520000000, 1046009026) },
		{ ArmorId.ID.HEATARMOR, new ArmorParamData(ArmorId.ID.HEATARMOR, "HEAT ARMOR", "炎の鎧", 19, 1059051350, 1120000000, 1019036053) },
		{ ArmorId.ID.SQUIDDRESS, new ArmorParamData(ArmorId.ID.SQUIDDRESS, "SQUID DRESS", "イカスミの服", 20, 1055036240, 1220000000, 1046009026) },
		{ ArmorId.ID.MOLER, new ArmorParamData(ArmorId.ID.MOLER, "MOLER", "モグラぐるみ", 21, 1051021540, 1320000000, 1019036053) },
		{ ArmorId.ID.GOLDARMOR, new ArmorParamData(ArmorId.ID.GOLDARMOR, "GOLD ARMOR", "黄金の鎧", 22, 1047052430, 1420000000, 1046009026) },
		{ ArmorId.ID.DEVILSUIT, new ArmorParamData(ArmorId.ID.DEVILSUIT, "DEVIL SUIT", "悪魔のスーツ", 23, 1043037320, 1520000000, 1019036053) },
		{ ArmorId.ID.ARABIAN, new ArmorParamData(ArmorId.ID.ARABIAN, "ARABIAN", "アラビアの服", 24, 1039022210, 1000000000, 1046009026) },
		{ ArmorId.ID.PIRATES, new ArmorParamData(ArmorId.ID.PIRATES, "PIRATES", "海賊の服", 25, 1035053510, 1220000000, 1019036053) },
		{ ArmorId.ID.DWARFARMOR, new ArmorParamData(ArmorId.ID.DWARFARMOR, "DWARF ARMOR", "ドワーフアーマー", 26, 1031038400, 1000000000, 1046009026) },
		{ ArmorId.ID.PALADINCAPE, new ArmorParamData(ArmorId.ID.PALADINCAPE, "PALADIN CAPE", "パラディンのマント", 27, 1045031580, 1430000000, 1049012029) },
		{ ArmorId.ID.DARKARMOR, new ArmorParamData(ArmorId.ID.DARKARMOR, "DARK ARMOR", "闇の鎧", 28, 1041016470, 1530000000, 1022039002) },
		{ ArmorId.ID.TWINTAILS, new ArmorParamData(ArmorId.ID.TWINTAILS, "TWIN TAILS", "ツインテールの服", 29, 1037047360, 1000000000, 1049012029) },
		{ ArmorId.ID.MERTAIL, new ArmorParamData(ArmorId.ID.MERTAIL, "MERTAIL", "人魚のヒレ", 30, 1033032250, 1230000000, 1022039002) },
		{ ArmorId.ID.CHINADRESS, new ArmorParamData(ArmorId.ID.CHINADRESS, "CHINA DRESS", "チャイナドレス", 31, 1029017550, 1000000000, 1049012029) },
		{ ArmorId.ID.PRINCESSDRESS, new ArmorParamData(ArmorId.ID.PRINCESSDRESS, "PRINCESS DRESS", "プリンセスドレス", 32, 1025048440, 1000000000, 1022039002) },
		{ ArmorId.ID.SUCCUBUS, new ArmorParamData(ArmorId.ID.SUCCUBUS, "SUCCUBUS", "サキュバスの服", 33, 1021033330, 1530000000, 1049012029) },
		{ ArmorId.ID.FIGHTERPANTS, new ArmorParamData(ArmorId.ID.FIGHTERPANTS, "FIGHTER PANTS", "戦士のズボン", 34, 1058018220, 1000000000, 1022039002) },
		{ ArmorId.ID.HOCKEYMASK, new ArmorParamData(ArmorId.ID.HOCKEYMASK, "HOCKEY MASK", "ホッケーマスク", 35, 1054049520, 1000000000, 1049012029) },
		{ ArmorId.ID.EXPLORER, new ArmorParamData(ArmorId.ID.EXPLORER, "EXPLORER", "探検服", 36, 1050034410, 1000000000, 1022039002) },
		{ ArmorId.ID.IDOLDRESS, new ArmorParamData(ArmorId.ID.IDOLDRESS, "IDOL DRESS", "アイドルの服", 37, 1046019300, 1000000000, 1049012029) },
		{ ArmorId.ID.TUXEDO, new ArmorParamData(ArmorId.ID.TUXEDO, "TUXEDO", "タキシード", 38, 1042050600, 1000000000, 1022039002) },
		{ ArmorId.ID.STRAWHAT, new ArmorParamData(ArmorId.ID.STRAWHAT, "STRAW HAT", "麦わら帽子", 39, 1038035490, 1000000000, 1049012029) },
		{ ArmorId.ID.SUPERCAPE, new ArmorParamData(ArmorId.ID.SUPERCAPE, "SUPER CAPE", "スーパーマント", 40, 1052028260, 1000000000, 1052015032) },
		{ ArmorId.ID.RIBBON, new ArmorParamData(ArmorId.ID.RIBBON, "RIBBON", "リボン", 41, 1048059560, 1000000000, 1025042005) },
		{ ArmorId.ID.FRENCHMAID, new ArmorParamData(ArmorId.ID.FRENCHMAID, "FRENCH MAID", "フレンチメイド", 42, 1044044450, 1000000000, 1052015032) },
		{ ArmorId.ID.SUGEGASA, new ArmorParamData(ArmorId.ID.SUGEGASA, "SUGEGASA", "スゲ笠", 43, 1040029340, 1000000000, 1025042005) },
		{ ArmorId.ID.ANIMALPANTS, new ArmorParamData(ArmorId.ID.ANIMALPANTS, "ANIMAL PANTS", "獣皮のパンツ", 44, 1036060230, 1340000000, 1052015032) },
		{ ArmorId.ID.EBOSHI, new ArmorParamData(ArmorId.ID.EBOSHI, "EBOSHI", "烏帽子", 45, 1032045530, 1000000000, 1025042005) },
		{ ArmorId.ID.MIKO, new ArmorParamData(ArmorId.ID.MIKO, "MIKO", "みこ", 46, 1028030420, 1440000000, 1052015032) },
		{ ArmorId.ID.BLACKDRESS, new ArmorParamData(ArmorId.ID.BLACKDRESS, "BLACK DRESS", "黒いドレス", 47, 1024015310, 1540000000, 1025042005) },
		{ ArmorId.ID.FORTUNEROBE, new ArmorParamData(ArmorId.ID.FORTUNEROBE, "FORTUNE ROBE", "易者のローブ", 48, 1020046200, 1000000000, 1052015032) },
		{ ArmorId.ID.SAMURAI, new ArmorParamData(ArmorId.ID.SAMURAI, "SAMURAI", "侍のころも", 49, 1057031500, 1000000000, 1025042005) },
		{ ArmorId.ID.ROBOTARMOR, new ArmorParamData(ArmorId.ID.ROBOTARMOR, "ROBOT ARMOR", "機械の鎧", 50, 1053016390, 1000000000, 1052015032) },
		{ ArmorId.ID.REGENT, new ArmorParamData(ArmorId.ID.REGENT, "REGENT", "女王のドレス", 51, 1049047280, 1000000000, 1025042005) },
		{ ArmorId.ID.VAMPIREROBE, new ArmorParamData(ArmorId.ID.VAMPIREROBE, "VAMPIRE ROBE", "吸血鬼のマント", 52, 1022040460, 1520000000, 1028045008) },
		{ ArmorId.ID.CAMOSUIT, new ArmorParamData(ArmorId.ID.CAMOSUIT, "CAMO SUIT", "迷彩の服", 53, 1059025350, 1000000000, 1001018035) },
		{ ArmorId.ID.IRONARMOR, new ArmorParamData(ArmorId.ID.IRONARMOR, "IRON ARMOR", "鉄の鎧", 54, 1055056240, 1000000000, 1028045008) },
		{ ArmorId.ID.SHOGUN, new ArmorParamData(ArmorId.ID.SHOGUN, "SHOGUN", "将軍のころも", 55, 1051041540, 1000000000, 1001018035) },
		{ ArmorId.ID.HORSE, new ArmorParamData(ArmorId.ID.HORSE, "HORSE", "馬の着ぐるみ", 56, 1047026430, 1000000000, 1028045008) },
		{ ArmorId.ID.AFRO, new ArmorParamData(ArmorId.ID.AFRO, "AFRO", "アフロ", 57, 1043057320, 1000000000, 1001018035) },
		{ ArmorId.ID.PUNDITROBE, new ArmorParamData(ArmorId.ID.PUNDITROBE, "PUNDIT ROBE", "学者のローブ", 58, 1039042210, 1000000000, 1028045008) },
		{ ArmorId.ID.SUMMONERROBE, new ArmorParamData(ArmorId.ID.SUMMONERROBE, "SUMMONER ROBE", "召喚士のローブ", 59, 1035027510, 1000000000, 1001018035) },
		{ ArmorId.ID.SCHOOLUNIFORM, new ArmorParamData(ArmorId.ID.SCHOOLUNIFORM, "SCHOOL UNIFORM", "学生服", 60, 1031058400, 1000000000, 1028045008) },
		{ ArmorId.ID.NIGHTWEAR, new ArmorParamData(ArmorId.ID.NIGHTWEAR, "NIGHT WEAR", "寝間着", 61, 1027043290, 1000000000, 1001018035) },
		{ ArmorId.ID.PRIMITIVEROBE, new ArmorParamData(ArmorId.ID.PRIMITIVEROBE, "PRIMITIVE ROBE", "原始人のロープ", 62, 1023028590, 1320000000, 1028045008) },
		{ ArmorId.ID.TONO, new ArmorParamData(ArmorId.ID.TONO, "TONO", "領主の服", 63, 1060059480, 1000000000, 1001018035) },
		{ ArmorId.ID.FEATHERHAT, new ArmorParamData(ArmorId.ID.FEATHERHAT, "FEATHER HAT", "羽付き帽子", 64, 1033052250, 1000000000, 1004021038) },
		{ ArmorId.ID.ASSASSINROBE, new ArmorParamData(ArmorId.ID.ASSASSINROBE, "ASSASSIN ROBE", "暗殺者のマント", 65, 1029037550, 1530000000, 1031048011) },
		{ ArmorId.ID.CATEAR, new ArmorParamData(ArmorId.ID.CATEAR, "CAT EAR", "猫耳", 66, 1025022440, 1000000000, 1004021038) },
		{ ArmorId.ID.CLOWN, new ArmorParamData(ArmorId.ID.CLOWN, "CLOWN", "ピエロ", 67, 1021053330, 1000000000, 1031048011) },
		{ ArmorId.ID.THIEFROBE, new ArmorParamData(ArmorId.ID.THIEFROBE, "THIEF ROBE", "盗賊のマント", 68, 1058038220, 1000000000, 1004021038) },
		{ ArmorId.ID.PRISONER, new ArmorParamData(ArmorId.ID.PRISONER, "PRISONER", "囚人の服", 69, 1054023520, 1000000000, 1031048011) },
		{ ArmorId.ID.GAMBLINGCOAT, new ArmorParamData(ArmorId.ID.GAMBLINGCOAT, "GAMBLING COAT", "ギャンブラーの服", 70, 1050054410, 1000000000, 1004021038) },
		{ ArmorId.ID.PARTYHAT, new ArmorParamData(ArmorId.ID.PARTYHAT, "PARTY HAT", "パーティハット", 71, 1046039300, 1000000000, 1031048011) },
		{ ArmorId.ID.BUNNYGIRL, new ArmorParamData(ArmorId.ID.BUNNYGIRL, "BUNNY GIRL", "バニーガール", 72, 1042024600, 1000000000, 1004021038) },
		{ ArmorId.ID.APRON, new ArmorParamData(ArmorId.ID.APRON, "APRON", "エプロン", 73, 1038055490, 1000000000, 1031048011) },
		{ ArmorId.ID.CARDBOARD, new ArmorParamData(ArmorId.ID.CARDBOARD, "CARDBOARD", "ダンボール", 74, 1034040380, 1000000000, 1004021038) },
		{ ArmorId.ID.PRESENTBOX, new ArmorParamData(ArmorId.ID.PRESENTBOX, "PRESENT BOX", "プレゼントボックス", 75, 1030025270, 1000000000, 1031048011) },
		{ ArmorId.ID.TOWEL, new ArmorParamData(ArmorId.ID.TOWEL, "TOWEL", "バスタオル", 76, 1026056570, 1000000000, 1004021038) },
		{ ArmorId.ID.ALIENSUIT, new ArmorParamData(ArmorId.ID.ALIENSUIT, "ALIEN SUIT", "宇宙人のスーツ", 77, 1040049340, 1000000000, 1007024041) },
		{ ArmorId.ID.VENOMSUIT, new ArmorParamData(ArmorId.ID.VENOMSUIT, "VENOM SUIT", "猛毒スーツ", 78, 1036034230, 1540000000, 1034051014) },
	};

	/// <summary>
	/// Always returns an entry: the one for id, or the ZERO entry when id has no entry.
	/// </summary>
	public static ArmorParamData GetParam(ArmorId.ID id) {
		// The lookup checks for the key and then reads it with the indexer. For example,
		// GetParam(ArmorId.ID.ROBE) finds its key and returns the row named "ROBE" with picture
		// number 2. An ArmorId.ID value cast from an integer that has no row fails the check and
		// falls through to the next line.
		if (PARAM_MAP.ContainsKey(id)) return PARAM_MAP[id];
		// This is the fallback for ids with no row: it returns the ZERO row, named "-" with
		// picture number 0. It would throw KeyNotFoundException only if the ZERO row were taken
		// out of the map.
		return PARAM_MAP[ArmorId.ID.ZERO];
	}

}
