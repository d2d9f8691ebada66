using UnityEngine;

public class EquipPartId
{
    /// <summary>
    /// Starts at 0 with no placeholder. NUM gives the slot count.
    /// </summary>
    public enum ID : int
    {
        WEAPON,     //武器
        SHIELD,     //盾
        ARMOR,      //鎧
        ACCESSORY,  //装飾品
        PET,        //ペット

        NUM,
    };

    public EquipPartId()
    {
    }
}
