/*
 * Holds a fixed static table of FieldParamData entries and answers distance-based lookups against
 * it. GetCurrentParam and GetNextParam scan the table from the end toward the start, comparing
 * each entry's mStartDistance with the given distance. Their results are only meaningful if the
 * table stays ordered by ascending mStartDistance. GetLastDistance and GetApologyDistance read the
 * start distance of the last and second-to-last entries and cache it in static fields on first
 * use. All members used are static, and the lookups need no setup or particular call order.
 */
using UnityEngine;


/// <summary>
/// フィールドパラメータマスタ.
/// </summary>
public class FieldParamMaster {

	/** フィールド記録項目 */
	private static readonly FieldParamData[] PARAM_LIST = {
		new FieldParamData(0, "CASTLE", "ひまつぶ城前", SoundId.ID.BGM_BUILDING, 100000000, 1095100200, 1000000000, 1000000000)
		, new FieldParamData(1, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1036001032, 1000000000)
		, new FieldParamData(3, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1046040009, 1000000000)
		, new FieldParamData(6, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1037042040, 1000000202)
		, new FieldParamData(9, "GOBLIN'S NEST", "ゴブリンのアジト", SoundId.ID.BGM_FIELD, 137363736, 1095010800, 1019020021, 1022000000)
		, new FieldParamData(12, "GOBLIN'S NEST", "ゴブリンのアジト", SoundId.ID.BGM_FIELD, 137363736, 1095010800, 1023020021, 1022000026)
		, new FieldParamData(15, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1001040019, 1000000000)
		, new FieldParamData(16, "", "", SoundId.ID.BGM_CAVE, 122232324, 1090001400, 1150088014, 1014050000)
		, new FieldParamData(19, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1115061094, 1000000000)
		, new FieldParamData(22, "", "", SoundId.ID.BGM_FIELD, 154555556, 1095000700, 1123130123, 1000000208)
		, new FieldParamData(25, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1043044111, 1000000000)
		, new FieldParamData(27, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1117118119, 1000000237)
		, new FieldParamData(30, "", "", SoundId.ID.BGM_FIELD, 180818281, 1095110400, 1059001215, 1000000000)
		, new FieldParamData(33, "", "", SoundId.ID.BGM_FIELD, 182818283, 1095110400, 1068072069, 1059000195)
		, new FieldParamData(36, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1028146000, 1000000000)
		, new FieldParamData(38, "", "", SoundId.ID.BGM_FIELD, 157585958, 1100030800, 1003110000, 1000000000)
		, new FieldParamData(40, "", "", SoundId.ID.BGM_FIELD, 159585958, 1100030800, 1033087083, 1000000199)
		, new FieldParamData(43, "", "", SoundId.ID.BGM_FIELD, 159585958, 1120030800, 1034095087, 1000000000)
		, new FieldParamData(46, "", "", SoundId.ID.BGM_FIELD, 159585958, 1120030800, 1034103097, 1095000201)
		, new FieldParamData(49, "", "", SoundId.ID.BGM_FIELD, 143424342, 1120000800, 1105106113, 1000000000)
		, new FieldParamData(51, "", "", SoundId.ID.BGM_FIELD, 143424342, 1120000800, 1037141122, 1000000000)
		, new FieldParamData(54, "", "", SoundId.ID.BGM_FIELD, 143424342, 1120000800, 1141107108, 1000000143)
		, new FieldParamData(57, "", "", SoundId.ID.BGM_FIELD, 143424342, 1130000800, 1110113050, 1000000000)
		, new FieldParamData(60, "", "", SoundId.ID.BGM_FIELD, 143424344, 1130000800, 1050062048, 1017000227)
		, new FieldParamData(63, "", "お化け屋敷", SoundId.ID.BGM_CAVE, 126202120, 1130001000, 1038039153, 1000000000)
		, new FieldParamData(65, "", "お化け屋敷", SoundId.ID.BGM_CAVE, 121202120, 1130001000, 1169172053, 1179000229)
		, new FieldParamData(69, "", "お化け屋敷", SoundId.ID.BGM_CAVE, 121202120, 1130001000, 1048175092, 1172153000)
		, new FieldParamData(74, "", "お化け屋敷", SoundId.ID.BGM_CAVE, 121202127, 1130001000, 1178051150, 1058173145)
		, new FieldParamData(78, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1028057056, 1069070000)
		, new FieldParamData(81, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1064065029, 1068059194)
		, new FieldParamData(85, "", "スライムの森", SoundId.ID.BGM_FIELD, 143424342, 1090010800, 1001003014, 1004012000)
		, new FieldParamData(88, "", "スライムの森", SoundId.ID.BGM_FIELD, 143424342, 1090010800, 1017010014, 1012009000)
		, new FieldParamData(92, "", "スライムの森", SoundId.ID.BGM_FIELD, 143424342, 1090010800, 1001006001, 1016017024)
		, new FieldParamData(96, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1109044141, 1112000000)
		, new FieldParamData(99, "", "", SoundId.ID.BGM_FIELD, 100000000, 1095110300, 1135119134, 1023133207)
		, new FieldParamData(103, "", "", SoundId.ID.BGM_FIELD, 154555555, 1095000700, 1045120121, 1109000000)
		, new FieldParamData(106, "", "", SoundId.ID.BGM_FIELD, 155555531, 1095000700, 1082141046, 1081000193)
		, new FieldParamData(109, "", "", SoundId.ID.BGM_FIELD, 106060606, 1090000700, 1219016056, 1006153000)
		, new FieldParamData(113, "", "", SoundId.ID.BGM_FIELD, 106060606, 1090000700, 1012016139, 1138093025)
		, new FieldParamData(117, "", "", SoundId.ID.BGM_FIELD, 106060606, 1090000700, 1127115157, 1070121000)
		, new FieldParamData(120, "", "", SoundId.ID.BGM_FIELD, 106060606, 1090000700, 1125129137, 1123138203)
		, new FieldParamData(124, "", "", SoundId.ID.BGM_FIELD, 129555555, 1095000700, 1069063020, 1056009000)
		, new FieldParamData(128, "", "", SoundId.ID.BGM_FIELD, 155555556, 1095000700, 1146157124, 1066023223)
		, new FieldParamData(132, "", "", SoundId.ID.BGM_FIELD, 141424344, 1090000500, 1023152098, 1099000000)
		, new FieldParamData(135, "", "", SoundId.ID.BGM_FIELD, 141424344, 1090000500, 1102031033, 1100000000)
		, new FieldParamData(138, "", "", SoundId.ID.BGM_FIELD, 141424344, 1090000500, 1035086104, 1088000000)
		, new FieldParamData(141, "", "", SoundId.ID.BGM_FIELD, 141424344, 1090000500, 1130051150, 1063071205)
		, new FieldParamData(145, "", "", SoundId.ID.BGM_FIELD, 141424344, 1100000500, 1101091104, 1000000000)
		, new FieldParamData(148, "", "", SoundId.ID.BGM_FIELD, 141424344, 1100000500, 1140110114, 1060135000)
		, new FieldParamData(152, "", "", SoundId.ID.BGM_FIELD, 141424344, 1100000500, 1116140221, 1040103206)
		, new FieldParamData(156, "", "", SoundId.ID.BGM_CAVE, 164656665, 1100001500, 1050077057, 1073000000)
		, new FieldParamData(159, "", "", SoundId.ID.BGM_CAVE, 166656665, 1100001500, 1074092047, 1157000000)
		, new FieldParamData(162, "", "", SoundId.ID.BGM_CAVE, 166656665, 1100001500, 1171058150, 1182000000)
		, new FieldParamData(165, "", "", SoundId.ID.BGM_CAVE, 166656667, 1100001500, 1053053053, 1169150228)
		, new FieldParamData(168, "", "科学工場", SoundId.ID.BGM_CAVE, 116171819, 1090001100, 1147057036, 1000000000)
		, new FieldParamData(171, "", "科学工場", SoundId.ID.BGM_CAVE, 116171819, 1090001100, 1164001082, 1155156000)
		, new FieldParamData(176, "", "科学工場", SoundId.ID.BGM_CAVE, 116171819, 1090001100, 1013012011, 1004000027)
		, new FieldParamData(180, "", "", SoundId.ID.BGM_FIELD, 108080808, 1090000700, 1096002061, 1014000000)
		, new FieldParamData(184, "", "", SoundId.ID.BGM_FIELD, 108080808, 1090000700, 1105065022, 1071000000)
		, new FieldParamData(188, "", "", SoundId.ID.BGM_FIELD, 108080808, 1090000700, 1096067059, 1084000200)
		, new FieldParamData(192, "", "", SoundId.ID.BGM_FIELD, 108080808, 1100000700, 1067064065, 1131128000)
		, new FieldParamData(197, "", "", SoundId.ID.BGM_FIELD, 108080808, 1100000700, 1073146081, 1023000197)
		, new FieldParamData(201, "", "", SoundId.ID.BGM_FIELD, 108080808, 1120000700, 1146153058, 1069000000)
		, new FieldParamData(205, "", "", SoundId.ID.BGM_FIELD, 108080808, 1120000700, 1169172150, 1092000000)
		, new FieldParamData(209, "", "", SoundId.ID.BGM_FIELD, 108080808, 1130000700, 1170213004, 1165176000)
		, new FieldParamData(213, "", "", SoundId.ID.BGM_FIELD, 108080808, 1130000700, 1170175076, 1171052224)
		, new FieldParamData(217, "", "", SoundId.ID.BGM_FIELD, 179787978, 1160000600, 1002049066, 1041000000)
		, new FieldParamData(221, "", "", SoundId.ID.BGM_FIELD, 179787978, 1160000600, 1136114108, 1105125000)
		, new FieldParamData(225, "", "", SoundId.ID.BGM_FIELD, 179787978, 1160000600, 1217216136, 1173000144)
		, new FieldParamData(229, "", "", SoundId.ID.BGM_FIELD, 179787978, 1160000600, 1176211013, 1124133000)
		, new FieldParamData(234, "", "", SoundId.ID.BGM_FIELD, 179787978, 1160000600, 1049067020, 1157000000)
		, new FieldParamData(238, "", "", SoundId.ID.BGM_FIELD, 179787978, 1160000600, 1066187173, 1002041246)
		, new FieldParamData(243, "", "", SoundId.ID.BGM_FIELD, 180818281, 1105480500, 1030031079, 1078029000)
		, new FieldParamData(247, "", "", SoundId.ID.BGM_FIELD, 182818281, 1115550500, 1090075003, 1016000000)
		, new FieldParamData(251, "", "", SoundId.ID.BGM_FIELD, 182818281, 1095210500, 1083007012, 1151000198)
		, new FieldParamData(255, "", "", SoundId.ID.BGM_FIELD, 182818281, 1095330800, 1074103115, 1089063000)
		, new FieldParamData(260, "", "", SoundId.ID.BGM_FIELD, 182818281, 1095330800, 1035086034, 1029000000)
		, new FieldParamData(263, "", "", SoundId.ID.BGM_FIELD, 182818281, 1095330800, 1142139163, 1183000238)
		, new FieldParamData(267, "", "", SoundId.ID.BGM_FIELD, 112121212, 1095000700, 1007019079, 1109234000)
		, new FieldParamData(271, "", "", SoundId.ID.BGM_FIELD, 112121212, 1095000700, 1186192122, 1130232000)
		, new FieldParamData(275, "", "", SoundId.ID.BGM_FIELD, 112121212, 1095000700, 1055054188, 1012007236)
		, new FieldParamData(280, "", "沈没船", SoundId.ID.BGM_CAVE, 126202120, 1090001000, 1028036029, 1057062000)
		, new FieldParamData(284, "", "沈没船", SoundId.ID.BGM_CAVE, 121202120, 1090001000, 1064065069, 1059067196)
		, new FieldParamData(289, "", "沈没船", SoundId.ID.BGM_CAVE, 121202120, 1120001000, 1010191077, 1074008000)
		, new FieldParamData(293, "", "沈没船", SoundId.ID.BGM_CAVE, 121202120, 1120001000, 1126150002, 1001017000)
		, new FieldParamData(297, "", "沈没船", SoundId.ID.BGM_CAVE, 121202127, 1120001000, 1173048174, 1066085242)
		, new FieldParamData(301, "", "", SoundId.ID.BGM_FIELD, 148495049, 1120001800, 1184186079, 1007000000)
		, new FieldParamData(304, "", "", SoundId.ID.BGM_FIELD, 150495049, 1120001800, 1054234055, 1192233000)
		, new FieldParamData(308, "", "", SoundId.ID.BGM_FIELD, 150495049, 1120001800, 1189186055, 1012192190)
		, new FieldParamData(312, "", "", SoundId.ID.BGM_FIELD, 150495049, 1120001800, 1018080062, 1011191000)
		, new FieldParamData(317, "", "", SoundId.ID.BGM_FIELD, 150495049, 1120001800, 1232233234, 1186054235)
		, new FieldParamData(322, "", "", SoundId.ID.BGM_FIELD, 150495049, 1130001800, 1080001156, 1191012000)
		, new FieldParamData(326, "", "", SoundId.ID.BGM_FIELD, 150495049, 1130001800, 1010070151, 1007000000)
		, new FieldParamData(329, "", "", SoundId.ID.BGM_FIELD, 150495051, 1130001800, 1186231080, 1184055243)
		, new FieldParamData(333, "", "", SoundId.ID.BGM_CAVE, 122232323, 1130001400, 1055014085, 1079000000)
		, new FieldParamData(336, "", "", SoundId.ID.BGM_CAVE, 123232323, 1130001400, 1105100089, 1091084000)
		, new FieldParamData(341, "", "", SoundId.ID.BGM_CAVE, 123232323, 1130001400, 1152164158, 1159105166)
		, new FieldParamData(345, "", "", SoundId.ID.BGM_CAVE, 123232323, 1090001400, 1050172032, 1215107000)
		, new FieldParamData(350, "", "", SoundId.ID.BGM_CAVE, 123232323, 1090001400, 1090180044, 1136000000)
		, new FieldParamData(353, "", "", SoundId.ID.BGM_CAVE, 123232352, 1090001400, 1018071180, 1081073204)
		, new FieldParamData(358, "", "", SoundId.ID.BGM_CAVE, 166656665, 1090001500, 1039092161, 1077010000)
		, new FieldParamData(362, "", "", SoundId.ID.BGM_CAVE, 166656665, 1090001500, 1175171160, 1165162000)
		, new FieldParamData(366, "", "", SoundId.ID.BGM_CAVE, 166656665, 1090001500, 1210159158, 1047154000)
		, new FieldParamData(369, "", "", SoundId.ID.BGM_CAVE, 166656667, 1090001500, 1155156148, 1103150209)
		, new FieldParamData(373, "", "", SoundId.ID.BGM_FIELD, 140404040, 1115551300, 1219008149, 1004000000)
		, new FieldParamData(376, "", "", SoundId.ID.BGM_FIELD, 140404040, 1115551300, 1051168126, 1139063000)
		, new FieldParamData(380, "", "", SoundId.ID.BGM_FIELD, 140404040, 1115551300, 1121120121, 1138137000)
		, new FieldParamData(384, "", "", SoundId.ID.BGM_FIELD, 140404040, 1115551300, 1132219085, 1127048218)
		, new FieldParamData(388, "", "", SoundId.ID.BGM_FIELD, 113141414, 1115001300, 1051126021, 1020146000)
		, new FieldParamData(392, "", "", SoundId.ID.BGM_FIELD, 114141414, 1115001300, 1085132008, 1093213000)
		, new FieldParamData(397, "", "", SoundId.ID.BGM_FIELD, 114141415, 1115001300, 1115139114, 1149168239)
		, new FieldParamData(402, "", "", SoundId.ID.BGM_FIELD, 145040404, 1095001900, 1221099038, 1106148000)
		, new FieldParamData(406, "", "", SoundId.ID.BGM_FIELD, 169707170, 1090000900, 1129220181, 1052082000)
		, new FieldParamData(411, "", "", SoundId.ID.BGM_FIELD, 171707170, 1090000900, 1214183221, 1147162225)
		, new FieldParamData(415, "", "", SoundId.ID.BGM_FIELD, 171707170, 1090000900, 1077004099, 1109006000)
		, new FieldParamData(419, "", "", SoundId.ID.BGM_FIELD, 171707170, 1090000900, 1128016214, 1213070000)
		, new FieldParamData(423, "", "", SoundId.ID.BGM_FIELD, 171707170, 1090000900, 1121165075, 1076153167)
		, new FieldParamData(427, "", "", SoundId.ID.BGM_FIELD, 171707170, 1090000900, 1163211212, 1162176000)
		, new FieldParamData(431, "", "", SoundId.ID.BGM_FIELD, 171707170, 1090000900, 1149156131, 1138150000)
		, new FieldParamData(435, "", "", SoundId.ID.BGM_FIELD, 171707170, 1090000900, 1046155146, 1148153241)
		, new FieldParamData(439, "", "", SoundId.ID.BGM_CAVE, 164656665, 1090001500, 1039050076, 1176160000)
		, new FieldParamData(443, "", "", SoundId.ID.BGM_CAVE, 166656665, 1090001500, 1172150169, 1077165000)
		, new FieldParamData(447, "", "", SoundId.ID.BGM_CAVE, 166656665, 1090001500, 1053181162, 1179157000)
		, new FieldParamData(451, "", "", SoundId.ID.BGM_CAVE, 166656667, 1090001500, 1175220161, 1053177230)
		, new FieldParamData(456, "", "", SoundId.ID.BGM_FIELD, 104040404, 1135001900, 1147048069, 1020021000)
		, new FieldParamData(460, "", "", SoundId.ID.BGM_FIELD, 104040404, 1135001900, 1178097171, 1131159000)
		, new FieldParamData(465, "", "", SoundId.ID.BGM_FIELD, 104040404, 1135001900, 1154160182, 1175153222)
		, new FieldParamData(469, "", "", SoundId.ID.BGM_CAVE, 169707170, 1130001400, 1212162157, 1161131000)
		, new FieldParamData(473, "", "", SoundId.ID.BGM_CAVE, 171707170, 1130001400, 1179020099, 1121119000)
		, new FieldParamData(477, "", "", SoundId.ID.BGM_CAVE, 171707170, 1130001400, 1211213214, 1181162226)
		, new FieldParamData(481, "", "", SoundId.ID.BGM_CAVE, 171707170, 1130001400, 1215076068, 1049148000)
		, new FieldParamData(485, "", "", SoundId.ID.BGM_CAVE, 171707170, 1130001400, 1219092124, 1023067000)
		, new FieldParamData(490, "", "", SoundId.ID.BGM_CAVE, 171707170, 1130001400, 1158159047, 1210160000)
		, new FieldParamData(495, "", "", SoundId.ID.BGM_CAVE, 171707172, 1130001400, 1042161125, 1157066240)
		, new FieldParamData(499, "", "", SoundId.ID.BGM_FIELD, 104040404, 1080000300, 1030030030, 1000000244)
		, new FieldParamData(501, "", "世界の果て", SoundId.ID.BGM_FIELD, 104040404, 1080001900, 1030030030, 1000000000)
	};



	/** 最終登録距離 */
	private static int msLastDistance = -1;

	/** 謝罪文表示距離 */
	private static int msApologyDistance = -1;

	/// <summary>
	/// 最終距離を取得
	/// </summary>
	/// <returns>最終距離</returns>
	public static int GetLastDistance()
	{
		// msLastDistance starts at -1, and any negative value here means the cache has not been
		// filled yet. The first call fills it, and later calls go straight to the return. This
		// class never writes to the table after building it, so the cached value stays in step
		// with the table for the life of the program.
		if( msLastDistance < 0 )
		{
			// Reads the final entry, which holds the greatest start distance in the table under
			// the ascending order, i.e. where the last field begins. If that start distance were
			// itself negative, the guard above would stay true and the read would simply repeat on
			// every call, still returning the same value.
			msLastDistance = PARAM_LIST[PARAM_LIST.Length - 1].mStartDistance;
		}
		// Every call returns the same number, so callers can compare it against a running distance
		// as often as they like without another table read.
		return msLastDistance;
	}

	/// <summary>
	/// 謝罪文表示距離を取得
	/// </summary>
	/// <returns>謝罪文表示距離</returns>
	public static int GetApologyDistance()
	{
		// Uses the same lazy pattern as GetLastDistance but with its own sentinel field, so the
		// two caches are independent and either getter may be called first.
		if( msApologyDistance < 0 )
		{
			// Length - 2 picks the entry just before the final one, so this is where the
			// next-to-last field begins. Under the ascending order it is never greater than
			// GetLastDistance(). The table must keep at least two entries for this index to exist.
			msApologyDistance = PARAM_LIST[PARAM_LIST.Length - 2].mStartDistance;
		}
		return msApologyDistance;
	}

	/// <summary>
	/// 現在の距離のパラメータを取得
	/// </summary>
	/// <param name="distance">距離</param>
	/// <returns>パラメータ</returns>
	public static FieldParamData GetCurrentParam( int distance )
	{
		// Walks backward so that the first match is the entry with the largest start distance not
		// above distance, i.e. the field the position is currently in. Example with start
		// distances 0, 10 and 20: distance 15 fails against 20, matches 10 and returns that entry.
		// Distance 20 matches the 20 entry itself.
		for( int i = PARAM_LIST.Length - 1; i >= 0; i-- )
		{
			// The comparison is inclusive, so at exactly an entry's start distance that entry is
			// already current rather than the one before it.
			if( PARAM_LIST[i].mStartDistance <= distance )
			{
				return PARAM_LIST[i];
			}
		}
		// Reached only when distance is below every start distance, for example a negative
		// distance when the first start is 0. Callers then still get the first entry rather than
		// null.
		return PARAM_LIST[0];
	}

	/// <summary>
	/// 次の距離のパラメータを取得
	/// </summary>
	/// <param name="distance">距離</param>
	/// <returns>パラメータ</returns>
	public static FieldParamData GetNextParam( int distance )
	{
		// Starts one short of the end so that i + 1 on a match is always a valid index. Example
		// with start distances 0, 10 and 20 (indices 0 to 2): distance 15 matches index 1 and
		// returns index 2. Distance 25 also matches index 1, because the scan never tests the last
		// entry. It therefore returns index 2 as well, the last entry, which is the same one
		// GetCurrentParam gives at that distance.
		for( int i = PARAM_LIST.Length - 2; i >= 0; i-- )
		{
			// Uses the same inclusive test as GetCurrentParam. From the first start distance up to
			// just below the last one, the result here is exactly one index after
			// GetCurrentParam's result for the same distance. Below the first start and from the
			// last start onward, both methods return the same entry.
			if( PARAM_LIST[i].mStartDistance <= distance )
			{
				// The match at index i is the current field, so its successor is returned. Exactly
				// at a boundary, such as distance 10 in the example above, the next field is the
				// 20 entry, not the 10 entry.
				return PARAM_LIST[i + 1];
			}
		}
		// Reached when distance is below the first entry's start distance. The first entry is then
		// the next field ahead, so it is returned, matching GetCurrentParam's fallback for the
		// same input.
		return PARAM_LIST[0];
	}

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public FieldParamMaster()
	{

	}

}
