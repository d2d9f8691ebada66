using UnityEngine;

public class AccessoryId
{
    public AccessoryId() { }

    //アクセサリの総数取得
    public static int GetAccessoryNum()
    {
        // ZERO is not a real accessory, so it is left out of the count.
        return (int)ID.NUM - 1;
    }

    /// <summary>
    /// This is a Resources-style sprite sheet path. It is relative, with no extension.
    /// </summary>
    public static string GetFilePath()
    {
        return "Sprites/Unit/accessory";
    }

    //ランダムにアクセサリを取得
    public static ID GetRandomAccessory()
    {
        // The lower bound starts after ZERO so the dummy entry is never the minimum pick. Whether
        // NUM itself can come back depends on GetIntRand's upper bound.
        ID accessoryId = (ID)RandomManager.Instance.GetIntRand((int)ID.ZERO + 1, (int)ID.NUM);
        return accessoryId;
    }

    public enum ID : int
    {
        /// <summary>
        /// Placeholder meaning no accessory. It must stay at 0 so the count and random range stay
        /// correct.
        /// </summary>
        ZERO,

        LIFERING, //命の指輪
        POWERRING, //力の指輪
        GUARDRING, //守りの指輪
        MAGICALRING, //魔法の指輪
        BARRIERRING, //魔防の指輪
        QUICKRING, //早さの指輪
        LUCKYRING, //幸運の指輪
        FIRERING, //炎の指輪
        WATERRING, //水の指輪
        LEAFRING, //風の指輪
        LIGHTRING, //光の指輪
        DARKRING, //闇の指輪
        HEARTRING, //心の指輪
        FEATHERRING, //羽の指輪
        CRYSTALRING, //水晶の指輪
        BLOODRING, //血の指輪
        SKULLRING, //骸骨の指輪
        ELEMENTALRING, //元素の指輪
        HEATBANGLE, //灼熱のバングル
        AQUABANGLE, //海水のバングル
        EARTHBANGLE, //大地のバングル
        BRIGHTBANGLE, //閃光のバングル
        DARKNESSBANGLE, //暗黒のバングル
        THIEFBANGLE, //盗賊のバングル
        GAUNTLET, //ガントレット
        GIANTBANGLE, //巨人のバングル
        FIREMEDAL, //炎のメダル
        WATERMEDAL, //水のメダル
        LEAFMEDAL, //風のメダル
        LIGHTMEDAL, //光のメダル
        DARKMEDAL, //闇のメダル
        ANGELWING, //天使の翼
        RADAR, //レーダー
        MOUTHPIECE, //マウスピース
        SCORPIONTAIL, //サソリの尻尾
        AMULET, //アミュレット
        TALISMAN, //お札
        FLYINGBOOTS, //翼の生えた靴
        DASHSHOES, //脚力の靴
        CHARM, //お守り
        PROTECTOR, //冒険のお守り
        STONE, //秘密の石
        LUCKYSTONE, //化石
        RECOVERYRING, //回復の指輪
        BLESSBANGLE, //祝福のバングル
        DUMBBELL, //ダンベル
        LANTERN, //ランプ
        FRIEDCHICKEN, //フライドチキン
        LOUPE, //虫メガネ
        SPIKESHOES, //トゲトゲの靴
        GOLDRING, //黄金の指輪
        WRISTBAND, //リストバンド
        EYEBALL, //目玉
        POISONMUSH, //毒キノコ
        DEVILSHORN, //悪魔の角
        HOLYWATER, //聖水
        POT,        //壷
        SOFTSERVE,  //おだんご
        ACORN,      //どんぐり
        RICEBALL,   //おにぎり
        MEDICINE,   //教団秘薬
        HERB,       //薬草
        EGG,        //タマゴ

        //元素の増幅器
        AMPLIFIERFIRE,
        AMPLIFIERWATER,
        AMPLIFIERLEAF,
        AMPLIFIERLIGHT,
        AMPLIFIERDARK,

        /// <summary>
        /// NUM must stay last. The count and the random range are both derived from it, so new
        /// accessories go above it.
        /// </summary>
        NUM,
    };
}
