/*
 * Holds one weapon's table row and unpacks its packed decimal fields into attack ratios, element
 * ids and values, and skill ids. Each packed int stores its fields in fixed groups of decimal
 * digits, read back with division and modulo. GetElementalValue combines GetElementalIdByRank and
 * GetElementalValueByRank to look up an element by id.
 */
using UnityEngine;

public class WeaponParamData
{
    //------------------------------------------------

    public WeaponId.ID mWeaponId;

    public string mNameEng;                       //英語名称
    public string mNameJpn;                       //日本語名称

    public int mPicNo;                            //Picフィールドの何番目か

    public int mPhysicalElementalWeight;          //物理（千万）・属性（万千百）の攻撃割合、確率（十一の位）
    public int mElm1st2nd3rd;                     //属性攻撃　属性ID（千万）・力（百万十万）
    public int mSkill1st2nd3rd;                   //特技

    public EffectId.ID mAttackEffectId;           //攻撃エフェクトID

    //------------------------------------------------

    public WeaponParamData(
        WeaponId.ID weaponId,
        string nameEng,
        string nameJpn,
        int picNo,
        int physicalElementalWeight,
        int elm1st2nd3rd,
        int skill1st2nd3rd,
        EffectId.ID attackEffectId
        )
    {
        mWeaponId = weaponId;

        mNameEng = nameEng;
        mNameJpn = nameJpn;

        mPicNo = picNo;

        mPhysicalElementalWeight = physicalElementalWeight;
        mElm1st2nd3rd = elm1st2nd3rd;
        mSkill1st2nd3rd = skill1st2nd3rd;

        mAttackEffectId = attackEffectId;
    }

    //物理攻撃の割合
    public int GetPhysicalAttackRatio()
    {
        // Digits are split into groups of three: 50050010 gives physical 50, elemental 50 and
        // weight 10.
        return (mPhysicalElementalWeight / (1000 * 1000))%1000;
    }

    //属性攻撃の割合
    public int GetElementalAttackRatio()
    {
        return (mPhysicalElementalWeight / (1000))%1000;
    }

    //攻撃する確率の割合
    public int GetWeight()
    {
        return mPhysicalElementalWeight % 1000;
    }

    //属性ID（属性が高い順に）
    public ElementalId.ID GetElementalIdByRank( int rank )
    {
        int value = 0;

        // Each rank uses three digits, an id digit and then a two-digit value, with the first rank
        // highest; e.g. 150230000 holds FIRE 50, WATER 30 and an empty third rank. An id digit of
        // 0 or 6 to 9, or a rank outside 0 to 2, gives NONE.
        switch( rank )
        {
            case 0:
                value = (mElm1st2nd3rd / (100000000)) %10;
                break;

            case 1:
                value = (mElm1st2nd3rd / (100000)) % 10;
                break;

            case 2:
                value = (mElm1st2nd3rd / (100)) % 10;
                break;
        }

        //属性IDとして有効かどうかチェック。
        if (0 < value && value < (int)ElementalId.ID.NUM )
        {
            return (ElementalId.ID)value;
        }

        return ElementalId.ID.NONE;
    }

    //属性値（属性が高い順に）
    public int GetElementalValueByRank(int rank)
    {
        int value = 0;

        // Same layout as GetElementalIdByRank: 150230000 gives 50 for rank 0 and 30 for rank 1.
        switch (rank)
        {
            case 0:
                value = ( mElm1st2nd3rd / (1000 * 1000)) % 100;

                //属性IDが0で、属性値が入っている場合（表記ミス）「記号」で設定されていると仮定して、値を「記号」だと思って処理する
                if (value == 0 )
                {
                    // Example: 100000000 has FIRE in rank 0 but value 0, so rank 0 reports 100.
                    if ((mElm1st2nd3rd / (100000000)) % 10 > 0)
                    {
                        value = 100;    //「○」
                    }
                }
                break;

            case 1:
                value = (mElm1st2nd3rd / (1000)) % 100;
                if (value == 0)
                {
                    if ((mElm1st2nd3rd / (100000)) % 10 > 0)
                    {
                        value = 100;    //「○」
                    }
                }
                break;

            case 2:
                value = mElm1st2nd3rd % 100;
                if (value == 0)
                {
                    if ((mElm1st2nd3rd / (100)) % 10 > 0)
                    {
                        value = 100;    //「○」
                    }
                }
                break;
        }

        return value;
    }

    //属性値を属性IDで取得
    public int GetElementalValue( ElementalId.ID id )
    {
        // Ranks are read in order and the search stops at the first NONE, so an id placed after an
        // empty rank is never found; with 150230000, WATER returns 30 and LEAF returns 0.
        for( int i = 0; i < 3; i++ )
        {
            ElementalId.ID elementalId = GetElementalIdByRank(i);

            //IDが０なので終了
            if( elementalId == ElementalId.ID.NONE )
            {
                return 0;
            }

            //IDがどこかにあった
            if( elementalId == id )
            {
                return GetElementalValueByRank(i);
            }
        }

        //IDが存在しないので、0を返す
        return 0;
    }


    //特技　
    public SkillId.ID GetSkillId( int index )
    {
        int value = 0;

        // Holds three three-digit skill ids, the first in the highest group; e.g. 1002000 gives
        // ADD_HP, ADD_ATK and ZERO. An id at or above NUM, or an index outside 0 to 2, gives ZERO.
        switch (index)
        {
            case 0:
                value = mSkill1st2nd3rd / (1000 * 1000) % 1000;
                break;

            case 1:
                value = mSkill1st2nd3rd / (1000) % 1000;
                break;

            case 2:
                value = mSkill1st2nd3rd % 1000;
                break;
        }

        //IDとして有効かどうかチェック。
        if (0 <= value && value < (int)SkillId.ID.NUM )
        {
            return (SkillId.ID)value;
        }

        return SkillId.ID.ZERO;
    }
}
