/*
 * Holds one field's settings and unpacks the values that are packed into single ints as groups of
 * decimal digits. Picture indexes are four two-digit groups in one int. Encounter monsters are
 * three-digit groups, three in each of two ints. GetEncountMonster reads one group and uses
 * MonsterId.ID.ZERO when the value is outside the MonsterId range, and GetEncountBoss reads the
 * last group.
 */
using UnityEngine;

//--------------------------------------------------------------------
// フィールドのパラメータのデータ(各部の値は桁で扱う)(0ベースならsubstringを使用する)
//--------------------------------------------------------------------
public class FieldParamData
{

    // 距離数
    public int mStartDistance = 0;

    // フィールド名
    public string mNameEng = null;
    public string mNameJpn = null;

    // BGM
    public SoundId.ID mBgm = SoundId.ID.NUM;

    // 絵 0:sea1_up 1:sea1_low 2:sea2_up 3:sea2_low
    public int mPicIndexes = 0;

    // オプション値
    public int mOptionValue = 0;

    // 出現モンスター
    public int mEncount1st2nd3rd = 0;
    public int mEncount4th5thBoss = 0;

    // コンストラクタ
    public FieldParamData(
        int startDistance, string nameEng, string nameJpn, SoundId.ID bgm,
        int picIndexes, int optionValue, int encount1st2nd3rd, int encount4th5thBoss)
    {
        this.mStartDistance = startDistance;
        this.mNameEng = nameEng;
        this.mNameJpn = nameJpn;
        this.mBgm = bgm;
        this.mPicIndexes = picIndexes;
        this.mOptionValue = optionValue;
        this.mEncount1st2nd3rd = encount1st2nd3rd;
        this.mEncount4th5thBoss = encount4th5thBoss;
    }

    // 絵を取り出す
    public int GetPicIndex(int part)
    {
        // A part outside 0 to 3 matches no case and returns 0.
        switch (part)
        {
            case 0: return (this.mPicIndexes / 1000000) % 100;
            case 1: return (this.mPicIndexes / 10000) % 100;
            case 2: return (this.mPicIndexes / 100) % 100;
            case 3: return this.mPicIndexes % 100;
        }

        return 0;
    }

    // 出現モンスター(0-2:1st-3rd 3-5:4th-5thボス)  0はゼロ手。とりあえずID自身に持たせる。
    public MonsterId.ID GetEncountMonster(int index)
    {
        int value = 0;
        switch (index)
        {
            case 0: value = this.mEncount1st2nd3rd / 1000000 % 1000; break;
            case 1: value = this.mEncount1st2nd3rd / 1000 % 1000; break;
            case 2: value = this.mEncount1st2nd3rd % 1000; break;
            case 3: value = this.mEncount4th5thBoss / 1000000 % 1000; break;
            case 4: value = this.mEncount4th5thBoss / 1000 % 1000; break;
            case 5: value = this.mEncount4th5thBoss % 1000; break;
        }

        // MonsterIDの範囲内ならその値に従う
        if (0 <= value && value < (int)MonsterId.ID.NUM)
        {
            return (MonsterId.ID)value;
        }

        return MonsterId.ID.ZERO;
    }
    public MonsterId.ID GetEncountBoss()
    {
        // The boss is slot 5, the lowest three digits of mEncount4th5thBoss.
        return this.GetEncountMonster(5);
    }

}
