using UnityEngine;

public class ArmorId
{
    public ArmorId() { }

    //鎧の総数取得
    public static int GetArmorNum()
    {
        // Excludes the ZERO placeholder from the armor total.
        return (int)ID.NUM - 1;
    }

    public static string GetFilePath()
    {
        return "Sprites/Unit/armor";
    }

    //ランダムに鎧を取得
    public static ID GetRandomArmor()
    {
        // The random range begins at ZERO + 1 so the placeholder is not the lower bound.
        ID armorId = (ID)RandomManager.Instance.GetIntRand((int)ID.ZERO + 1, (int)ID.NUM);
        return armorId;
    }

    public enum ID : int
    {
        /// <summary>
        /// Slot 0 means no armor. Keep it first so the count stays NUM - 1.
        /// </summary>
        ZERO,

        BRONZEARMOR, //青銅の鎧
        ROBE,        //ローブ
        FIGHTERSUIT, //エルフ戦士の服
        DRAGONSUIT, //ドラゴンスーツ
        FENGSHUIROBE, //風水ローブ
        HUNTERROBE, //ハンターローブ
        HOLYROBE, //聖女のローブ
        NINJA, //ニンジャ
        COCKHAT, //オンドリ
        ICEDRESS, //氷のドレス
        TAOIST, //道師のローブ
        BLACKROBE, //暗殺者ローブ
        PRIEST, //神父ローブ
        BERSERKERPANTS, //狂戦士
        KAPPASUIT, //カッパスーツ
        THELEAF, //一枚の葉
        ANGELSUIT, //天使のスーツ
        GHOSTROBE, //ゆーれいローブ
        HEATARMOR, //炎の鎧
        SQUIDDRESS, //イカスミの服
        MOLER, //モグラぐるみ
        GOLDARMOR, //黄金の鎧
        DEVILSUIT, //悪魔のスーツ
        ARABIAN, //アラビアの服
        PIRATES, //海賊の服
        DWARFARMOR, //ドワーフアーマー
        PALADINCAPE, //パラディンのマント
        DARKARMOR, //闇の鎧
        TWINTAILS, //ツインテールの服
        MERTAIL, //人魚のヒレ
        CHINADRESS, //チャイナドレス
        PRINCESSDRESS, //プリンセスドレス
        SUCCUBUS, //サキュバスの服
        FIGHTERPANTS, //戦士のズボン
        HOCKEYMASK, //ホッケーマスク
        EXPLORER, //探検服
        IDOLDRESS, //アイドルの服
        TUXEDO, //タキシード
        STRAWHAT, //麦わら帽子
        SUPERCAPE, //スーパーマント
        RIBBON, //リボン
        FRENCHMAID, //フレンチメイド
        SUGEGASA, //スゲ笠
        ANIMALPANTS, //獣皮のパンツ
        EBOSHI, //烏帽子
        MIKO, //みこ
        BLACKDRESS, //黒いドレス
        FORTUNEROBE, //易者のローブ
        SAMURAI, //侍のころも
        ROBOTARMOR, //機械の鎧
        REGENT, //女王のドレス
        VAMPIREROBE, //吸血鬼のマント
        CAMOSUIT, //迷彩の服
        IRONARMOR, //鉄の鎧
        SHOGUN, //将軍のころも
        HORSE, //馬の着ぐるみ
        AFRO, //アフロ
        PUNDITROBE, //学者のローブ
        SUMMONERROBE, //召喚士のローブ
        SCHOOLUNIFORM, //学生服
        NIGHTWEAR, //寝間着
        PRIMITIVEROBE, //原始人のロープ
        TONO, //領主の服
        FEATHERHAT, //羽付き帽子
        ASSASSINROBE, //暗殺者のマント
        CATEAR, //猫耳
        CLOWN, //ピエロ
        THIEFROBE, //盗賊のマント
        PRISONER, //囚人の服
        GAMBLINGCOAT, //ギャンブラーの服
        PARTYHAT, //パーティハット
        BUNNYGIRL, //バニーガール
        APRON, //エプロン
        CARDBOARD, //ダンボール
        PRESENTBOX, //プレゼントボックス
        TOWEL, //バスタオル
        ALIENSUIT, //宇宙人のスーツ
        VENOMSUIT, //猛毒スーツ

        /// <summary>
        /// Keep NUM last. New armor goes above it, or the count and random range will miss it.
        /// </summary>
        NUM,
    };
}
