/*
 * Defines the element ids and the weakness rule between them: fire, water and leaf form a cycle,
 * and light and dark each beat the other.
 */
using UnityEngine;



//属性ID
public class ElementalId
{
    public enum ID : int
    {
        NONE,

        FIRE,
        WATER,
        LEAF,
        LIGHT,
        DARK,

        NUM,
    };


    public ElementalId()
    {
    }

    //サイズ
    public static int GetSize()
    {
        return (int)ID.NUM;
    }

    public static string GetIconFilePath()
    {
        return "Sprites/icon_elemental8x8";
    }

    //属性の強弱を取得 攻撃側の属性と守り側の属性で判定 攻撃側の属性に弱い場合{true}を返す
    public static bool IsWeak(ID attackerId, ID damagerId)
    {
        // NONE as attacker, or any defender other than the one listed for that attacker, gives
        // false; e.g. IsWeak(WATER, FIRE) is true, while IsWeak(FIRE, WATER) is false.
        switch (attackerId)
        {
            case ID.FIRE: return (damagerId == ID.LEAF);

            case ID.WATER: return (damagerId == ID.FIRE);

            case ID.LEAF: return (damagerId == ID.WATER);

            case ID.DARK: return (damagerId == ID.LIGHT);

            case ID.LIGHT: return (damagerId == ID.DARK);
            default: break;
        }
        return false;
    }
}
