using UnityEngine;


public class SkillTypeId
{
    //スキル固有のタイプ
    public enum ID : int
    {
        ZERO,

        /// <summary>
        /// The comments give each type's value form, where n is the stored number.
        /// </summary>
        ADD_VALUE,          // -999 + n
        ADD_PERCENT,        // -99% + n%
        ADD_LEVEL,          // LV-9 + n

        PERCENT, // HPn％（例：８０％＝８０）
        LEVEL,     // HPLVn

        SPECIAL, //特殊


    };

    public SkillTypeId()
    {
    }
}
