using UnityEngine;

public class ShieldId
{
    public ShieldId() { }

    //盾の総数取得
    public static int GetShieldNum()
    {
        // The ZERO placeholder is not counted as a shield.
        return (int)ID.NUM - 1;
    }

    public static string GetFilePath()
    {
        return "Sprites/Unit/shield";
    }

    //ランダムに盾を取得
    public static ID GetRandomShield()
    {
        // Picks from ZERO + 1 so the placeholder is not the lower bound.
        ID shieldId = (ID)RandomManager.Instance.GetIntRand((int)ID.ZERO + 1, (int)ID.NUM);
        return shieldId;
    }

    public enum ID : int
    {
        /// <summary>
        /// Means no shield. It must stay at 0.
        /// </summary>
        ZERO,

        BRONZESHIELD, //青銅の盾
        BUCKLER, //小盾
        HEAVYSHIELD, //大きな盾
        FLOWERSHIELD, //花の盾
        WINGSHIELD, //羽根の盾
        PODLID, //ポッドの蓋
        SKULLGUARD, //骸骨ニの盾
        DIAMONDSHIELD, //ダイヤの盾
        BALLSHIELD, //球の盾
        GRAVESTONE, //墓石
        LIONHEAD, //ライオン頭
        FIRESHIELD, //炎の盾
        ICESHIELD, //氷の盾
        LEAFSHIELD, //葉っぱの盾
        BRIGHTSHIELD, //光の盾
        BLACKSHIELD, //暗黒の盾
        BLOODSHIELD, //血の盾
        DEVILSHIELD, //悪魔の盾
        SLIMESHIELD, //スライムの盾
        NETGUARD, //網ガードtype2
        SALMONROE, //鮭ロー
        SEAURCHIN, //ウニ貝
        SONICSHIELD, //音速の盾
        BEGINNERSHIELD, //初心者の盾
        CAKEGUARD, //ケーキガード
        BELLGUARD, //ベルガード
        SHELL, //貝の盾
        TIRE, //タイヤ
        LADDER, //梯子
        BEER, //ビール
        METALSHIELD, //鉄の盾
        BIGSHIELD, //大きな盾2
        HOLYGUARD, //聖ガード
        HARDSHIELD, //硬い盾
        CROSSSHIELD, //クロスの盾
        BLOCKSHIELD, //ブロックの盾
        FIRSTAIDKIT, //救急箱
        HEROSHIELD, //英雄盾
        MINIMUMSHIELD, //ミニマムの盾
        MIRRORSHIELD, //鏡の盾
        SEEDSHIELD, //種ノ盾 
        OCTOPUS, //イカ
        SUNGUARD, //太陽ガード
        MOONGUARD, //月ガード
        CRABHAND, //カニの手
        FAN, //うちわ
        RIOTSHIELD, //暴徒鎮圧用の盾
        REDSHIELD, //赤の盾
        BLUESHIELD, //青の盾
        GREENSHIELD, //緑の盾
        BAG, //袋
        RABBITFACE, //うさぎの顔
        IRONSHIELD, //鉄の盾２
        GOLDSHIELD, //金の盾
        SILVERSHIELD, //銀の盾
        THORNSHIELD, //茨の盾
        REFLECTGUARD, //反射ガード
        CHICK, //ひよこ
        EARTHGUARD, //土の盾
        HEATGUARD, //炎の盾
        AQUAGUARD, //水の盾
        LEAFGUARD, //葉っぱの盾
        LIGHTGUARD, //光の盾
        DARKGUARD, //闇の盾
        FLUFFYGUARD, //毛玉ガード
        SHELLGUARD, //貝ガード
        APPLEGUARD, //リンゴガード
        SNAKESHIELD, //蛇の盾
        MUSHSHIELD, //茸の盾
        BONESHIELD, //骨の盾
        BEETLESHIELD, //カブトムシの盾
        ANCIENTSHIELD, //古代の盾

        /// <summary>
        /// Keep NUM last. New shields go above it.
        /// </summary>
        NUM,
    };
}
