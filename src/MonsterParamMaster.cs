/*
 * Holds a fixed lookup table of monster parameter records, keyed by MonsterId.ID, and hands them
 * out through a single static accessor. The table is built once in a static field initializer, so
 * every entry exists before GetParam can first read it. GetParam asks the table whether the
 * requested id is present and returns the matching record, or falls back to the ZERO entry when it
 * is not. No method shown here adds, removes or replaces entries, so all callers read from the
 * same set of records.
 */
using System.Collections.Generic;

/// <summary>
/// Static-only container: every member shown is static, so callers use MonsterParamMaster.GetParam
/// directly and never need an instance.
/// </summary>
public class MonsterParamMaster {

    /// <summary>
    /// Built with a collection initializer, which calls Dictionary.Add once per entry, so a
    /// repeated key would throw while the type is being initialised and make the class unusable.
    /// Each entry passes its own key again as the first MonsterParamData argument, so a new row
    /// should use the same id in both places. The ZERO row must stay in the table, because GetParam
    /// falls back to it for any id that has no row. The readonly modifier only stops the field from
    /// being pointed at a different dictionary; it does not stop entries from being changed.
    /// </summary>
    private static readonly Dictionary<MonsterId.ID, MonsterParamData> PARAM_MAP = new Dictionary<MonsterId.ID, MonsterParamData>
    {
        {MonsterId.ID.ZERO,                 new MonsterParamData(
        	MonsterId.ID.ZERO, "-", "ー",
        	MonsterSizeId.ID.SIZE_16, 0, false,
        	1160160160, 1160160100, 1100100100, 1000000000, EffectId.ID.ZERO, 1700700700, 1000000000,
         	1000000000, 1000000000, 1000600000
        )},
        {MonsterId.ID.SLIME,                  new MonsterParamData(
        	MonsterId.ID.SLIME, "SLIME", "スライム",
        	MonsterSizeId.ID.SIZE_16, 3, false,
        	1180140140, 1160170070, 1110100100, 1260000000, EffectId.ID.PUNCH, 1020413310, 1215000000,
        	1001005009, 1005000019, 1018400000
        )},
        {MonsterId.ID.HEATSLIME,              new MonsterParamData(
        	MonsterId.ID.HEATSLIME, "HEAT SLIME", "ヒートスライム",
        	MonsterSizeId.ID.SIZE_16, 6, false,
        	1170160135, 1170165060, 1110100100, 1160000000, EffectId.ID.PUNCH, 1020313110, 1115000000,
        	1001002008, 1004000031, 1008000000
        )},
        {MonsterId.ID.GREENSLIME,             new MonsterParamData(
        	MonsterId.ID.GREENSLIME, "GREEN SLIME", "グリーンスライム",
        	MonsterSizeId.ID.SIZE_16, 9, false,
        	1190145145, 1160160060, 1110100100, 1360000000, EffectId.ID.PUNCH, 1022411210, 1315000000,
        	1001003010, 1069000041, 1010300000
        )},
        {MonsterId.ID.ALBINOSLIME,            new MonsterParamData(
        	MonsterId.ID.ALBINOSLIME, "ALBINO SLIME", "アルビノスライム",
        	MonsterSizeId.ID.SIZE_16, 12, false,
        	1160125125, 1180180080, 1120100060, 1460000000, EffectId.ID.PUNCH, 1015314414, 1415000000,
        	1001004011, 1000076035, 1040400000
        )},
        {MonsterId.ID.PUDDINGSLIME,           new MonsterParamData(
        	MonsterId.ID.PUDDINGSLIME, "PUDDING SLIME", "プリンスライム",
        	MonsterSizeId.ID.SIZE_16, 18, false,
        	1150140130, 1160160090, 1160100060, 1420000000, EffectId.ID.PUNCH, 1020616312, 1405000000,
        	1001007054, 1086009025, 1043500000
        )},
        {MonsterId.ID.SHELLSLIME,             new MonsterParamData(
        	MonsterId.ID.SHELLSLIME, "SHELL SLIME", "シェルスライム",
        	MonsterSizeId.ID.SIZE_16, 21, false,
        	1160170200, 1150140070, 1100100080, 1220000000, EffectId.ID.PUNCH, 1018218112, 1205000000,
        	1003025026, 1000074032, 1015100000
        )},
        {MonsterId.ID.ICESLIME,               new MonsterParamData(
        	MonsterId.ID.ICESLIME, "ICE SLIME", "アイスクリン",
        	MonsterSizeId.ID.SIZE_16, 24, false,
        	1150140110, 1190180090, 1120104060, 1240408000, EffectId.ID.PUNCH, 1010320514, 1210402000,
        	1054007036, 1044029013, 1013400000
        )},
        {MonsterId.ID.EARSLIME,               new MonsterParamData(
        	MonsterId.ID.EARSLIME, "EAR SLIME", "ミミスライム",
        	MonsterSizeId.ID.SIZE_16, 27, false,
        	1165165145, 1150160110, 1105100100, 1000000000, EffectId.ID.PUNCH, 1014522114, 1000000000,
        	1036006013, 1092072052, 1013500000
        )},
        {MonsterId.ID.BADSLIME,               new MonsterParamData(
        	MonsterId.ID.BADSLIME, "BAD SLIME", "スライムゲス",
        	MonsterSizeId.ID.SIZE_20, 3, false,
        	1220190180, 1160150040, 1080150060, 1560000000, EffectId.ID.PUNCH, 1022410310, 1515000000,
        	1034049012, 1084069000, 1012200000
        )},
        {MonsterId.ID.LIQUIDSLIME,            new MonsterParamData(
        	MonsterId.ID.LIQUIDSLIME, "LIQUID SLIME", "リキッドスライム",
        	MonsterSizeId.ID.SIZE_20, 6, false,
        	1160140120, 1200200070, 1100150080, 1220000000, EffectId.ID.PUNCH, 1008314414, 1230000000,
        	1019009009, 1033078000, 1009200000
        )},
        {MonsterId.ID.BUBBLESLIME,            new MonsterParamData(
        	MonsterId.ID.BUBBLESLIME, "BUBBLE SLIME", "バブルスライム",
        	MonsterSizeId.ID.SIZE_20, 9, true,
        	1170130110, 1180180140, 1100150080, 1280000000, EffectId.ID.PUNCH, 1012314414, 1220000000,
        	1044021009, 1051025030, 1009400000
        )},
        {MonsterId.ID.POISONSLIME,            new MonsterParamData(
        	MonsterId.ID.POISONSLIME, "POISON SLIME", "ポイズンスライム",
        	MonsterSizeId.ID.SIZE_20, 12, false,
        	1150180130, 1220160060, 1100150060, 1580220000, EffectId.ID.PUNCH, 1008112312, 1520205000,
        	1027027000, 1049078000, 1035200000
        )},
        {MonsterId.ID.MUDSLIME,               new MonsterParamData(
        	MonsterId.ID.MUDSLIME, "MUD SLIME", "ドロスライム",
        	MonsterSizeId.ID.SIZE_20, 15, false,
        	1195160180, 1140150055, 1100100100, 1340000000, EffectId.ID.PUNCH, 1015220410, 1310000000,
        	1003014037, 1034026059, 1021100000
        )},
        {MonsterId.ID.ANGELSLIME,             new MonsterParamData(
        	MonsterId.ID.ANGELSLIME, "ANGEL SLIME", "エンジェルスライム",
        	MonsterSizeId.ID.SIZE_20, 21, true,
        	1160130110, 1180180110, 1130135060, 1470000000, EffectId.ID.PUNCH, 1015314414, 1418000000,
        	1006011015, 1007017063, 1007500000
        )},
        {MonsterId.ID.TWINSLIME,              new MonsterParamData(
        	MonsterId.ID.TWINSLIME, "TWIN SLIME", "ツインスライム",
        	MonsterSizeId.ID.SIZE_20, 24, false,
        	1240160140, 1160140060, 1120120060, 1000000000, EffectId.ID.PUNCH, 1016116316, 1000000000,
        	1051016030, 1000029000, 1001500000
        )},
        {MonsterId.ID.SLIMEWORKER,            new MonsterParamData(
        	MonsterId.ID.SLIMEWORKER, "SLIME WORKER", "スライムワーカー",
        	MonsterSizeId.ID.SIZE_20, 27, false,
        	1200200200, 1120120080, 1100130060, 1320000000, EffectId.ID.PUNCH, 1018115215, 1305000000,
        	1032033037, 1088076051, 1061100000
        )},
        {MonsterId.ID.GOBLIN,                 new MonsterParamData(
        	MonsterId.ID.GOBLIN, "GOBLIN", "ゴブリン",
        	MonsterSizeId.ID.SIZE_20, 30, false,
        	1160165165, 1150150110, 1100100100, 1000000000, EffectId.ID.PUNCH, 1115215515, 1000000000,
        	1002006050, 1042076024, 1042400000
        )},
        {MonsterId.ID.GOBLINKNIGHT,           new MonsterParamData(
        	MonsterId.ID.GOBLINKNIGHT, "GOBLIN KNIGHT", "ゴブリンナイト",
        	MonsterSizeId.ID.SIZE_20, 33, false,
        	1170180180, 1150150100, 1100130060, 1000000000, EffectId.ID.SLASH, 1015125210, 1000000000,
        	1025002053, 1001001001, 1002000000
        )},
        {MonsterId.ID.GOBLINMAGE,             new MonsterParamData(
        	MonsterId.ID.GOBLINMAGE, "GOBLIN MAGE", "ゴブリンメイジ",
        	MonsterSizeId.ID.SIZE_20, 36, false,
        	1150120120, 1220190100, 1100130060, 1120220320, EffectId.ID.PUNCH, 1318418505, 1105205305,
        	1004005044, 1002002000, 1004200000
        )},
        {MonsterId.ID.GOBLINFIGHTER,          new MonsterParamData(
        	MonsterId.ID.GOBLINFIGHTER, "GOBLIN FIGHTER", "ゴブリンファイター",
        	MonsterSizeId.ID.SIZE_20, 39, false,
        	1200190170, 1140140080, 1100120040, 1000000000, EffectId.ID.PUNCH, 1020115215, 1000000000,
        	1035049017, 1050003000, 1001100000
        )},
        {MonsterId.ID.BERSERKER,              new MonsterParamData(
        	MonsterId.ID.BERSERKER, "BERSERKER", "バーサーカー",
        	MonsterSizeId.ID.SIZE_20, 42, false,
        	1160230160, 1120120130, 1080100040, 1000000000, EffectId.ID.PUNCH, 1005122518, 1000000000,
        	1002002025, 1039014000, 1016200000
        )},
        {MonsterId.ID.SLIMEKING,              new MonsterParamData(
        	MonsterId.ID.SLIMEKING, "SLIME KING", "スライムキング",
        	MonsterSizeId.ID.SIZE_32, 3, false,
        	1320260230, 1200220090, 1150600004, 1260000000, EffectId.ID.PUNCH, 1024212412, 1215000000,
        	1001045045, 1074063019, 1018400000
        )},
        {MonsterId.ID.VENOMSLIME,             new MonsterParamData(
        	MonsterId.ID.VENOMSLIME, "VENOM SLIME", "ベノムスライム",
        	MonsterSizeId.ID.SIZE_32, 6, false,
        	1300330220, 1330180080, 1110700003, 1500000000, EffectId.ID.PUNCH, 1010318114, 1525000000,
        	1027027047, 1038078000, 1035200000
        )},
        {MonsterId.ID.STICKSLIME,             new MonsterParamData(
        	MonsterId.ID.STICKSLIME, "STICK SLIME", "スティックスライム",
        	MonsterSizeId.ID.SIZE_32, 9, false,
        	1360240220, 1240210080, 1120600004, 1260000000, EffectId.ID.PUNCH, 1030310410, 1215000000,
        	1034015001, 1020067000, 1026300000
        )},
        {MonsterId.ID.GOBLINKING,             new MonsterParamData(
        	MonsterId.ID.GOBLINKING, "GOBLIN KING", "ゴブリンロード",
        	MonsterSizeId.ID.SIZE_32, 12, false,
        	1280320300, 1190190110, 1110600004, 1000000000, EffectId.ID.PUNCH, 1018120218, 1000000000,
        	1002003049, 1040034000, 1025000000
        )},
        {MonsterId.ID.BUG,                    new MonsterParamData(
        	MonsterId.ID.BUG, "BUG", "バグ",
        	MonsterSizeId.ID.SIZE_16, 30, false,
        	1140160140, 1160140120, 1120090100, 1320000000, EffectId.ID.PUNCH, 1010516114, 1305000000,
        	1002006013, 1085039014, 1000400000
        )},
        {MonsterId.ID.FEATHERBUG,             new MonsterParamData(
        	MonsterId.ID.FEATHERBUG, "FEATHER BUG", "フェザーバグ",
        	MonsterSizeId.ID.SIZE_16, 33, true,
        	1120150120, 1180140160, 1110090100, 1320000000, EffectId.ID.PUNCH, 1525304104, 1305000000,
        	1042036034, 1085016062, 1006400000
        )},
        {MonsterId.ID.TADPOLE,                new MonsterParamData(
        	MonsterId.ID.TADPOLE, "TADPOLE", "オタマ",
        	MonsterSizeId.ID.SIZE_16, 36, false,
        	1130130130, 1140130100, 1160050100, 1240320000, EffectId.ID.PUNCH, 1010410610, 1210305000,
        	1054030042, 1055071021, 1000500000
        )},
        {MonsterId.ID.HIPFROG,                new MonsterParamData(
        	MonsterId.ID.HIPFROG, "HIP FROG", "プリケツガエル",
        	MonsterSizeId.ID.SIZE_16, 39, false,
        	1140140160, 1140160120, 1140130060, 1260000000, EffectId.ID.PUNCH, 1212412608, 1215000000,
        	1034050049, 1052015000, 1065400000
        )},
        {MonsterId.ID.ACORN,                  new MonsterParamData(
        	MonsterId.ID.ACORN, "ACORN", "ドングリン",
        	MonsterSizeId.ID.SIZE_16, 42, false,
        	1170170170, 1130130090, 1120110100, 1360000000, EffectId.ID.PUNCH, 1014216608, 1315000000,
        	1030031037, 1069060041, 1021100000
        )},
        {MonsterId.ID.APPLEEYE,               new MonsterParamData(
        	MonsterId.ID.APPLEEYE, "APPLE EYE", "アップルアイ",
        	MonsterSizeId.ID.SIZE_16, 45, false,
        	1170170140, 1160150100, 1100110100, 1340000000, EffectId.ID.PUNCH, 1012112312, 1310000000,
        	1054046048, 1086029000, 1044200000
        )},
        {MonsterId.ID.MUSH,                  new MonsterParamData(
        	MonsterId.ID.MUSH, "MUSH", "キノッピ",
        	MonsterSizeId.ID.SIZE_16, 48, false,
        	1150130110, 1160160120, 1140100100, 1340420000, EffectId.ID.PUNCH, 1016610308, 1310405000,
        	1007011015, 1063037035, 1007500000
        )},
        {MonsterId.ID.SEEDBOY,                new MonsterParamData(
        	MonsterId.ID.SEEDBOY, "SEED BOY", "タネタン",
        	MonsterSizeId.ID.SIZE_16, 51, false,
        	1180160160, 1160140080, 1100100100, 1340000000, EffectId.ID.PUNCH, 1020210306, 1310000000,
        	1037010001, 1006060041, 1010300000
        )},
        {MonsterId.ID.RAT,                    new MonsterParamData(
        	MonsterId.ID.RAT, "RAT", "ラット",
        	MonsterSizeId.ID.SIZE_16, 54, false,
        	1160160120, 1140140140, 1100060100, 1000000000, EffectId.ID.PUNCH, 1014108508, 1000000000,
        	1002006036, 1042068039, 1039000000
        )},
        {MonsterId.ID.MINICAT,                new MonsterParamData(
        	MonsterId.ID.MINICAT, "MINI CAT", "チマネコ",
        	MonsterSizeId.ID.SIZE_16, 57, false,
        	1170160140, 1140140120, 1120100100, 1420000000, EffectId.ID.PUNCH, 1016508608, 1405000000,
        	1054007043, 1087074026, 1040500000
        )},
        {MonsterId.ID.WHITECAT,               new MonsterParamData(
        	MonsterId.ID.WHITECAT, "WHITE CAT", "しろにゃんこ",
        	MonsterSizeId.ID.SIZE_16, 60, false,
        	1160130120, 1180140150, 1100100060, 1440000000, EffectId.ID.PUNCH, 1016316512, 1410000000,
        	1006011023, 1087066026, 1022100000
        )},
        {MonsterId.ID.BLACKCAT,               new MonsterParamData(
        	MonsterId.ID.BLACKCAT, "BLACK CAT", "くろにゃんこ",
        	MonsterSizeId.ID.SIZE_16, 63, false,
        	1130160120, 1180140150, 1100100060, 1540000000, EffectId.ID.PUNCH, 1116316512, 1510000000,
        	1006012024, 1087038026, 1023200000
        )},
        {MonsterId.ID.RABBY,                  new MonsterParamData(
	        MonsterId.ID.RABBY, "RABBY", "ラヴィ",
    	    MonsterSizeId.ID.SIZE_16, 66, false,
        	1160150145, 1150160125, 1100100100, 1420000000, EffectId.ID.PUNCH, 1018418510, 1405000000,
        	1054036051, 1045072052, 1007500000
        )},
        {MonsterId.ID.FIRERABBIT,             new MonsterParamData(
        	MonsterId.ID.FIRERABBIT, "FIRE RABBIT", "ファイアラビット",
        	MonsterSizeId.ID.SIZE_16, 69, false,
        	1140170140, 1180145120, 1100135100, 1180000000, EffectId.ID.PUNCH, 1316112506, 1120000000,
        	1008020044, 1043000012, 1008200000
        )},
        {MonsterId.ID.DOGGY,                  new MonsterParamData(
        	MonsterId.ID.DOGGY, "DOGGY", "ポチ",
        	MonsterSizeId.ID.SIZE_16, 72, false,
        	1170170150, 1150150110, 1100100100, 1000000000, EffectId.ID.PUNCH, 1016114510, 1000000000,
        	1031046051, 1008044009, 1042000000
        )},
        {MonsterId.ID.MINIBEAR,               new MonsterParamData(
        	MonsterId.ID.MINIBEAR, "MINI BEAR", "ミニベア",
        	MonsterSizeId.ID.SIZE_16, 75, false,
        	1160180160, 1150140100, 1100090100, 1000000000, EffectId.ID.PUNCH, 1014112210, 1000000000,
        	1002014030, 1073071002, 1002500000
        )},
        {MonsterId.ID.KNUCKLEBEAR,            new MonsterParamData(
        	MonsterId.ID.KNUCKLEBEAR, "KNUCKLE BEAR", "ナックルベア",
        	MonsterSizeId.ID.SIZE_16, 78, false,
        	1170200160, 1130120120, 1100100100, 1000000000, EffectId.ID.PUNCH, 1010120510, 1000000000,
        	1039025037, 1050034000, 1034100000
        )},
        {MonsterId.ID.CHICK,                  new MonsterParamData(
        	MonsterId.ID.CHICK, "CHICK", "ピーチク",
        	MonsterSizeId.ID.SIZE_16, 81, false,
        	1140150130, 1150150130, 1120070100, 1000000000, EffectId.ID.PUNCH, 1410510610, 1000000000,
        	1036051015, 1055064058, 1063300000
        )},
        {MonsterId.ID.EYEBALL,                new MonsterParamData(
	        MonsterId.ID.EYEBALL, "EYE BALL", "アイボール",
    	    MonsterSizeId.ID.SIZE_16, 84, true,
        	1150140140, 1180180130, 1100130080, 1520000000, EffectId.ID.PUNCH, 1318416508, 1505000000,
        	1004018044, 1080048050, 1053300000
        )},
        {MonsterId.ID.MINIDEVIL,              new MonsterParamData(
        	MonsterId.ID.MINIDEVIL, "MINI DEVIL", "チビデビル",
        	MonsterSizeId.ID.SIZE_16, 87, false,
        	1150160140, 1170160110, 1110120100, 1540000000, EffectId.ID.SLASH, 1114312412, 1510000000,
        	1012004016, 1011023039, 1012200000
        )},
        {MonsterId.ID.MISTWING,               new MonsterParamData(
        	MonsterId.ID.MISTWING, "MIST WING", "ミストウィング",
        	MonsterSizeId.ID.SIZE_16, 90, true,
        	1150130130, 1190190140, 1100150040, 1540000000, EffectId.ID.PUNCH, 1520312410, 1510000000,
        	1006004019, 1000005020, 1000400000
        )},
        {MonsterId.ID.HEATWING,               new MonsterParamData(
        	MonsterId.ID.HEATWING, "HEAT WING", "ヒートウィング",
        	MonsterSizeId.ID.SIZE_16, 93, true,
        	1150130130, 1200170130, 1100150060, 1180000000, EffectId.ID.PUNCH, 1318516408, 1120000000,
        	1008004006, 1043046060, 1008200000
        )},
        {MonsterId.ID.BAT,                    new MonsterParamData(
        	MonsterId.ID.BAT, "BAT", "バット",
        	MonsterSizeId.ID.SIZE_16, 96, true,
        	1140165135, 1170160120, 1100110100, 1540000000, EffectId.ID.PUNCH, 1314112510, 1510000000,
        	1012024028, 1071052017, 1016200000
        )},
        {MonsterId.ID.SNOWGIRL,      new MonsterParamData(
	        MonsterId.ID.SNOWGIRL, "SNOW GIRL", "ゆきおんな",
    	    MonsterSizeId.ID.SIZE_16, 99, false,
	        1150150150, 1200180100, 1100160060, 1260000000, EffectId.ID.PUNCH, 1318416608, 1215000000,
        	1004041044, 1089046013, 1015100000
    	)},
        {MonsterId.ID.MASK,                   new MonsterParamData(
        	MonsterId.ID.MASK, "MASK", "マスク",
        	MonsterSizeId.ID.SIZE_16, 102, true,
        	1140160180, 1180170120, 1100170060, 1540000000, EffectId.ID.PUNCH, 1218314412, 1510000000,
        	1003005026, 1054035040, 1000300000
        )},
        {MonsterId.ID.SKELETON,         new MonsterParamData(
	        MonsterId.ID.SKELETON, "SKELETON", "スケルトン",
    	    MonsterSizeId.ID.SIZE_16, 105, false,
        	1160170150, 1150150100, 1100100100, 1540000000, EffectId.ID.PUNCH, 1020116208, 1510000000,
        	1002001033, 1008000007, 1017100000
        )},
        {MonsterId.ID.DARTSFISH,        new MonsterParamData(
	        MonsterId.ID.DARTSFISH, "DARTS FISH", "ダーツフィッシュ",
    	    MonsterSizeId.ID.SIZE_16, 108, true,
        	1150200140, 1160140120, 1100130100, 1240000000, EffectId.ID.STING, 1122518304, 1210000000,
        	1002029047, 1030038022, 1006400000
        )},
        {MonsterId.ID.HERMITCRAB,       new MonsterParamData(
	        MonsterId.ID.HERMITCRAB, "HERMIT CRAB", "ヤドキャリー",
    	    MonsterSizeId.ID.SIZE_16, 111, false,
        	1170180200, 1150130100, 1100150060, 1240000000, EffectId.ID.SLASH, 1008222114, 1210000000,
        	1003038026, 1000055045, 1003100000
        )},
        {MonsterId.ID.BALLOONBUG,             new MonsterParamData(
	        MonsterId.ID.BALLOONBUG, "BALLOON BUG", "バルーンバグ",
    	    MonsterSizeId.ID.SIZE_20, 45, true,
        	1160150140, 1170160130, 1110130100, 1320000000, EffectId.ID.PUNCH, 1014414512, 1305000000,
        	1001034043, 1090036009, 1014300000
        )},
        {MonsterId.ID.BUGKNIGHT,              new MonsterParamData(
	        MonsterId.ID.BUGKNIGHT, "BUG KNIGHT", "バグナイト",
    	    MonsterSizeId.ID.SIZE_20, 48, false,
        	1180180180, 1140140100, 1100130080, 1320000000, EffectId.ID.SLASH, 1012116216, 1305000000,
        	1002003014, 1001001001, 1041000000
        )},
        {MonsterId.ID.SKULLBUG,             new MonsterParamData(
	        MonsterId.ID.SKULLBUG, "SKULL BUG", "スカルバグ",
    	    MonsterSizeId.ID.SIZE_20, 51, false,
        	1160160190, 1160140100, 1100130080, 1320520000, EffectId.ID.PUNCH, 1010220310, 1305505000,
        	1003038053, 1008000007, 1042100000
        )},
        {MonsterId.ID.KILLERBEE,              new MonsterParamData(
	        MonsterId.ID.KILLERBEE, "KILLER BEE", "キラービー",
    	    MonsterSizeId.ID.SIZE_20, 54, true,
        	1160190140, 1140140140, 1110130080, 1420000000, EffectId.ID.STING, 1122516604, 1405000000,
        	1002029027, 1030068023, 1035000000
        )},
        {MonsterId.ID.HERCULES,               new MonsterParamData(
        	MonsterId.ID.HERCULES, "HERCULES", "ヘラクレス",
        	MonsterSizeId.ID.SIZE_20, 57, false,
        	1170170180, 1140140110, 1110140060, 1340000000, EffectId.ID.PUNCH, 1012216114, 1310000000,
        	1003001031, 1012039071, 1043100000
        )},
        {MonsterId.ID.NEEDLEBUG,              new MonsterParamData(
        	MonsterId.ID.NEEDLEBUG, "NEEDLE BUG", "ニードルバグ",
        	MonsterSizeId.ID.SIZE_20, 60, false,
        	1175185170, 1140140100, 1100120060, 1320000000, EffectId.ID.STING, 1016118212, 1305000000,
        	1002029025, 1075000022, 1002100000
        )},
        {MonsterId.ID.WATERBUG,             new MonsterParamData(
	        MonsterId.ID.WATERBUG, "WATER BUG", "ウォーターバグ",
    	    MonsterSizeId.ID.SIZE_20, 63, false,
        	1170150150, 1170170100, 1100140060, 1260000000, EffectId.ID.PUNCH, 1016312412, 1215000000,
        	1001005009, 1005005061, 1028400000
        )},
        {MonsterId.ID.MAYFLY,                 new MonsterParamData(
        	MonsterId.ID.MAYFLY, "MAYFLY", "カゲロウ",
        	MonsterSizeId.ID.SIZE_20, 66, true,
        	1150150120, 1160160160, 1110130060, 1320420000, EffectId.ID.PUNCH, 1522310410, 1305405000,
        	1006013016, 1052032005, 1014500000
        )},
        {MonsterId.ID.SABERBUG,             new MonsterParamData(
	        MonsterId.ID.SABERBUG, "SABER BUG", "サーベルバグ",
    	    MonsterSizeId.ID.SIZE_20, 69, false,
	        1180200170, 1140140120, 1100160060, 1320000000, EffectId.ID.SLASH, 1010120508, 1305000000,
        	1025039049, 1029049000, 1002000000
    	)},
        {MonsterId.ID.ARMORBUG,             new MonsterParamData(
	        MonsterId.ID.ARMORBUG, "ARMOR BUG", "アーマーバグ",
    	    MonsterSizeId.ID.SIZE_20, 72, false,
	        1190170210, 1140150090, 1100160060, 1320000000, EffectId.ID.PUNCH, 1010222106, 1305000000,
        	1026003038, 1095054057, 1003100000
    	)},
        {MonsterId.ID.FIRELIZARD,             new MonsterParamData(
	        MonsterId.ID.FIRELIZARD, "FIRE LIZARD", "ファイアリザード",
    	    MonsterSizeId.ID.SIZE_20, 75, false,
	        1165165160, 1170140110, 1100150060, 1180000000, EffectId.ID.PUNCH, 1010312110, 1120000000,
        	1008008004, 1043004012, 1047000000
    	)},
        {MonsterId.ID.SCORPION,             new MonsterParamData(
	        MonsterId.ID.SCORPION, "SCORPION", "スコーピオン",
    	    MonsterSizeId.ID.SIZE_20, 78, false,
	        1165195180, 1140140100, 1110150080, 1320120000, EffectId.ID.STING, 1006118216, 1305105000,
        	1002052027, 1030065000, 1035000000
    	)},
        {MonsterId.ID.MANTIS,               new MonsterParamData(
	        MonsterId.ID.MANTIS, "MANTIS", "マンティス",
    	    MonsterSizeId.ID.SIZE_20, 81, false,
	        1160200150, 1140150130, 1100140080, 1320000000, EffectId.ID.SLASH, 1008120510, 1305000000,
        	1025047039, 1029049000, 1002300000
    	)},
        {MonsterId.ID.SPIDER,               new MonsterParamData(
	        MonsterId.ID.SPIDER, "SPIDER", "スパイダー",
    	    MonsterSizeId.ID.SIZE_20, 84, false,
	        1170170160, 1160180110, 1100160100, 1320000000, EffectId.ID.PUNCH, 1012418110, 1305000000,
        	1007043018, 1085008020, 1000400000
    	)},
        {MonsterId.ID.PINKSPIDER,             new MonsterParamData(
	        MonsterId.ID.PINKSPIDER, "PINK SPIDER", "ピンクスパイダー",
    	    MonsterSizeId.ID.SIZE_20, 87, false,
	        1160160140, 1170170110, 1130160040, 1320420000, EffectId.ID.PUNCH, 1614412310, 1305405000,
        	1007015031, 1086037020, 1043500000
    	)},
        {MonsterId.ID.EARTHSPIDER,            new MonsterParamData(
	        MonsterId.ID.EARTHSPIDER, "EARTH SPIDER", "ツチグモ",
    	    MonsterSizeId.ID.SIZE_20, 90, false,
	        1170170170, 1170170090, 1100160060, 1340000000, EffectId.ID.PUNCH, 1012212412, 1310000000,
        	1003010022, 1034026071, 1021100000
    	)},
        {MonsterId.ID.BIGSLUG,            new MonsterParamData(
	        MonsterId.ID.BIGSLUG, "BIG SLUG", "おおなめくじ",
    	    MonsterSizeId.ID.SIZE_20, 93, false,
	        1190160160, 1160160080, 1100130100, 1320220000, EffectId.ID.PUNCH, 1016414306, 1305205000,
        	1001045041, 1084011069, 1059200000
    	)},
        {MonsterId.ID.GIANTWORM,          new MonsterParamData(
	        MonsterId.ID.GIANTWORM, "GIANT WORM", "ジャイアントワーム",
    	    MonsterSizeId.ID.SIZE_20, 96, false,
	        1195165160, 1150160100, 1110150060, 1320000000, EffectId.ID.PUNCH, 1018114406, 1305000000,
        	1001046019, 1092043000, 1001500000
    	)},
        {MonsterId.ID.DIRTY,          new MonsterParamData(
	        MonsterId.ID.DIRTY, "DIRTY", "ゲレゲレ",
    	    MonsterSizeId.ID.SIZE_20, 99, false,
	        1190170150, 1170150090, 1100150080, 1320220520, EffectId.ID.PUNCH, 1016112312, 1305205505,
        	1034047027, 1084069030, 1012200000
    	)},
        {MonsterId.ID.BUTTERFLY,      new MonsterParamData(
	        MonsterId.ID.BUTTERFLY, "BUTTERFLY", "アゲハ",
    	    MonsterSizeId.ID.SIZE_20, 102, true,
	        1140140130, 1180170140, 1120160060, 1460320000, EffectId.ID.PUNCH, 1314412512, 1415305000,
        	1004005011, 1068032015, 1011500000
    	)},
        {MonsterId.ID.BLACKFLY,      new MonsterParamData(
	        MonsterId.ID.BLACKFLY, "BLACK FLY", "クロアゲハ",
    	    MonsterSizeId.ID.SIZE_20, 105, true,
	        1140140130, 1170180140, 1120160060, 1560320000, EffectId.ID.PUNCH, 1414312512, 1515305000,
        	1004005012, 1061047016, 1012200000
    	)},
        {MonsterId.ID.FLY,            new MonsterParamData(
	        MonsterId.ID.FLY, "FLY", "ベルズィー",
    	    MonsterSizeId.ID.SIZE_20, 108, true,
	        1160170150, 1160120140, 1110130060, 1320520000, EffectId.ID.PUNCH, 1516110310, 1305505000,
        	1006036027, 1042077006, 1038200000
    	)},
        {MonsterId.ID.KINGTADPOLE,    new MonsterParamData(
	        MonsterId.ID.KINGTADPOLE, "KING TADPOLE", "オトノタマン",
    	    MonsterSizeId.ID.SIZE_20, 111, false,
	        1170170160, 1180180100, 1100190040, 1240320000, EffectId.ID.PUNCH, 1312412110, 1210305000,
        	1018018016, 1063063046, 1049300000
    	)},
        {MonsterId.ID.BLUEGILL,       new MonsterParamData(
	        MonsterId.ID.BLUEGILL, "BLUE GILL", "ギョッピ",
    	    MonsterSizeId.ID.SIZE_20, 114, false,
	        1170160150, 1170160100, 1100140100, 1260000000, EffectId.ID.PUNCH, 1010312408, 1215000000,
        	1009009004, 1009030061, 1056400000
    	)},
        {MonsterId.ID.SEASNAKE,       new MonsterParamData(
	        MonsterId.ID.SEASNAKE, "SEA SNAKE", "シースネーク",
    	    MonsterSizeId.ID.SIZE_20, 117, false,
	        1180180160, 1160140110, 1100150080, 1240000000, EffectId.ID.PUNCH, 1012116308, 1210000000,
        	1002009028, 1020025068, 1009000000
    	)},
        {MonsterId.ID.EARTHSNAKE,       new MonsterParamData(
	        MonsterId.ID.EARTHSNAKE, "EARTH SNAKE", "ツチノコ",
    	    MonsterSizeId.ID.SIZE_20, 120, false,
	        1185170175, 1150140120, 1120190040, 1360000000, EffectId.ID.PUNCH, 1010216614, 1315000000,
        	1003007031, 1021000068, 1021100000
    	)},
        {MonsterId.ID.CHIMERA,        new MonsterParamData(
	        MonsterId.ID.CHIMERA, "CHIMERA", "キメラ",
    	    MonsterSizeId.ID.SIZE_20, 123, true,
	        1170170165, 1165140120, 1100160100, 1140320000, EffectId.ID.PUNCH, 1112212312, 1110305000,
        	1008052016, 1043004060, 1016300000
    	)},
        {MonsterId.ID.DRAKE,          new MonsterParamData(
	        MonsterId.ID.DRAKE, "DRAKE", "ドレイク",
    	    MonsterSizeId.ID.SIZE_20, 126, false,
	        1180170165, 1165170100, 1100170060, 1320220000, EffectId.ID.PUNCH, 1016412110, 1305205000,
        	1041005045, 1086015056, 1062300000
    	)},
        {MonsterId.ID.EARTHDRAKE,       new MonsterParamData(
	        MonsterId.ID.EARTHDRAKE, "EARTH DRAKE", "アースドレイク",
    	    MonsterSizeId.ID.SIZE_20, 129, false,
	        1175165170, 1170170100, 1100170060, 1340000000, EffectId.ID.PUNCH, 1012214412, 1310000000,
        	1003010017, 1098043059, 1021200000
    	)},
        {MonsterId.ID.ICEDRAKE,       new MonsterParamData(
	        MonsterId.ID.ICEDRAKE, "ICE DRAKE", "アイスドレイク",
    	    MonsterSizeId.ID.SIZE_20, 132, false,
	        1175175160, 1180160100, 1100170060, 1240000000, EffectId.ID.PUNCH, 1012314212, 1210000000,
        	1040009044, 1044010021, 1058100000
    	)},
        {MonsterId.ID.TWIGGY,         new MonsterParamData(
	        MonsterId.ID.TWIGGY, "TWIGGY", "コエダちゃん",
    	    MonsterSizeId.ID.SIZE_20, 135, false,
	        1180150140, 1160150100, 1100110100, 1360000000, EffectId.ID.PUNCH, 1018308408, 1315000000,
        	1010010030, 1101075014, 1062300000
    	)},
        {MonsterId.ID.BITEGRASS,      new MonsterParamData(
	        MonsterId.ID.BITEGRASS, "BITE GRASS", "ガブリソウ",
    	    MonsterSizeId.ID.SIZE_20, 138, false,
	        1160190130, 1160120120, 1100110100, 1360000000, EffectId.ID.PUNCH, 1008116510, 1315000000,
        	1002002025, 1042016062, 1034000000
    	)},
        {MonsterId.ID.GRASSY,         new MonsterParamData(
	        MonsterId.ID.GRASSY, "GRASSY", "グラッシー",
    	    MonsterSizeId.ID.SIZE_20, 141, false,
	        1185155150, 1160140090, 1100110100, 1360000000, EffectId.ID.PUNCH, 1020308408, 1315000000,
        	1001010051, 1006006014, 1010300000
    	)},
        {MonsterId.ID.MYSTERYFRUIT,   new MonsterParamData(
	        MonsterId.ID.MYSTERYFRUIT, "MYSTERY FRUIT", "ナゾノカジツ",
    	    MonsterSizeId.ID.SIZE_20, 144, false,
	        1180165155, 1170150090, 1100150060, 1360520000, EffectId.ID.PUNCH, 1014312110, 1315505000,
        	1001048027, 1049067067, 1061200000
    	)},
        {MonsterId.ID.BITEFLOWER,     new MonsterParamData(
	        MonsterId.ID.BITEFLOWER, "BITE FLOWER", "パクパクフラワー",
    	    MonsterSizeId.ID.SIZE_20, 147, false,
	        1175195150, 1160130100, 1100150100, 1360120000, EffectId.ID.PUNCH, 1012114310, 1315105000,
        	1046052039, 1057041043, 1010000000
    	)},
        {MonsterId.ID.PUMPKINHEAD,    new MonsterParamData(
	        MonsterId.ID.PUMPKINHEAD, "PUMPKIN HEAD", "パンプキンヘッド",
    	    MonsterSizeId.ID.SIZE_20, 150, false,
	        1180170165, 1150160095, 1110150100, 1340000000, EffectId.ID.PUNCH, 1010112212, 1310000000,
        	1032032042, 1098067050, 1060500000
    	)},
        {MonsterId.ID.JACK,           new MonsterParamData(
	        MonsterId.ID.JACK, "JACK", "ジャコランタン",
    	    MonsterSizeId.ID.SIZE_20, 153, true,
	        1150140150, 1180160110, 1120150060, 1140320520, EffectId.ID.PUNCH, 1312410508, 1110305505,
        	1008010012, 1004033062, 1047200000
    	)},
        {MonsterId.ID.FLUFFY,         new MonsterParamData(
	        MonsterId.ID.FLUFFY, "FLUFFY", "ワタゲ",
    	    MonsterSizeId.ID.SIZE_20, 156, true,
	        1140140140, 1180180130, 1100130100, 1340000000, EffectId.ID.PUNCH, 1312412512, 1310000000,
        	1010037016, 1087016024, 1014300000
    	)},
        {MonsterId.ID.WEEDY,          new MonsterParamData(
	        MonsterId.ID.WEEDY, "WEEDY", "クサーボ",
    	    MonsterSizeId.ID.SIZE_20, 159, false,
	        1190160140, 1170160100, 1100150100, 1360000000, EffectId.ID.PUNCH, 1322306406, 1315000000,
        	1010010001, 1069053056, 1010300000
    	)},
        {MonsterId.ID.MANDRAGORA,     new MonsterParamData(
	        MonsterId.ID.MANDRAGORA, "MANDRAGORA", "マンドラゴラ",
    	    MonsterSizeId.ID.SIZE_20, 162, false,
	        1160190140, 1190140120, 1100160060, 1340000000, EffectId.ID.SHOCKWAVE, 1112312508, 1310000000,
        	1046046029, 1053014000, 1037000000
    	)},
        {MonsterId.ID.CACTUS,         new MonsterParamData(
	        MonsterId.ID.CACTUS, "CACTUS", "サボティ",
    	    MonsterSizeId.ID.SIZE_20, 165, false,
	        1180190150, 1150160100, 1100150100, 1340000000, EffectId.ID.STING, 1016112408, 1310000000,
        	1002010029, 1030036043, 1029300000
    	)},
        {MonsterId.ID.POISONMUSH,     new MonsterParamData(
	        MonsterId.ID.POISONMUSH, "POISON MUSH", "ポイズンマッシュ",
    	    MonsterSizeId.ID.SIZE_20, 168, false,
	        1160170150, 1180150100, 1100150080, 1340540000, EffectId.ID.PUNCH, 1010314110, 1310510000,
        	1004047027, 1049078069, 1054200000
    	)},
        {MonsterId.ID.CARROTKNIGHT,   new MonsterParamData(
	        MonsterId.ID.CARROTKNIGHT, "CARROT KNIGHT", "キャロットナイト",
    	    MonsterSizeId.ID.SIZE_20, 171, false,
	        1180175165, 1150140110, 1100140080, 1340000000, EffectId.ID.SLASH, 1016114510, 1310000000,
        	1002029022, 1045031008, 1002000000
    	)},
        {MonsterId.ID.RADISHKNIGHT,   new MonsterParamData(
	        MonsterId.ID.RADISHKNIGHT, "RADISH KNIGHT", "ダイコンナイト",
    	    MonsterSizeId.ID.SIZE_20, 174, false,
	        1190180165, 1150140095, 1100140080, 1340000000, EffectId.ID.SLASH, 1018114208, 1310000000,
        	1002049022, 1001001050, 1003100000
    	)},
        {MonsterId.ID.TURNIP,         new MonsterParamData(
	        MonsterId.ID.TURNIP, "TURNIP", "タニップ",
    	    MonsterSizeId.ID.SIZE_20, 177, false,
	        1170165155, 1160170100, 1100140100, 1340000000, EffectId.ID.PUNCH, 1016416106, 1310000000,
        	1001005030, 1095073041, 1063500000
    	)},
        {MonsterId.ID.VASES,          new MonsterParamData(
	        MonsterId.ID.VASES, "VASES", "イチリン",
    	    MonsterSizeId.ID.SIZE_20, 180, false,
	        1165145150, 1170170100, 1120150100, 1340420000, EffectId.ID.PUNCH, 1312412512, 1310405000,
        	1007037051, 1010042004, 1010500000
    	)},
        {MonsterId.ID.BAMBOOSHOOT,    new MonsterParamData(
	        MonsterId.ID.BAMBOOSHOOT, "BAMBOOSHOOT", "ケノコッタ",
    	    MonsterSizeId.ID.SIZE_20, 183, false,
	        1170175170, 1150165100, 1100150060, 1340000000, EffectId.ID.PUNCH, 1014112210, 1310000000,
        	1029030025, 1066006059, 1060000000
    	)},
        {MonsterId.ID.EVILPLATE,      new MonsterParamData(
	        MonsterId.ID.EVILPLATE, "EVIL PLATE", "イビルプレート",
    	    MonsterSizeId.ID.SIZE_20, 186, true,
	        1175140155, 1185165110, 1100170060, 1340540000, EffectId.ID.PUNCH, 1012316408, 1310510000,
        	1010012004, 1018011006, 1066200000
    	)},
        {MonsterId.ID.STUMPY,         new MonsterParamData(
	        MonsterId.ID.STUMPY, "STUMPY", "ストンピィ",
    	    MonsterSizeId.ID.SIZE_20, 189, false,
	        1185190180, 1165140080, 1100160080, 1340000000, EffectId.ID.SHOCKWAVE, 1014116212, 1310000000,
        	1002047017, 1099039036, 1029300000
    	)},
        {MonsterId.ID.ROCK,           new MonsterParamData(
	        MonsterId.ID.ROCK, "ROCK", "ゴロリ",
    	    MonsterSizeId.ID.SIZE_20, 192, false,
	        1200210210, 1140140060, 1100170050, 1320000000, EffectId.ID.SHOCKWAVE, 1010116216, 1305000000,
        	1017017003, 1058054003, 1042100000
    	)},
        {MonsterId.ID.SQUIRREL,       new MonsterParamData(
	        MonsterId.ID.SQUIRREL, "SQUIRREL", "リッサン",
    	    MonsterSizeId.ID.SIZE_20, 195, false,
	        1160160160, 1170170120, 1110150100, 1000000000, EffectId.ID.PUNCH, 1514310410, 1000000000,
        	1050016016, 1073041067, 1059500000
    	)},
        {MonsterId.ID.BEAVER,         new MonsterParamData(
	        MonsterId.ID.BEAVER, "BEAVER", "クソデッパ",
    	    MonsterSizeId.ID.SIZE_20, 198, false,
	        1180180160, 1160140110, 1100130080, 1000000000, EffectId.ID.PUNCH, 1014114510, 1000000000,
        	1002029042, 1028062067, 1034500000
    	)},
        {MonsterId.ID.TABBYCAT,       new MonsterParamData(
	        MonsterId.ID.TABBYCAT, "TABBY CAT", "ドラニャンコ",
    	    MonsterSizeId.ID.SIZE_20, 201, false,
	        1190180170, 1150150100, 1100140060, 1000000000, EffectId.ID.PUNCH, 1016114212, 1000000000,
        	1002048052, 1087066026, 1002000000
    	)},
        {MonsterId.ID.FLYINGCAT,          new MonsterParamData(
	        MonsterId.ID.FLYINGCAT, "FLYING CAT", "キャットフライ",
    	    MonsterSizeId.ID.SIZE_20, 204, true,
	        1160170160, 1160170140, 1100160080, 1000000000, EffectId.ID.PUNCH, 1516112412, 1000000000,
        	1006013050, 1067066005, 1038300000
    	)},
        {MonsterId.ID.MOMONGA,        new MonsterParamData(
	        MonsterId.ID.MOMONGA, "MOMONGA", "モンガガ",
    	    MonsterSizeId.ID.SIZE_20, 207, true,
	        1160160150, 1160170140, 1120160060, 1000000000, EffectId.ID.PUNCH, 1516414608, 1000000000,
        	1015050050, 1079064029, 1059400000
    	)},
        {MonsterId.ID.LONGBEAR,       new MonsterParamData(
	        MonsterId.ID.LONGBEAR, "LONG BEAR", "ロングベア",
    	    MonsterSizeId.ID.SIZE_20, 210, false,
	        1200170160, 1150150100, 1100130100, 1000000000, EffectId.ID.PUNCH, 1020114208, 1000000000,
        	1001048016, 1072056029, 1001500000
    	)},
        {MonsterId.ID.PRIMITIVEBEAR,  new MonsterParamData(
	        MonsterId.ID.PRIMITIVEBEAR, "PRIMITIVE BEAR", "アウストラロピテクマ",
    	    MonsterSizeId.ID.SIZE_20, 213, false,
	        1170180160, 1160160110, 1100140100, 1000000000, EffectId.ID.SLASH, 1014114314, 1000000000,
        	1002018051, 1011062036, 1042000000
    	)},
        {MonsterId.ID.SLEEPYBEAR,     new MonsterParamData(
	        MonsterId.ID.SLEEPYBEAR, "SLEEPY BEAR", "スリーピィベア",
    	    MonsterSizeId.ID.SIZE_20, 216, false,
	        1180170170, 1150180100, 1100160100, 1520000000, EffectId.ID.PUNCH, 1016416212, 1505000000,
        	1012005019, 1051061044, 1031200000
    	)},
        {MonsterId.ID.POWERRABBIT,    new MonsterParamData(
	        MonsterId.ID.POWERRABBIT, "POWER RABBIT", "パワーラビット",
    	    MonsterSizeId.ID.SIZE_20, 219, false,
	        1190190180, 1150160120, 1100190060, 1000000000, EffectId.ID.PUNCH, 1012118514, 1000000000,
        	1002017050, 1003072052, 1050000000
    	)},
        {MonsterId.ID.BALLRABBIT,     new MonsterParamData(
	        MonsterId.ID.BALLRABBIT, "BALL RABBIT", "ゴムマリウサギ",
    	    MonsterSizeId.ID.SIZE_20, 222, false,
	        1200160140, 1140180140, 1110180060, 1420000000, EffectId.ID.SHOCKWAVE, 1018514410, 1405000000,
        	1017050015, 1095072009, 1043500000
    	)},
        {MonsterId.ID.STONERABBIT,    new MonsterParamData(
	        MonsterId.ID.STONERABBIT, "STONE RABBIT", "イシウサギ",
    	    MonsterSizeId.ID.SIZE_20, 225, false,
	        1180190200, 1140140080, 1100150060, 1340000000, EffectId.ID.SHOCKWAVE, 1012218114, 1310000000,
        	1017003040, 1058044034, 1046100000
    	)},
        {MonsterId.ID.BEAST,          new MonsterParamData(
	        MonsterId.ID.BEAST, "BEAST", "ケダモン",
    	    MonsterSizeId.ID.SIZE_20, 228, false,
	        1180170170, 1150150100, 1100120100, 1000000000, EffectId.ID.PUNCH, 1016114210, 1000000000,
        	1002017014, 1073044026, 1060300000
    	)},
        {MonsterId.ID.BEASTMAM,       new MonsterParamData(
	        MonsterId.ID.BEASTMAM, "BEAST MAM", "ミミケダモン",
    	    MonsterSizeId.ID.SIZE_20, 231, false,
	        1170170170, 1170170100, 1110170060, 1420000000, EffectId.ID.PUNCH, 1014212412, 1405000000,
        	1005015001, 1093073006, 1048500000
    	)},
        {MonsterId.ID.SWORDBEAST,     new MonsterParamData(
	        MonsterId.ID.SWORDBEAST, "SWORD BEAST", "ブシケダモン",
    	    MonsterSizeId.ID.SIZE_20, 234, false,
	        1180190170, 1160170100, 1100170060, 1000000000, EffectId.ID.SLASH, 1012116414, 1000000000,
        	1002029030, 1103049000, 1040300000
    	)},
        {MonsterId.ID.CHICKEN,        new MonsterParamData(
        	MonsterId.ID.CHICKEN, "CHICKEN", "コケコッカー",
	        MonsterSizeId.ID.SIZE_20, 237, true,
        	1170170150, 1170160130, 1100170060, 1440000000, EffectId.ID.PUNCH, 1012514108, 1410000000,
        	1013042036, 1078009005, 1048500000
        )},
        {MonsterId.ID.CHICKENKNIGHT,  new MonsterParamData(
	        MonsterId.ID.CHICKENKNIGHT, "CHICKEN KNIGHT", "チキンナイト",
    	    MonsterSizeId.ID.SIZE_20, 240, false,
	        1180190170, 1150150110, 1100160080, 1420000000, EffectId.ID.SLASH, 1012116214, 1405000000,
        	1002003025, 1035027058, 1063000000
    	)},
        {MonsterId.ID.SUMODUCK,      new MonsterParamData(
	        MonsterId.ID.SUMODUCK, "SUMO DUCK", "ツッパリダック",
    	    MonsterSizeId.ID.SIZE_20, 243, false,
	        1200200170, 1140140080, 1100130060, 1000000000, EffectId.ID.PUNCH, 1016116208, 1000000000,
        	1017002049, 1070051058, 1050300000
    	)},
        {MonsterId.ID.ROADRUNNER,     new MonsterParamData(
	        MonsterId.ID.ROADRUNNER, "ROAD RUNNER", "ロードランナー",
    	    MonsterSizeId.ID.SIZE_20, 246, false,
	        1160160160, 1180170160, 1100200100, 1320000000, EffectId.ID.PUNCH, 1010520408, 1305000000,
        	1013013006, 1018014028, 1039400000
    	)},
        {MonsterId.ID.PANICBIRD,      new MonsterParamData(
	        MonsterId.ID.PANICBIRD, "PANIC BIRD", "パニックバード",
    	    MonsterSizeId.ID.SIZE_20, 249, false,
	        1150170150, 1190160150, 1100190060, 1140000000, EffectId.ID.PUNCH, 1518314110, 1110000000,
        	1013008004, 1019019023, 1039000000
    	)},
        {MonsterId.ID.PHOENIX,        new MonsterParamData(
	        MonsterId.ID.PHOENIX, "PHOENIX", "フェニックス",
    	    MonsterSizeId.ID.SIZE_20, 252, true,
	        1160160160, 1190150140, 1100200040, 1160420000, EffectId.ID.PUNCH, 1008312510, 1115405000,
        	1020030045, 1032045038, 1044000000
    	)},
        {MonsterId.ID.FREEZER,        new MonsterParamData(
	        MonsterId.ID.FREEZER, "FREEZER", "フリーザー",
    	    MonsterSizeId.ID.SIZE_20, 255, true,
	        1140160160, 1180150140, 1100170060, 1260420000, EffectId.ID.PUNCH, 1512310208, 1215405000,
        	1021006028, 1096010008, 1006100000
    	)},
        {MonsterId.ID.WHITEBIRD,      new MonsterParamData(
	        MonsterId.ID.WHITEBIRD, "WHITE BIRD", "ホワイトバード",
    	    MonsterSizeId.ID.SIZE_20, 258, true,
	        1140160140, 1160160140, 1110140060, 1460000000, EffectId.ID.PUNCH, 1512312606, 1415000000,
        	1011023006, 1070017065, 1032400000
    	)},
        {MonsterId.ID.GRIFFON,        new MonsterParamData(
	        MonsterId.ID.GRIFFON, "GRIFFON", "グリフォン",
    	    MonsterSizeId.ID.SIZE_20, 261, true,
	        1180170170, 1170160120, 1100190060, 1440000000, EffectId.ID.PUNCH, 1014212412, 1410000000,
        	1005045013, 1097013047, 1051300000
    	)},
        {MonsterId.ID.BIRDMAN,        new MonsterParamData(
	        MonsterId.ID.BIRDMAN, "BIRDMAN", "バードマン",
    	    MonsterSizeId.ID.SIZE_20, 264, false,
	        1190180170, 1160160110, 1100170060, 1000000000, EffectId.ID.PUNCH, 1016112508, 1000000000,
        	1050050004, 1017040046, 1038100000
    	)},
        {MonsterId.ID.HARPY,          new MonsterParamData(
	        MonsterId.ID.HARPY, "HARPY", "ハーピィ",
    	    MonsterSizeId.ID.SIZE_20, 267, true,
	        1160160150, 1180180120, 1100160100, 1420000000, EffectId.ID.PUNCH, 1314414512, 1405000000,
        	1013006046, 1046064046, 1006300000
    	)},
        {MonsterId.ID.GARUDA,         new MonsterParamData(
	        MonsterId.ID.GARUDA, "GARUDA", "ガルーダ",
    	    MonsterSizeId.ID.SIZE_20, 270, true,
	        1160170160, 1170170130, 1100180080, 1120420000, EffectId.ID.PUNCH, 1114514312, 1105405000,
        	1013016052, 1047065023, 1052000000
    	)},
        {MonsterId.ID.UNICORN,        new MonsterParamData(
	        MonsterId.ID.UNICORN, "UNICORN", "ユニコーン",
    	    MonsterSizeId.ID.SIZE_20, 273, false,
	        1165165160, 1190160110, 1110200060, 1480000000, EffectId.ID.STING, 1316510608, 1420000000,
        	1011029023, 1062027033, 1030100000
    	)},
        {MonsterId.ID.HORSEMAN,       new MonsterParamData(
	        MonsterId.ID.HORSEMAN, "HORSEMAN", "ウマドゥーラ",
    	    MonsterSizeId.ID.SIZE_20, 276, false,
	        1195185175, 1140145110, 1100150060, 1000000000, EffectId.ID.PUNCH, 1014114212, 1000000000,
        	1002049017, 1045056003, 1046500000
    	)},
        {MonsterId.ID.CENTAUR,        new MonsterParamData(
	        MonsterId.ID.CENTAUR, "CENTAUR", "ケンタウロス",
    	    MonsterSizeId.ID.SIZE_20, 279, false,
	        1170175160, 1160165120, 1100150080, 1000000000, EffectId.ID.PUNCH, 1012114514, 1000000000,
        	1029029013, 1011056002, 1039000000
    	)},
        {MonsterId.ID.LIONEL,         new MonsterParamData(
	        MonsterId.ID.LIONEL, "LIONEL", "ライオネル",
    	    MonsterSizeId.ID.SIZE_20, 282, false,
	        1180190170, 1150160100, 1100150080, 1000000000, EffectId.ID.SLASH, 1012118212, 1000000000,
        	1002051014, 1001044011, 1048300000
    	)},
        {MonsterId.ID.MINOTAUR,       new MonsterParamData(
        	MonsterId.ID.MINOTAUR, "MINOTAUR", "ミノタウロス",
        	MonsterSizeId.ID.SIZE_20, 285, false,
        	1185185180, 1150150090, 1100150080, 1120000000, EffectId.ID.PUNCH, 1014116214, 1105000000,
        	1052049039, 1025014011, 1052000000
        )},
        {MonsterId.ID.SHEEPMAN,       new MonsterParamData(
	        MonsterId.ID.SHEEPMAN, "SHEEPMAN", "シープマン",
    	    MonsterSizeId.ID.SIZE_20, 288, false,
	        1165160165, 1170180100, 1100150080, 1420000000, EffectId.ID.PUNCH, 1010414312, 1405000000,
        	1011045005, 1013041065, 1005100000
    	)},
        {MonsterId.ID.WOOL,           new MonsterParamData(
	        MonsterId.ID.WOOL, "WOOL", "ウール",
    	    MonsterSizeId.ID.SIZE_20, 291, false,
	        1175160175, 1165185080, 1100150060, 1420000000, EffectId.ID.PUNCH, 1012416608, 1405000000,
        	1041026040, 1026057065, 1011500000
    	)},
        {MonsterId.ID.ALPACA,         new MonsterParamData(
	        MonsterId.ID.ALPACA, "ALPACA", "アルペケ",
    	    MonsterSizeId.ID.SIZE_20, 294, false,
	        1180170170, 1160180090, 1100160060, 1420000000, EffectId.ID.PUNCH, 1014414112, 1405000000,
        	1014045019, 1063057065, 1043500000
    	)},
        {MonsterId.ID.GIRAFFE,        new MonsterParamData(
	        MonsterId.ID.GIRAFFE, "GIRAFFE", "ジラフィ",
    	    MonsterSizeId.ID.SIZE_20, 297, false,
	        1175165165, 1155160100, 1100140100, 1320420000, EffectId.ID.PUNCH, 1012112212, 1305405000,
        	1001048016, 1072056029, 1033000000
    	)},
        {MonsterId.ID.MONKY,          new MonsterParamData(
	        MonsterId.ID.MONKY, "MONKY", "モンキー",
    	    MonsterSizeId.ID.SIZE_20, 300, false,
	        1170165165, 1170150120, 1100140100, 1000000000, EffectId.ID.PUNCH, 1014514310, 1000000000,
        	1006016016, 1017067029, 1024400000
    	)},
        {MonsterId.ID.SLOTH,        new MonsterParamData(
	        MonsterId.ID.SLOTH, "SLOTH", "ナマケモン",
    	    MonsterSizeId.ID.SIZE_20, 303, false,
	        1170160160, 1160220070, 1110160060, 1320000000, EffectId.ID.PUNCH, 1012420608, 1305000000,
        	1005019043, 1069061025, 1044300000
    	)},
        {MonsterId.ID.GORILLA,        new MonsterParamData(
	        MonsterId.ID.GORILLA, "GORILLA", "ボスゴリラ",
    	    MonsterSizeId.ID.SIZE_20, 306, false,
	        1300300280, 1200200120, 1120630004, 1320000000, EffectId.ID.SHOCKWAVE, 1020120212, 1305000000,
        	1014017049, 1039051003, 1046100000
    	)},
        {MonsterId.ID.BEHEMOTH,       new MonsterParamData(
	        MonsterId.ID.BEHEMOTH, "BEHEMOTH", "ベヒーモス",
    	    MonsterSizeId.ID.SIZE_20, 309, false,
	        1280310260, 1220200100, 1120610004, 1140000000, EffectId.ID.SHOCKWAVE, 1016122210, 1110000000,
        	1035035049, 1019019048, 1052000000
    	)},
        {MonsterId.ID.NINETAILEDFOX,  new MonsterParamData(
	        MonsterId.ID.NINETAILEDFOX, "NINE TAILED FOX", "キュウビノキツネ",
    	    MonsterSizeId.ID.SIZE_20, 312, false,
	        1250250220, 1280260120, 1130650004, 1180000000, EffectId.ID.PUNCH, 1010320414, 1120000000,
        	1008019019, 1060024012, 1064200000
    	)},
        {MonsterId.ID.FLYEYE,         new MonsterParamData(
	        MonsterId.ID.FLYEYE, "FLY EYE", "フライアイ",
    	    MonsterSizeId.ID.SIZE_20, 315, true,
	        1155145140, 1180180130, 1100150080, 1440000000, EffectId.ID.PUNCH, 1516312410, 1410000000,
        	1004006046, 1077008005, 1053500000
    	)},
        {MonsterId.ID.DRONEEYE,       new MonsterParamData(
	        MonsterId.ID.DRONEEYE, "DRONE EYE", "ヘリコプアイ",
    	    MonsterSizeId.ID.SIZE_20, 318, true,
	        1160175170, 1150150125, 1100140080, 1420000000, EffectId.ID.PUNCH, 1516114212, 1405000000,
        	1044018032, 1053050031, 1033100000
    	)},
        {MonsterId.ID.DEVILEYE,       new MonsterParamData(
	        MonsterId.ID.DEVILEYE, "DEVIL EYE", "デビルアイ",
    	    MonsterSizeId.ID.SIZE_20, 321, true,
	        1155160150, 1180170120, 1100145080, 1520000000, EffectId.ID.PUNCH, 1316514412, 1505000000,
        	1012041028, 1081048018, 1004000000
    	)},
        {MonsterId.ID.COLDEYE,        new MonsterParamData(
	        MonsterId.ID.COLDEYE, "COLD EYE", "コールドアイ",
    	    MonsterSizeId.ID.SIZE_20, 324, true,
	        1150160160, 1180170110, 1100150080, 1240000000, EffectId.ID.PUNCH, 1316414510, 1210000000,
        	1040003044, 1044010057, 1022400000
    	)},
        {MonsterId.ID.FLAME,          new MonsterParamData(
	        MonsterId.ID.FLAME, "FLAME", "フレイム",
    	    MonsterSizeId.ID.SIZE_20, 327, true,
	        1160150150, 1180170100, 1100140080, 1160000000, EffectId.ID.PUNCH, 1010314414, 1115000000,
        	1008004020, 1004002012, 1019000000
    	)},
        {MonsterId.ID.DROPEYE,        new MonsterParamData(
	        MonsterId.ID.DROPEYE, "DROP EYE", "ドロップアイ",
    	    MonsterSizeId.ID.SIZE_20, 330, false,
	        1170150150, 1180170090, 1100140080, 1260000000, EffectId.ID.PUNCH, 1014312412, 1215000000,
        	1009005021, 1005005061, 1020400000
    	)},
        {MonsterId.ID.SEEDEYE,        new MonsterParamData(
	        MonsterId.ID.SEEDEYE, "SEED EYE", "シードアイ",
    	    MonsterSizeId.ID.SIZE_20, 333, false,
	        1175150160, 1180165080, 1100140080, 1360000000, EffectId.ID.PUNCH, 1016312410, 1315000000,
        	1010001022, 1034021041, 1029300000
    	)},
        {MonsterId.ID.WISP,         new MonsterParamData(
	        MonsterId.ID.WISP, "WISP", "ウィスプ",
    	    MonsterSizeId.ID.SIZE_20, 336, true,
	        1160150150, 1180180110, 1100170040, 1460120000, EffectId.ID.PUNCH, 1006314414, 1415105000,
        	1008011023, 1062058033, 1067200000
    	)},
        {MonsterId.ID.EVILEYE,        new MonsterParamData(
	        MonsterId.ID.EVILEYE, "EVIL EYE", "イビルアイ",
    	    MonsterSizeId.ID.SIZE_20, 339, true,
	        1160160140, 1180170120, 1100160080, 1560000000, EffectId.ID.PUNCH, 1314412510, 1515000000,
        	1012004024, 1080012017, 1031200000
    	)},
        {MonsterId.ID.EYEWALKER,      new MonsterParamData(
	        MonsterId.ID.EYEWALKER, "EYE WALKER", "アイウォーカー",
    	    MonsterSizeId.ID.SIZE_20, 342, false,
	        1170165160, 1175160110, 1100150100, 1120000000, EffectId.ID.PUNCH, 1014312110, 1105000000,
        	1013004029, 1102034051, 1050000000
    	)},
        {MonsterId.ID.ARMSEYE,        new MonsterParamData(
	        MonsterId.ID.ARMSEYE, "ARMS EYE", "アームズアイ",
    	    MonsterSizeId.ID.SIZE_20, 345, false,
	        1170170160, 1170160110, 1100150100, 1220000000, EffectId.ID.PUNCH, 1014112310, 1205000000,
        	1049002029, 1003034034, 1046400000
    	)},
        {MonsterId.ID.FIREBALL,       new MonsterParamData(
	        MonsterId.ID.FIREBALL, "FIRE BALL", "ファイヤーボール",
    	    MonsterSizeId.ID.SIZE_20, 348, true,
	        1160170150, 1170150120, 1100160080, 1180000000, EffectId.ID.PUNCH, 1110310510, 1120000000,
        	1008020029, 1059019038, 1008200000
    	)},
        {MonsterId.ID.MINIDAEMON,     new MonsterParamData(
	        MonsterId.ID.MINIDAEMON, "MINI DAEMON", "ミニデーモン",
    	    MonsterSizeId.ID.SIZE_20, 351, true,
	        1150150140, 1180160130, 1110140100, 1540000000, EffectId.ID.PUNCH, 1314512408, 1510000000,
        	1012004024, 1064023018, 1055500000
    	)},
        {MonsterId.ID.DAEMON,         new MonsterParamData(
	        MonsterId.ID.DAEMON, "DAEMON", "デーモン",
    	    MonsterSizeId.ID.SIZE_20, 354, false,
	        1180185160, 1175170100, 1100200060, 1560000000, EffectId.ID.SLASH, 1014112312, 1515000000,
        	1012024002, 1023028047, 1055000000
    	)},
        {MonsterId.ID.DEVILARMOR,     new MonsterParamData(
	        MonsterId.ID.DEVILARMOR, "DEVIL ARMOR", "デビルアーマー",
    	    MonsterSizeId.ID.SIZE_20, 357, false,
	        1180190185, 1160160085, 1100170060, 1520000000, EffectId.ID.SLASH, 1014216114, 1505000000,
        	1003053017, 1023028031, 1003100000
    	)},
        {MonsterId.ID.TROOPER,        new MonsterParamData(
	        MonsterId.ID.TROOPER, "TROOPER", "トゥルーパー",
    	    MonsterSizeId.ID.SIZE_20, 360, false,
	        1190185170, 1150140120, 1100165040, 1520000000, EffectId.ID.SLASH, 1016112510, 1505000000,
        	1035013013, 1029028064, 1039000000
    	)},
        {MonsterId.ID.SORCERER,       new MonsterParamData(
	        MonsterId.ID.SORCERER, "SORCERER", "ソーサラー",
    	    MonsterSizeId.ID.SIZE_20, 363, true,
	        1160140140, 1180170100, 1100150060, 1140240340, EffectId.ID.PUNCH, 1006314412, 1110210310,
        	1004044041, 1096002040, 1004300000
    	)},
        {MonsterId.ID.FAIRY,          new MonsterParamData(
	        MonsterId.ID.FAIRY, "FAIRY", "フェアリー",
    	    MonsterSizeId.ID.SIZE_20, 366, true,
	        1150150140, 1180180120, 1120180060, 1480000000, EffectId.ID.PUNCH, 1312412508, 1420000000,
        	1007011019, 1022032015, 1032500000
    	)},
        {MonsterId.ID.MEDUSA,         new MonsterParamData(
	        MonsterId.ID.MEDUSA, "MEDUSA", "メデューサ",
    	    MonsterSizeId.ID.SIZE_20, 369, false,
	        1160160150, 1190170100, 1100160080, 1360000000, EffectId.ID.PUNCH, 1008318412, 1315000000,
        	1010028047, 1048031068, 1066300000
    	)},
        {MonsterId.ID.LAMIA,          new MonsterParamData(
	        MonsterId.ID.LAMIA, "LAMIA", "ラミア",
    	    MonsterSizeId.ID.SIZE_20, 372, false,
	        1150170140, 1210170090, 1100160060, 1560000000, EffectId.ID.PUNCH, 1320412106, 1515000000,
        	1012026027, 1049033068, 1035200000
    	)},

        {MonsterId.ID.GOLEM,          new MonsterParamData(
	        MonsterId.ID.GOLEM, "GOLEM", "ゴーレム",
    	    MonsterSizeId.ID.SIZE_20, 375, false,
	        1280280320, 1200200090, 1120610004, 1340000000, EffectId.ID.SHOCKWAVE, 1014224112, 1310000000,
        	1014014040, 1003074036, 1041100000
    	)},
        {MonsterId.ID.CYCLOPS,        new MonsterParamData(
	        MonsterId.ID.CYCLOPS, "CYCLOPS", "サイクロプス",
    	    MonsterSizeId.ID.SIZE_20, 378, false,
	        1240240240, 1300225100, 1125610004, 1480000000, EffectId.ID.SHOCKWAVE, 1008322214, 1420000000,
        	1011044044, 1037022040, 1067000000
    	)},
        {MonsterId.ID.SNOWMAN,        new MonsterParamData(
	        MonsterId.ID.SNOWMAN, "SNOWMAN", "スノーマン",
    	    MonsterSizeId.ID.SIZE_20, 381, false,
	        1180170160, 1170140080, 1100120100, 1240000000, EffectId.ID.PUNCH, 1014112210, 1210000000,
        	1001014049, 1095035013, 1058400000
    	)},
        {MonsterId.ID.ZOMBIE,         new MonsterParamData(
	        MonsterId.ID.ZOMBIE, "ZOMBIE", "ゾンビ",
    	    MonsterSizeId.ID.SIZE_20, 384, false,
	        1240160140, 1150140070, 1100130100, 1540320000, EffectId.ID.PUNCH, 1024104304, 1510305000,
        	1001033033, 1082018010, 1017300000
    	)},
        {MonsterId.ID.MUMMY,          new MonsterParamData(
	        MonsterId.ID.MUMMY, "MUMMY", "マミー",
    	    MonsterSizeId.ID.SIZE_20, 387, false,
	        1220180160, 1160140080, 1100170060, 1540320000, EffectId.ID.PUNCH, 1020110308, 1510305000,
        	1052033028, 1082024037, 1016200000
    	)},
        {MonsterId.ID.PHANTOM,        new MonsterParamData(
	        MonsterId.ID.PHANTOM, "PHANTOM", "ファントム",
    	    MonsterSizeId.ID.SIZE_20, 390, true,
	        1140160140, 1180160130, 1100140080, 1560000000, EffectId.ID.PUNCH, 1312412510, 1515000000,
        	1046013006, 1054018064, 1012400000
    	)},
        {MonsterId.ID.GHOST,          new MonsterParamData(
	        MonsterId.ID.GHOST, "GHOST", "ゴースト",
    	    MonsterSizeId.ID.SIZE_20, 393, true,
	        1170160150, 1170170110, 1100150060, 1540000000, EffectId.ID.PUNCH, 1012312412, 1510000000,
        	1019005041, 1082018010, 1023300000
    	)},
        {MonsterId.ID.GASCLOUD,       new MonsterParamData(
	        MonsterId.ID.GASCLOUD, "GAS CLOUD", "ガスクラウド",
    	    MonsterSizeId.ID.SIZE_20, 396, true,
	        1160160140, 1190160110, 1100160080, 1180000000, EffectId.ID.PUNCH, 1316108506, 1120000000,
        	1008020044, 1032019012, 1047000000
    	)},
        {MonsterId.ID.FREEZECLOUD,    new MonsterParamData(
	        MonsterId.ID.FREEZECLOUD, "FREEZE CLOUD", "フリーズクラウド",
    	    MonsterSizeId.ID.SIZE_20, 399, true,
	        1160160140, 1190160110, 1100160080, 1280000000, EffectId.ID.PUNCH, 1316108506, 1220000000,
        	1009021044, 1009010013, 1058100000
    	)},
        {MonsterId.ID.GLOOM,          new MonsterParamData(
	        MonsterId.ID.GLOOM, "GLOOM", "グルーム",
    	    MonsterSizeId.ID.SIZE_20, 402, false,
	        1160180140, 1180180100, 1100160100, 1540000000, EffectId.ID.PUNCH, 1110310410, 1510000000,
        	1046046024, 1064070016, 1023200000
    	)},
        {MonsterId.ID.SALAMANDER,          new MonsterParamData(
	        MonsterId.ID.SALAMANDER, "SALAMANDER", "サラマンダー",
    	    MonsterSizeId.ID.SIZE_20, 405, true,
	        1170180160, 1180140120, 1100180060, 1160000000, EffectId.ID.PUNCH, 1010112312, 1115000000,
        	1008020019, 1019059012, 1064000000
    	)},
        {MonsterId.ID.GHOSTKNIGHT,    new MonsterParamData(
	        MonsterId.ID.GHOSTKNIGHT, "GHOST KNIGHT", "ゴーストナイト",
    	    MonsterSizeId.ID.SIZE_20, 408, true,
	        1160170190, 1180140130, 1100180080, 1520000000, EffectId.ID.SLASH, 1216314512, 1505000000,
        	1029047033, 1083065010, 1006100000
    	)},
        {MonsterId.ID.WITCH,          new MonsterParamData(
	        MonsterId.ID.WITCH, "WITCH", "ウィッチ",
    	    MonsterSizeId.ID.SIZE_20, 411, true,
	        1160150140, 1200160120, 1110190060, 1560140000, EffectId.ID.PUNCH, 1314510408, 1515110000,
        	1026012013, 1018047044, 1047200000
    	)},
        {MonsterId.ID.CANDLEKNIGHT,   new MonsterParamData(
	        MonsterId.ID.CANDLEKNIGHT, "CANDLE KNIGHT", "キャンドルナイト",
    	    MonsterSizeId.ID.SIZE_20, 414, false,
	        1160180160, 1160140100, 1100140100, 1160520000, EffectId.ID.SLASH, 1012110310, 1115505000,
        	1002008037, 1032075048, 1027000000
    	)},
        {MonsterId.ID.CLAYMAN,        new MonsterParamData(
	        MonsterId.ID.CLAYMAN, "CLAYMAN", "どろにんぎょう",
    	    MonsterSizeId.ID.SIZE_20, 417, false,
	        1170170180, 1160160090, 1100160100, 1360000000, EffectId.ID.PUNCH, 1010216110, 1315000000,
        	1003033022, 1034021059, 1057500000
    	)},
        {MonsterId.ID.NECROMANCER,    new MonsterParamData(
	        MonsterId.ID.NECROMANCER, "NECROMANCER", "ネクロマンサー",
    	    MonsterSizeId.ID.SIZE_20, 420, false,
	        1140140140, 1200200100, 1100160060, 1580000000, EffectId.ID.PUNCH, 1314414606, 1520000000,
        	1004019026, 1008059007, 1017300000
    	)},
        {MonsterId.ID.SKULLDRAGON,    new MonsterParamData(
	        MonsterId.ID.SKULLDRAGON, "SKULL DRAGON", "スカルドラゴン",
    	    MonsterSizeId.ID.SIZE_20, 423, true,
	        1180170160, 1160140130, 1110180060, 1560000000, EffectId.ID.PUNCH, 1012114508, 1515000000,
        	1046013050, 1013052070, 1017000000
    	)},
        {MonsterId.ID.EASTER,         new MonsterParamData(
	        MonsterId.ID.EASTER, "EASTER", "イースター",
    	    MonsterSizeId.ID.SIZE_20, 426, false,
	        1170180190, 1160170080, 1100170060, 1440000000, EffectId.ID.SHOCKWAVE, 1010216112, 1410000000,
        	1023019032, 1003007003, 1045100000
    	)},
        {MonsterId.ID.DAPHNIA,        new MonsterParamData(
	        MonsterId.ID.DAPHNIA, "DAPHNIA", "ミジミジ",
    	    MonsterSizeId.ID.SIZE_20, 429, true,
	        1140140140, 1150150140, 1120100100, 1240000000, EffectId.ID.PUNCH, 1514310410, 1210000000,
        	1036016042, 1055069039, 1057500000
    	)},
        {MonsterId.ID.JELLYFISH,        new MonsterParamData(
	        MonsterId.ID.JELLYFISH, "JELLY FISH", "ジェリーフィッシュ",
    	    MonsterSizeId.ID.SIZE_20, 435, true,
	        1160160140, 1180160120, 1100150100, 1260000000, EffectId.ID.PUNCH, 1010314510, 1215000000,
        	1009028021, 1005005019, 1020400000
    	)},
        {MonsterId.ID.FIREJELLY,        new MonsterParamData(
	        MonsterId.ID.FIREJELLY, "FIRE JELLY", "ネツクラゲ",
    	    MonsterSizeId.ID.SIZE_20, 438, true,
	        1160160140, 1180160120, 1100150100, 1160000000, EffectId.ID.PUNCH, 1010314510, 1115000000,
        	1008052020, 1004024043, 1019000000
    	)},
        {MonsterId.ID.TURTLER,        new MonsterParamData(
	        MonsterId.ID.TURTLER, "TURTLER", "タートラー",
    	    MonsterSizeId.ID.SIZE_20, 441, false,
	        1160180200, 1160170090, 1100180060, 1240000000, EffectId.ID.PUNCH, 1010218112, 1210000000,
        	1003038025, 1050054027, 1050100000
    	)},
        {MonsterId.ID.OCTOPOD,        new MonsterParamData(
	        MonsterId.ID.OCTOPOD, "OCTOPOD", "ツボハチ",
    	    MonsterSizeId.ID.SIZE_20, 444, false,
	        1160170200, 1160160090, 1100170060, 1260000000, EffectId.ID.PUNCH, 1012216112, 1215000000,
        	1046038009, 1017020042, 1057400000
    	)},
        {MonsterId.ID.DAGON,          new MonsterParamData(
	        MonsterId.ID.DAGON, "DAGON", "ダゴン",
    	    MonsterSizeId.ID.SIZE_20, 447, false,
	        1260280260, 1240220100, 1120610004, 1260000000, EffectId.ID.PUNCH, 1016116212, 1215000000,
        	1048048052, 1033020042, 1057400000
    	)},
        {MonsterId.ID.MERDINE,          new MonsterParamData(
	        MonsterId.ID.MERDINE, "MERDINE", "アンダイン",
    	    MonsterSizeId.ID.SIZE_20, 450, false,
	        1180160160, 1170170100, 1100180060, 1280000000, EffectId.ID.PUNCH, 1012312412, 1220000000,
        	1009004005, 1005030061, 1028400000
    	)},
        {MonsterId.ID.MERMAID,        new MonsterParamData(
	        MonsterId.ID.MERMAID, "MERMAID", "マーメイド",
    	    MonsterSizeId.ID.SIZE_20, 453, false,
	        1160160160, 1180180120, 1100190080, 1260000000, EffectId.ID.SLASH, 1312512610, 1215000000,
        	1009021013, 1014030049, 1056400000
    	)},
        {MonsterId.ID.MIMIC,        new MonsterParamData(
        	MonsterId.ID.MIMIC, "MIMIC", "ミミック",
        	MonsterSizeId.ID.SIZE_20, 456, false,
        	1200150300, 1150150150, 1100300001, 1000000000, EffectId.ID.PUNCH, 1010224514, 1000000000,
        	1031031007, 1000000000, 1000500000
        )},
        {MonsterId.ID.KILLERSERPENT,      new MonsterParamData(
	        MonsterId.ID.KILLERSERPENT, "KILLER SERPENT", "キラーサーペント",
    	    MonsterSizeId.ID.SIZE_32, 15, false,
	        1260280240, 1240240120, 1110610004, 1340000000, EffectId.ID.SLASH, 1012120514, 1310000000,
        	1047027047, 1049053068, 1002200000
    	)},
        {MonsterId.ID.KILLERANT,              new MonsterParamData(
	        MonsterId.ID.KILLERANT, "KILLER ANT", "キラーアント",
    	    MonsterSizeId.ID.SIZE_32, 18, false,
	        1280260250, 1250260100, 1100610004, 1320000000, EffectId.ID.SLASH, 1016116412, 1305000000,
        	1030031032, 1015036025, 1058500000
    	)},
        {MonsterId.ID.CHAMELEON,      new MonsterParamData(
	        MonsterId.ID.CHAMELEON, "CHAMELEON", "カメローン",
    	    MonsterSizeId.ID.SIZE_32, 21, false,
	        1240240240, 1260280130, 1100620004, 1120220320, EffectId.ID.PUNCH, 1014414514, 1105205305,
        	1046046028, 1086053056, 1049300000
    	)},
        {MonsterId.ID.SOLDIERBUG,     new MonsterParamData(
	        MonsterId.ID.SOLDIERBUG, "SOLDIER BUG", "ソルジャーバグ",
    	    MonsterSizeId.ID.SIZE_32, 24, false,
	        1260300280, 1260240120, 1120690003, 1320000000, EffectId.ID.SLASH, 1014120220, 1305000000,
        	1053002049, 1026054053, 1060100000
    	)},
        {MonsterId.ID.SANDWARM,        new MonsterParamData(
	        MonsterId.ID.SANDWARM, "SAND WARM", "サンドウォーム",
    	    MonsterSizeId.ID.SIZE_32, 27, false,
	        1320320280, 1260250120, 1120800002, 1360000000, EffectId.ID.SHOCKWAVE, 1020120208, 1315000000,
        	1035014035, 1025021032, 1021500000
    	)},
        {MonsterId.ID.KAPPA,              new MonsterParamData(
	        MonsterId.ID.KAPPA, "KAPPA", "カッパ",
    	    MonsterSizeId.ID.SIZE_32, 30, false,
	        1250270240, 1270240100, 1110620004, 1260320000, EffectId.ID.SLASH, 1014116312, 1215305000,
        	1029021029, 1016015027, 1028400000
    	)},
        {MonsterId.ID.MANEATER,              new MonsterParamData(
	        MonsterId.ID.MANEATER, "MAN EATER", "マンイーター",
    	    MonsterSizeId.ID.SIZE_32, 33, false,
	        1290260220, 1250230110, 1100610004, 1380520000, EffectId.ID.PUNCH, 1020114308, 1320505000,
        	1001001047, 1057077004, 1062300000
    	)},
        {MonsterId.ID.CACTUSBALL,              new MonsterParamData(
	        MonsterId.ID.CACTUSBALL, "CACTUS BALL", "サボキング",
    	    MonsterSizeId.ID.SIZE_32, 36, false,
	        1340300260, 1240240100, 1100700003, 1340000000, EffectId.ID.SLASH, 1024118206, 1310000000,
        	1025014025, 1095051022, 1050300000
    	)},
        {MonsterId.ID.KINGMUSH,              new MonsterParamData(
	        MonsterId.ID.KINGMUSH, "KING MUSH", "キングマッシュ",
    	    MonsterSizeId.ID.SIZE_32, 39, false,
	        1360260240, 1280240080, 1120720003, 1380000000, EffectId.ID.SHOCKWAVE, 1024308108, 1320000000,
        	1001001001, 1006011069, 1054200000
    	)},
        {MonsterId.ID.BITEDOG,              new MonsterParamData(
	        MonsterId.ID.BITEDOG, "BITE DOG", "バックンドッグ",
    	    MonsterSizeId.ID.SIZE_32, 42, false,
	        1270270260, 1250230110, 1110600004, 1000000000, EffectId.ID.PUNCH, 1016120214, 1000000000,
        	1047047035, 1025044002, 1025500000
    	)},
        {MonsterId.ID.SHOEBILL,              new MonsterParamData(
	        MonsterId.ID.SHOEBILL, "SHOEBILL", "ハシビロー",
    	    MonsterSizeId.ID.SIZE_32, 45, true,
	        1240260230, 1240240160, 1120600004, 1420000000, EffectId.ID.PUNCH, 1522114610, 1405000000,
        	1013013006, 1070040005, 1038500000
    	)},
        {MonsterId.ID.MOLER,              new MonsterParamData(
	        MonsterId.ID.MOLER, "MOLER", "モグゾウ",
    	    MonsterSizeId.ID.SIZE_32, 48, false,
	        1280280250, 1250280110, 1120700003, 1360000000, EffectId.ID.SLASH, 1018414612, 1315000000,
        	1031032032, 1076021059, 1003100000
    	)},
        {MonsterId.ID.GRAGGART,              new MonsterParamData(
	        MonsterId.ID.GRAGGART, "GRAGGART", "テング",
    	    MonsterSizeId.ID.SIZE_32, 51, true,
	        1250240230, 1260270130, 1100620004, 1360420000, EffectId.ID.PUNCH, 1418314512, 1315405000,
        	1045019045, 1052017014, 1005300000
    	)},
        {MonsterId.ID.NAUMANN,              new MonsterParamData(
	        MonsterId.ID.NAUMANN, "NAUMANN", "ナウマンゾー",
    	    MonsterSizeId.ID.SIZE_32, 54, false,
	        1300290290, 1240280080, 1130720003, 1420000000, EffectId.ID.SHOCKWAVE, 1022216614, 1405000000,
        	1014052014, 1003013063, 1026500000
    	)},
        {MonsterId.ID.BLADEHORSE,              new MonsterParamData(
	        MonsterId.ID.BLADEHORSE, "BLADE HORSE", "ブレードホース",
    	    MonsterSizeId.ID.SIZE_32, 57, false,
	        1280330240, 1260260120, 1100700003, 1120000000, EffectId.ID.SLASH, 1012122516, 1105000000,
        	1039049039, 1001056000, 1025000000
    	)},
        {MonsterId.ID.OSTRICH,              new MonsterParamData(
	        MonsterId.ID.OSTRICH, "OSTRICH", "ダチョーン",
    	    MonsterSizeId.ID.SIZE_32, 60, false,
	        1260260260, 1240240140, 1120630004, 1320000000, EffectId.ID.PUNCH, 1014522114, 1305000000,
        	1013013035, 1012068028, 1039400000
    	)},
        {MonsterId.ID.AHRIMAN,              new MonsterParamData(
	        MonsterId.ID.AHRIMAN, "AHRIMAN", "アーリマン",
    	    MonsterSizeId.ID.SIZE_32, 63, true,
	        1240260240, 1290240130, 1110650004, 1580000000, EffectId.ID.PUNCH, 1318516112, 1520000000,
        	1012024027, 1080012016, 1068200000
    	)},
        {MonsterId.ID.ARCDAEMON,              new MonsterParamData(
	        MonsterId.ID.ARCDAEMON, "ARC DAEMON", "アークデーモン",
    	    MonsterSizeId.ID.SIZE_32, 66, false,
	        1170190150, 1180130110, 1100160060, 1560000000, EffectId.ID.SLASH, 1010114312, 1515000000,
        	1012016039, 1014023018, 1024200000
    	)},
        {MonsterId.ID.BRONZEKNIGHT,              new MonsterParamData(
	        MonsterId.ID.BRONZEKNIGHT, "BRONZE KNIGHT", "ブロンズナイト",
    	    MonsterSizeId.ID.SIZE_32, 69, false,
	        1190170160, 1160180100, 1100160080, 1000000000, EffectId.ID.SLASH, 1016414112, 1000000000,
        	1037045030, 1031055001, 1025300000
    	)},
        {MonsterId.ID.IRONKNIGHT,              new MonsterParamData(
	        MonsterId.ID.IRONKNIGHT, "IRON KNIGHT", "アイアンナイト",
    	    MonsterSizeId.ID.SIZE_32, 72, false,
	        1180180200, 1160150090, 1100160080, 1000000000, EffectId.ID.SLASH, 1012218112, 1000000000,
        	1017003014, 1027054053, 1015100000
    	)},
        {MonsterId.ID.SILVERKNIGHT,              new MonsterParamData(
	        MonsterId.ID.SILVERKNIGHT, "SILVER KNIGHT", "シルバーナイト",
    	    MonsterSizeId.ID.SIZE_32, 75, false,
	        1170190190, 1160150120, 1100180040, 1000000000, EffectId.ID.SLASH, 1010116216, 1000000000,
        	1029002025, 1026003055, 1006400000
    	)},
        {MonsterId.ID.GOLDKNIGHT,              new MonsterParamData(
	        MonsterId.ID.GOLDKNIGHT, "GOLD KNIGHT", "ゴールドナイト",
    	    MonsterSizeId.ID.SIZE_32, 78, false,
	        1180170170, 1170170100, 1100180020, 1440000000, EffectId.ID.SLASH, 1012112612, 1410000000,
        	1032032007, 1041022054, 1051500000
    	)},
        {MonsterId.ID.BANDIT,              new MonsterParamData(
	        MonsterId.ID.BANDIT, "BANDIT", "バンディット",
    	    MonsterSizeId.ID.SIZE_32, 81, false,
	        1170180160, 1170160110, 1120170060, 1000000000, EffectId.ID.SLASH, 1010114614, 1000000000,
        	1031032006, 1039068002, 1024300000
    	)},
        {MonsterId.ID.REDOGRE,              new MonsterParamData(
	        MonsterId.ID.REDOGRE, "RED OGRE", "アカオニ",
    	    MonsterSizeId.ID.SIZE_32, 84, false,
	        1180180180, 1150150100, 1100150060, 1120000000, EffectId.ID.PUNCH, 1014112212, 1105000000,
        	1002049047, 1094029048, 1027200000
    	)},
        {MonsterId.ID.BLUEOGRE,              new MonsterParamData(
	        MonsterId.ID.BLUEOGRE, "BLUE OGRE", "アオオニ",
    	    MonsterSizeId.ID.SIZE_32, 87, false,
	        1180180180, 1150150100, 1100150060, 1220000000, EffectId.ID.PUNCH, 1014112212, 1205000000,
        	1002050046, 1094042049, 1028400000
    	)},
        {MonsterId.ID.SATAN,              new MonsterParamData(
	        MonsterId.ID.SATAN, "SATAN", "アクマー",
    	    MonsterSizeId.ID.SIZE_32, 90, true,
	        1240250240, 1280280120, 1110650004, 1560000000, EffectId.ID.SLASH, 1012318416, 1515000000,
        	1004004012, 1024023064, 1055400000
    	)},
        {MonsterId.ID.PENEM,              new MonsterParamData(
	        MonsterId.ID.PENEM, "PENEM", "ペネム",
    	    MonsterSizeId.ID.SIZE_32, 93, true,
	        1160160160, 1160180120, 1110180060, 1460000000, EffectId.ID.PUNCH, 1010416512, 1415000000,
        	1005023026, 1062017057, 1022500000
    	)},
        {MonsterId.ID.SHADOW,              new MonsterParamData(
	        MonsterId.ID.SHADOW, "SHADOW", "シャドー",
    	    MonsterSizeId.ID.SIZE_32, 96, true,
	        1160160160, 1160170130, 1110180060, 1560000000, EffectId.ID.PUNCH, 1010516412, 1515000000,
        	1012024004, 1047065016, 1023200000
    	)},
        {MonsterId.ID.TOTEM,              new MonsterParamData(
	        MonsterId.ID.TOTEM, "TOTEM", "トーテム",
    	    MonsterSizeId.ID.SIZE_32, 99, true,
	        1140140160, 1170170110, 1120140080, 1120320420, EffectId.ID.PUNCH, 1614312412, 1105305405,
        	1041018043, 1056058072, 1036300000
    	)},
        {MonsterId.ID.GARGOYLE,              new MonsterParamData(
	        MonsterId.ID.GARGOYLE, "GARGOYLE", "ガーゴイル",
    	    MonsterSizeId.ID.SIZE_32, 102, true,
	        1250270290, 1240220100, 1100600004, 1340520000, EffectId.ID.PUNCH, 1014224112, 1310505000,
        	1053017022, 1064045010, 1042300000
    	)},
        {MonsterId.ID.LIZARDMAN,              new MonsterParamData(
	        MonsterId.ID.LIZARDMAN, "LIZARDMAN", "リザードマン",
    	    MonsterSizeId.ID.SIZE_32, 105, false,
	        1260280270, 1250230100, 1100610004, 1140000000, EffectId.ID.SLASH, 1016118214, 1110000000,
        	1002008002, 1025003047, 1048000000
    	)},
        {MonsterId.ID.ANUBIS,              new MonsterParamData(
	        MonsterId.ID.ANUBIS, "ANUBIS", "アヌビス",
    	    MonsterSizeId.ID.SIZE_32, 108, true,
	        1270260250, 1290290130, 1120770002, 1460560000, EffectId.ID.SHOCKWAVE, 1316416612, 1415515000,
        	1004005007, 1007013007, 1004500000
    	)},
        {MonsterId.ID.GUARDIAN,              new MonsterParamData(
	        MonsterId.ID.GUARDIAN, "GUARDIAN", "ガーディアン",
    	    MonsterSizeId.ID.SIZE_32, 111, false,
	        1260260300, 1260300100, 1100690003, 1420000000, EffectId.ID.SHOCKWAVE, 1014220418, 1405000000,
        	1003003040, 1026054072, 1015300000
    	)},
        {MonsterId.ID.BLUEKNIGHT,              new MonsterParamData(
	        MonsterId.ID.BLUEKNIGHT, "BLUE KNIGHT", "ブルーナイト",
    	    MonsterSizeId.ID.SIZE_32, 114, false,
	        1280300300, 1240240110, 1110690003, 1220000000, EffectId.ID.SLASH, 1014118218, 1205000000,
        	1029029053, 1027027055, 1025400000
    	)},
        {MonsterId.ID.MYSTICKNIGHT,              new MonsterParamData(
	        MonsterId.ID.MYSTICKNIGHT, "MYSTIC KNIGHT", "ミスティックナイト",
    	    MonsterSizeId.ID.SIZE_32, 117, true,
	        1240260240, 1250250130, 1110610004, 1540220000, EffectId.ID.SLASH, 1516116312, 1510205000,
        	1012046046, 1030018023, 1036400000
    	)},
        {MonsterId.ID.SKULLKNIGHT,              new MonsterParamData(
	        MonsterId.ID.SKULLKNIGHT, "SKULL KNIGHT", "スカルナイト",
    	    MonsterSizeId.ID.SIZE_32, 120, false,
	        1290280260, 1240230100, 1100620004, 1540000000, EffectId.ID.SLASH, 1020116212, 1510000000,
        	1033037024, 1036069070, 1017100000
    	)},
        {MonsterId.ID.BALLOONGHOST,              new MonsterParamData(
	        MonsterId.ID.BALLOONGHOST, "BALLOON GHOST", "バルーンゴースト",
    	    MonsterSizeId.ID.SIZE_32, 123, true,
	        1300225225, 1270270110, 1100620004, 1540000000, EffectId.ID.PUNCH, 1022312412, 1510000000,
        	1012001001, 1002075010, 1001200000
    	)},
        {MonsterId.ID.DEATH,              new MonsterParamData(
	        MonsterId.ID.DEATH, "DEATH", "デス",
    	    MonsterSizeId.ID.SIZE_32, 126, true,
	        1240330230, 1260230160, 1100680003, 1560000000, EffectId.ID.SLASH, 1518118310, 1515000000,
        	1033047047, 1083065017, 1016400000
    	)},
        {MonsterId.ID.AMMOKNIGHT,              new MonsterParamData(
	        MonsterId.ID.AMMOKNIGHT, "AMMOKNIGHT", "アンモナイト",
    	    MonsterSizeId.ID.SIZE_32, 129, false,
	        1160180200, 1150140090, 1110150080, 1240000000, EffectId.ID.SLASH, 1010214112, 1210000000,
        	1003003009, 1026054066, 1041100000
    	)},
        {MonsterId.ID.SAHUAGIN,              new MonsterParamData(
	        MonsterId.ID.SAHUAGIN, "SAHUAGIN", "サハギン",
    	    MonsterSizeId.ID.SIZE_32, 132, false,
	        1175185160, 1160150100, 1100160080, 1260000000, EffectId.ID.SLASH, 1012116308, 1215000000,
        	1009029021, 1014001049, 1028400000
    	)},
        {MonsterId.ID.MERMAN,              new MonsterParamData(
	        MonsterId.ID.MERMAN, "MERMAN", "マーマン",
    	    MonsterSizeId.ID.SIZE_32, 135, false,
	        1180185170, 1155140100, 1100160080, 1260000000, EffectId.ID.PUNCH, 1014112210, 1215000000,
        	1009003001, 1009030061, 1020300000
    	)},
        {MonsterId.ID.CORALKNIGHT,              new MonsterParamData(
	        MonsterId.ID.CORALKNIGHT, "CORAL KNIGHT", "サンゴソルジャー",
    	    MonsterSizeId.ID.SIZE_32, 138, false,
	        1165175185, 1155140090, 1120170080, 1260420000, EffectId.ID.SLASH, 1214110608, 1215405000,
        	1007025009, 1013037066, 1043500000
    	)},
        {MonsterId.ID.UNDINE,              new MonsterParamData(
	        MonsterId.ID.UNDINE, "UNDINE", "ウンディーネ",
    	    MonsterSizeId.ID.SIZE_32, 141, true,
	        1240240220, 1300300120, 1110710003, 1200460000, EffectId.ID.PUNCH, 1316414504, 1225415000,
        	1044044045, 1100030061, 1065400000
    	)},
        {MonsterId.ID.BATTLECRAB,              new MonsterParamData(
	        MonsterId.ID.BATTLECRAB, "BATTLE CRAB", "バトルクラブ",
    	    MonsterSizeId.ID.SIZE_32, 144, false,
	        1260310310, 1260250100, 1100700003, 1220000000, EffectId.ID.SLASH, 1018118218, 1205000000,
        	1050053003, 1083025045, 1003100000
    	)},
        {MonsterId.ID.BEASTKING,        new MonsterParamData(
	        MonsterId.ID.BEASTKING, "BEAST KING", "ケダモンキング",
    	    MonsterSizeId.ID.SIZE_40, 6, false,
	        1320280240, 1220220100, 1100600004, 1440000000, EffectId.ID.SHOCKWAVE, 1022118210, 1410000000,
        	1001035030, 1091044054, 1060500000
    	)},
        {MonsterId.ID.HIPPOPOTAMUS,   new MonsterParamData(
	        MonsterId.ID.HIPPOPOTAMUS, "HIPPOPOTAMUS", "ヒッポポタマスン",
    	    MonsterSizeId.ID.SIZE_40, 9, false,
	        1310310280, 1230240080, 1120700003, 1240320000, EffectId.ID.SHOCKWAVE, 1020118210, 1210305000,
        	1014014017, 1003015003, 1001200000
    	)},
        {MonsterId.ID.YETI,   new MonsterParamData(
	        MonsterId.ID.YETI, "YETI", "イエティ",
    	    MonsterSizeId.ID.SIZE_40, 12, false,
	        1290300270, 1250240120, 1100710003, 1240440000, EffectId.ID.SHOCKWAVE, 1018116510, 1210410000,
        	1050050049, 1040066065, 1058100000
    	)},
        {MonsterId.ID.CERBERUS,   new MonsterParamData(
	        MonsterId.ID.CERBERUS, "CERBERUS", "ケルベロス",
    	    MonsterSizeId.ID.SIZE_40, 15, false,
	        1280320250, 1310240140, 1100800002, 1180540000, EffectId.ID.SLASH, 1118312512, 1120510000,
        	1008044020, 1032019048, 1047000000
    	)},
        {MonsterId.ID.BIGEYE,   new MonsterParamData(
	        MonsterId.ID.BIGEYE, "BIG EYE", "ビッグアイ",
    	    MonsterSizeId.ID.SIZE_40, 18, true,
	        1280260260, 1310310100, 1100800002, 1400560000, EffectId.ID.SHOCKWAVE, 1014312412, 1425515000,
        	1011018044, 1080013015, 1067300000
    	)},
        {MonsterId.ID.BLAZZARD,   new MonsterParamData(
	        MonsterId.ID.BLAZZARD, "BLAZZARD", "ブレイザード",
    	    MonsterSizeId.ID.SIZE_40, 21, false,
	        1270300260, 1300260110, 1100780002, 1180280000, EffectId.ID.SHOCKWAVE, 1010114314, 1120220000,
        	1008009045, 1056012040, 1037200000
    	)},
        {MonsterId.ID.CLIONE,   new MonsterParamData(
	        MonsterId.ID.CLIONE, "CLIONE", "クリオネイア",
    	    MonsterSizeId.ID.SIZE_40, 24, true,
	        1280300220, 1320290120, 1100780002, 1200000000, EffectId.ID.SHOCKWAVE, 1316114412, 1225000000,
        	1009047047, 1009020017, 1016400000
    	)},
        {MonsterId.ID.LUCIFER,   new MonsterParamData(
	        MonsterId.ID.LUCIFER, "LUCIFER", "まおう（仮）",
    	    MonsterSizeId.ID.SIZE_40, 3, true,
	        1300320290, 1330330120, 1100940001, 1500000000, EffectId.ID.SHOCKWAVE, 1115315415, 1525000000,
            1012012012, 1061012016, 1068200000
        )},
        {MonsterId.ID.VOLGANUS,   new MonsterParamData(
	        MonsterId.ID.VOLGANUS, "VOLGANUS", "ヴォルガヌス",
    	    MonsterSizeId.ID.SIZE_32, 147, false,
	        1290330250, 1280200090, 1110700003, 1100000000, EffectId.ID.SHOCKWAVE, 1014116312, 1125000000,
        	1008035008, 1024077060, 1064000000
    	)},
        {MonsterId.ID.METALSLIME,                  new MonsterParamData(
	        MonsterId.ID.METALSLIME, "METAL SLIME", "メタルスライム",
    	    MonsterSizeId.ID.SIZE_20, 18, false,
        	1060090330, 1090330180, 1120300005, 1000000000, EffectId.ID.PUNCH, 1216416516, 1000000000,
        	1030013030, 1027070053, 1045100000
        )},
        {MonsterId.ID.GOLDSLIME,                  new MonsterParamData(
	        MonsterId.ID.GOLDSLIME, "GOLD SLIME", "ゴールドスライム",
    	    MonsterSizeId.ID.SIZE_16, 15, false,
	        1160130140, 1260260080, 1120300005, 1400000000, EffectId.ID.PUNCH, 1316416612, 1425000000,
        	1007007011, 1065022054, 1030600000
        )},
        {MonsterId.ID.DOCTORFISH,        new MonsterParamData(
	        MonsterId.ID.DOCTORFISH, "DOCTOR FISH", "ドクターフィッシュ",
    	    MonsterSizeId.ID.SIZE_20, 432, true,
	        1300160160, 1180180090, 1100300005, 1260000000, EffectId.ID.PUNCH, 1026310410, 1215000000,
        	1001051001, 1009007037, 1061400000
    	)}
    };


    /// <summary>
    /// Returns the record stored for id, or the ZERO record when id has no entry. Example:
    /// GetParam(MonsterId.ID.SLIME) finds its key and returns the SLIME row. An enum value with no
    /// row, such as one cast from an integer that matches no listed id, fails the ContainsKey check
    /// and gets the ZERO row instead. Callers therefore never get null or KeyNotFoundException from
    /// this method while ZERO stays in the table, but they cannot tell a real hit from the fallback
    /// except by checking the returned record.
    /// </summary>
    public static MonsterParamData GetParam( MonsterId.ID id ){
        // Checking first means an unknown id never reaches the indexer, which would throw
        // KeyNotFoundException. This costs a second hash lookup on each successful call.
        if (PARAM_MAP.ContainsKey(id)) {
            // Safe to index here because ContainsKey just confirmed the key, and nothing shown
            // changes the table between the two calls.
            return PARAM_MAP[ id ];
        }else{
            // Fallback path: the ZERO row acts as the default for every id missing from the table.
            // It does not depend on the requested id, so all unknown ids share this one record.
            return PARAM_MAP[ MonsterId.ID.ZERO ];
        }
    }

}
