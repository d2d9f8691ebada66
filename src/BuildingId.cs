/*
 * Maps a distance along the field to the building placed there, and gives building names and the
 * sprite sheet path. GetBuildingByDistance puts the castle at distance 0 and the apology house at
 * the distance FieldParamMaster gives. Elsewhere it repeats an eleven-slot pattern of buildings,
 * one every three units from distance 1. GetBuildingGroupRoopNum counts the completed repeats of
 * that same pattern.
 */
using UnityEngine;

public class BuildingId
{
    public enum ID : int
    {
        ZERO,

        FLOOR_EDGE,     //床の端
        KINGS_CASTLE,   //王の城 強制中断する扉マップへ行く
        WEAPON_SHOP,    //武器を購入できる
        ARMOR_SHOP,     //防具を購入できる
        SHIELD_SHOP,    //盾を購入できる
        ACCESSORY_SHOP, //装飾品を購入できる
        PET_SHOP,       //ペットを購入できる
        HOUSE,          //住民
        WARP_POINT,     //転送できる
        APOLOGY_HOUSE,  //謝罪小屋

        NUM,        
    };

    /// <summary>
    /// Returns the English label when eng is true, else the Japanese one; ZERO, NUM and any
    /// unlisted value give "?".
    /// </summary>
    public static string GetName(bool eng, BuildingId.ID id)
    {
        switch (id)
        {
            case BuildingId.ID.FLOOR_EDGE:          return (eng) ? "BLOCK":"壁";
            case BuildingId.ID.KINGS_CASTLE:        return (eng) ? "CASTLE":"ひまつぶ城";
            case BuildingId.ID.WEAPON_SHOP:         return (eng) ? "WEAPON SHOP":"武器屋";
            case BuildingId.ID.ARMOR_SHOP:          return (eng) ? "ARMOR SHOP":"防具屋";
            case BuildingId.ID.SHIELD_SHOP:         return (eng) ? "SHIELD SHOP":"盾屋";
            case BuildingId.ID.ACCESSORY_SHOP:      return (eng) ? "ORNAMENT SHOP":"アクセサリーショップ";
            case BuildingId.ID.PET_SHOP:            return (eng) ? "PET SHOP":"ペットショップ";
            case BuildingId.ID.HOUSE:               return (eng) ? "HOUSE":"民家";
            case BuildingId.ID.WARP_POINT:          return (eng) ? "WARP POINT":"転送屋";
            case BuildingId.ID.APOLOGY_HOUSE:       return (eng) ? "APOLOGY HOUSE":"謝罪小屋";

            default: return "?";
        }
    }

    public static string GetFilePath()
    {
        return "Sprites/Unit/building32x32";
    }

    public BuildingId()
    {
    }

    /// <summary>
    /// One building every 3 units and eleven buildings per group, so one full pattern spans 33
    /// units, counted from START_DISTANCE.
    /// </summary>
    const int BUILDING_INTERVAL = 3;
    const int GROUP_INTERVAL = 11;

    const int START_DISTANCE = 1;

    //最大ループ数
    public static int GetBuildingGroupRoopNum(int distance)
    {
        // Example: distance 70 gives (70 - 1) / 33 = 2 finished groups.
        int roopNum = (distance - START_DISTANCE) / (BUILDING_INTERVAL * GROUP_INTERVAL);
        if (roopNum < 0) roopNum = 0;

        return roopNum;
    }

    //建物のIDを取得
    public static ID GetBuildingByDistance(int distance)
    {
        //城の場合
        if (distance == 0)
        {
            // The castle check comes first, so distance 0 is the castle even if the apology
            // distance were also 0.
            return ID.KINGS_CASTLE;
        }
        //謝罪小屋の場合
        else if( distance == FieldParamMaster.GetApologyDistance())
        {
            return ID.APOLOGY_HOUSE;
        }
        else
        {
            distance -= START_DISTANCE;
        }

        // Distances between buildings yield ZERO; e.g. distance 10 becomes 9, divides by 3 to slot
        // 3 and gives ARMOR_SHOP, while distance 11 becomes 10 and gives ZERO.
        if (distance < 0) return ID.ZERO;
        if ((distance % BUILDING_INTERVAL) != 0) return ID.ZERO;

        distance = distance / BUILDING_INTERVAL;

        switch (distance % GROUP_INTERVAL)
        {
            case 0: return ID.WARP_POINT;
            case 1: return ID.WEAPON_SHOP;
            case 2: return ID.HOUSE;
            case 3: return ID.ARMOR_SHOP;
            case 4: return ID.WARP_POINT;
            case 5: return ID.SHIELD_SHOP;
            case 6: return ID.HOUSE;
            case 7: return ID.ACCESSORY_SHOP;
            case 8: return ID.WARP_POINT;
            case 9: return ID.PET_SHOP;
            case 10: return ID.HOUSE;

            default: break;
        }

        return ID.ZERO;
    }

    //壁の画像番号を取得する
    public static int GetFloorEdgePicIndex()
    {
        //はなれ座敷２
        return 1;
    }
}
