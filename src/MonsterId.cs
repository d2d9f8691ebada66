using UnityEngine;


public class MonsterId
{
    public MonsterId()
    {
    }

    //モンスターの総数取得
    public static int GetMonsterNum()
    {
        // Leaves out the ZERO "nothing" entry.
        return (int)ID.NUM - 1;
    }

    //ランダムにモンスターを取得
    public static ID GetRandomMonster()
    {
        // The range starts at ZERO + 1 so ZERO is not the lower bound.
        ID monsterId = (ID)RandomManager.Instance.GetIntRand((int)ID.ZERO + 1, (int)ID.NUM);
        return monsterId;
    }

    /// <summary>
    /// These values are used as numbers for counts and random picks. Inserting an entry in the
    /// middle shifts every later ID, so adding at the end, just above NUM, keeps the existing
    /// numbers.
    /// </summary>
    public enum ID : int
    {
        /// <summary>
        /// Must stay 0. The count and the random lower bound both skip it.
        /// </summary>
        ZERO,       //何もない

        SLIME,//スライム         
        HEATSLIME,//火スライム　　  
        GREENSLIME,//緑スライム　　  
        ALBINOSLIME,//白スライム　　  
        GOLDSLIME,//金スライム　　  
        PUDDINGSLIME,//プリンスライム　　  
        SHELLSLIME,//かたつむり　　  
        ICESLIME,//氷スライム　　  
        EARSLIME,//耳スライム　　  
        BADSLIME,//ヤンキースライム    
        LIQUIDSLIME,//液体スライム　　
        BUBBLESLIME,//泡スライム      
        POISONSLIME,//毒スライム　　
        MUDSLIME,//泥スライム　　
        METALSLIME,//鉄スライム　　
        ANGELSLIME,//天使スライム　　
        TWINSLIME,//ツインズスライム
        SLIMEWORKER,//仕事中のスライム
        GOBLIN,         //ゴブリン
        GOBLINKNIGHT,//槍ゴブリン
        GOBLINMAGE,//杖ゴブリン
        GOBLINFIGHTER,//向こう見ずなゴブリン
        BERSERKER,//狂戦士
        SLIMEKING,//スライムキング
        STICKSLIME,//棍棒スライム
        GOBLINKING,//ゴブリン王
        VENOMSLIME,//猛毒スライム

        /// <summary>
        /// Entries are grouped by kind of creature, but nothing in this code reads the grouping.
        /// Only the numeric order affects behavior.
        /// </summary>
        BUG,            //虫
        FEATHERBUG, //羽虫
        TADPOLE,      //オタマ
        HIPFROG,      //かえる
        ACORN, //どんぐり
        APPLEEYE, //アップルアイ
        MUSH, //きのこ
        SEEDBOY, //たねこ

        RAT,        //ねずみ
        MINICAT,    //子猫
        WHITECAT,    //白猫
        BLACKCAT, //黒猫


        RABBY,          //白うさぎアブる
        FIRERABBIT,     //ウサギ
        DOGGY,          //わんこ
        MINIBEAR, //子熊
        KNUCKLEBEAR, //熊五郎
        CHICK,  //ひよこ
        EYEBALL, //目玉
        MINIDEVIL, //子悪魔

        MISTWING,//霧の羽蝙蝠
        HEATWING, //炎の羽蝙蝠
        BAT,            //蝙蝠
        SNOWGIRL, //雪娘
        MASK,                   //面
        SKELETON,               //骸骨
        DARTSFISH, //トビウオ
        HERMITCRAB,             //ヤドカリ
        BALLOONBUG, //風船虫

        BUGKNIGHT, //虫の騎士
        SKULLBUG,
        KILLERBEE,              //殺人ビー

        HERCULES, //カブトムシ
        NEEDLEBUG,              //トゲトゲ虫
        WATERBUG, //ミズカマキリ
        MAYFLY, //カゲロウ
        SABERBUG, //サーベル虫
        ARMORBUG, //鎧虫

        FIRELIZARD, //蜥蜴
        SCORPION, //蠍
        MANTIS, //蟷螂
        SPIDER,                 //蜘蛛
        PINKSPIDER, //桃蜘蛛
        EARTHSPIDER, //土蜘蛛

        BIGSLUG, //ナメクジ
        GIANTWORM, //大蛆蟲
        DIRTY, //おたまじゃくし
        BUTTERFLY, //蝶
        BLACKFLY, //黒蝿
        FLY, //蝿
        KINGTADPOLE, //王オタマ

        BLUEGILL,       //魚
        SEASNAKE,               //ウミヘビ
        EARTHSNAKE, //土蛇
        CHIMERA, //キメラ
        DRAKE,                  //ドラゴン
        EARTHDRAKE, //アースドラゴン
        ICEDRAKE, //アイスドラゴン

        TWIGGY,                 //小枝
        BITEGRASS, //食い草
        GRASSY,                 //草
        MYSTERYFRUIT, //謎の果実
        BITEFLOWER, //食い花
        PUMPKINHEAD, //パンプキンヘッド
        JACK, //ジャック
        FLUFFY, //ふわふわ草
        WEEDY, //雑草
        MANDRAGORA, //マンドラゴラ
        CACTUS, //サボテン


        POISONMUSH, //毒茸
        CARROTKNIGHT, //人参騎士
        RADISHKNIGHT, //大根騎士
        TURNIP,                 //かぶ
        VASES,                  //植木鉢
        BAMBOOSHOOT, //たけのこ
        EVILPLATE, //悪い皿
        STUMPY,         //切り株
        ROCK, //岩

        SQUIRREL,               //りす
        BEAVER,                 //ビーバー
        TABBYCAT,             //三毛猫
        FLYINGCAT,              //フライング猫
        MOMONGA, //モモンガ

        LONGBEAR, //長い熊
        PRIMITIVEBEAR, //原始熊
        SLEEPYBEAR, //眠い熊

        POWERRABBIT, //パワーラビット
        BALLRABBIT, //ボールうさぎ
        STONERABBIT, //石うさぎ

        BEAST, //狼
        BEASTMAM, //ビーストマム
        SWORDBEAST, //剣の狼

        CHICKEN, //鳥
        CHICKENKNIGHT, //雉の騎士
        SUMODUCK, //相撲アヒル
        ROADRUNNER, //ダチョウ
        PANICBIRD, //狼狽せし鳥
        PHOENIX, //不死鳥
        FREEZER, //冷凍機
        WHITEBIRD, //白鳥
        GRIFFON, //鷲獅子

        BIRDMAN, //鳥人
        HARPY,          //ハーピー
        GARUDA, //ガルーダ

        UNICORN, //ユニコーン
        HORSEMAN, //馬面怪人
        CENTAUR,        //ケンタウロス
        LIONEL, //ライオンヘル
        MINOTAUR, //牛男

        SHEEPMAN, //羊男
        WOOL, //羊毛玉
        ALPACA, //アルパカ
        GIRAFFE, //キリン
        MONKY,                  //猿
        SLOTH, //ナマケモノ
        GORILLA,                //ゴリラ
        BEHEMOTH, //ベヒーモス

        NINETAILEDFOX,
        FLYEYE, //フライアイ
        DRONEEYE, //ドローンアイ
        DEVILEYE, //デビルアイ
        COLDEYE, //コールドアイ
        FLAME, //炎
        DROPEYE, //ドロップアイ
        SEEDEYE, //シードアイ
        WISP, //鬼火
        EVILEYE, //いびるアイ
        EYEWALKER, //アイウォーカー
        ARMSEYE,                //8コアイ

        FIREBALL, //火の玉
        MINIDAEMON, //小鬼
        DAEMON, //鬼
        DEVILARMOR, //悪魔鎧
        TROOPER, //悪魔兵隊
        SORCERER, //魔道士
        FAIRY, //妖精
        MEDUSA, //メデューサ
        LAMIA, //ラミア

        GOLEM, //ゴーレム
        CYCLOPS, //サイクロプス
        SNOWMAN, //雪だるま
        ZOMBIE, //ゾンビ
        MUMMY, //ミイラ
        PHANTOM, //怨霊
        GHOST, //ゆーれい
        GASCLOUD,               //ガスだま
        FREEZECLOUD, //冷気玉
        GLOOM, //影
        SALAMANDER, //火竜
        GHOSTKNIGHT, //幽霊剣士
        WITCH, //魔女

        CANDLEKNIGHT, //ロウソク
        CLAYMAN, //ねんどろいど
        NECROMANCER,    //ネクロマンサー
        SKULLDRAGON, //頭骨竜
        EASTER, //イースター島

        DAPHNIA, //ミジンコ
        DOCTORFISH,             //コイ
        JELLYFISH, //クラゲ
        FIREJELLY, //炎クラゲ
        TURTLER, //カメ
        OCTOPOD         ,       //足クラゲ
        DAGON, //ふんどし
        MERDINE,//おっさん
        MERMAID         , //人魚
        KILLERSERPENT, //殺し蛇
        KILLERANT, //殺し蟻
        CHAMELEON,              //カメレオン

        SOLDIERBUG, //兵隊虫
        SANDWARM, //砂巨蟲
        KAPPA, // 河童
        MANEATER, //食人プラント
        CACTUSBALL, //サボ玉
        KINGMUSH, //女王茸
        BITEDOG,  //バイトドッグ
        SHOEBILL,               //ハシビロ
        MOLER,                  //モグラ

        GRAGGART, //不良剣士
        NAUMANN, //スズメ騎兵
        BLADEHORSE, //飛刀馬
        OSTRICH, //駝鳥騎
        AHRIMAN, //魔獣アーリマン
        ARCDAEMON, //弓悪魔
        BRONZEKNIGHT, //青銅騎士+
        IRONKNIGHT, //重騎士
        SILVERKNIGHT, //銀騎士
        GOLDKNIGHT,     //黄金騎士

        BANDIT, //盗賊
        REDOGRE, //火オーガ
        BLUEOGRE, //水オーガ
        SATAN, //サタン
        PENEM, //ペーネミューデ
        SHADOW,         //シャドウ
        TOTEM, //トーテム
        GARGOYLE, //ガーゴイル
        LIZARDMAN, //リザードマン
        ANUBIS, //アヌビス
        GUARDIAN, //ガーディアン

        BLUEKNIGHT, //青騎士
        MYSTICKNIGHT, ///神秘の賢者
        SKULLKNIGHT, //骸骨騎士
        BALLOONGHOST, //風船幽霊
        DEATH, //死神
        AMMOKNIGHT, //大福騎士

        SAHUAGIN, //サメ人間
        MERMAN, //海人間
        CORALKNIGHT, //珊瑚騎士
        UNDINE, //水の精霊


        BATTLECRAB, //正義カニ
        BEASTKING, //獣の王
        HIPPOPOTAMUS, //河馬
        YETI, //イェティ
        CERBERUS, //ケルベロス
        BIGEYE,         //大目玉
        BLAZZARD, //焔の精霊
        CLIONE, //雷の精霊
        LUCIFER, //ルシファー
        MIMIC, //宝箱
        VOLGANUS,       //真紅な獣 火山

        /// <summary>
        /// Keep NUM last so GetMonsterNum and GetRandomMonster include every monster.
        /// </summary>
        NUM,
    };
}
