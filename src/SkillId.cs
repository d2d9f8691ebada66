using UnityEngine;


public class SkillId
{
    //スキル    -130〜130の値を取る
    public enum ID : int
    {
        /// <summary>
        /// Dummy at 0. WeaponParamData returns it for empty or out-of-range skill digits.
        /// </summary>
        ZERO = 0,//ダミー

        ADD_HP, //HP強化
        ADD_ATK, //力強化
        ADD_DEF, //守り強化
        ADD_INT, //魔法強化
        ADD_MEN, //魔防強化
        ADD_SPD, //早さ強化
        ADD_LUK, //運気上昇
        ADD_FIRE, //火自動回復
        ADD_WATER, //水自動回復
        ADD_LEAF, //風自動回復

        ADD_LIGHT, //光自動回復
        ADD_DARK, //闇自動回復

        ADD_MOVE, //移動教官
        ADD_TACKLE, //タックル強化

        LUCKY_PUNCH, //幸運の一撃
        ACROBAT, //体術の心得
        BODYSLAM, //のしかかり
        TACTICS, //戦略の心得
        FENG_SHUI, //風水の心得

        HEAT_SABER, //ヒートセイバー
        AQUA_SABER, //オーシャンセイバー
        EARTH_SABER, //アースセイバー
        HOLY_SABER, //ホーリーセイバー
        BLACK_SABER, //ブラックセイバー

        COUNTER, //カウンター
        REFLECTION, //反射の心得

        POISON_ATTACK, //毒付加
        STUN_ATTACK, //麻痺付加
        CRITICAL_UP, //急所の心得
        EXP_UP, //経験値アップ
        DROP_UP, //ドロップアップ
        GOLD_UP, //ゴールドアップ
        DEATH_MARCH, //デスマーチ
        PROVOKE, //挑発
        RUSH, //突進力アップ
        ESCAPE, //逃げ足
        GUTS, //ド根性
        FULL_GUARD, //完全防御
        NO_GUARD, //ノーガード
        WALL, //城壁
        MAGIC_BARRIER, //魔法膜
        MINDLESSLY, //むしむし
        LUK_ASSIGNMENT, //運命共同体
        WEAK_UP, //弱点アップ
        RESISTANCE_UP, //霊破の心得
        SURPRISE_ATTACK, //奇襲アップ
        FINISH_ATTACK, //とどめの一撃
        RANDOM_ATTACK, //乱れ撃ちの極意
        POWER_STEP, //パワーステップ

        SPEED_STEP, //スピードステップ
        VERVE,      //気迫
        RAGE,       //怒り

        GUARD_POSE, //ガードポーズ

        /// <summary>
        /// Order matters because weapons store these IDs as three-digit numbers. An insertion
        /// shifts every later ID.
        /// </summary>
        LOVELY, //かわいい　バグ

        /// <summary>
        /// Must stay below 1000 so each ID fits in the three-digit slots that weapons use.
        /// </summary>
        NUM,
    };

    public SkillId()
    {
    }

    public static SkillId.ID GetRandomSkill()
    {
        // The range starts after ZERO so the dummy skill is not the lower bound.
        SkillId.ID skillId = (SkillId.ID)RandomManager.Instance.GetIntRand((int)ID.ZERO + 1, (int)ID.NUM);
        return skillId;
    }
}
