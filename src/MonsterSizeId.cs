/*
 * Turns a monster size class into three linked values: the sprite edge length, a smaller collider
 * size, and the sprite sheet path. All three switches must be kept in step when a size is added.
 * YUSEI_16 shares the 16-pixel numbers but loads its own sheet.
 */
using UnityEngine;


public class MonsterSizeId
{
    public enum ID : int
    {
        SIZE_16,
        YUSEI_16,
        SIZE_20,
        SIZE_32,
        SIZE_40,

        NUM,
    };

    public MonsterSizeId()
    {
    }

    //画像サイズを取得
    public static float GetImageSize(MonsterSizeId.ID size)
    {
        // SIZE_16 and YUSEI_16 fall through to one return; NUM or an unlisted value falls to the
        // 16 default below.
        switch (size)
        {
            case MonsterSizeId.ID.SIZE_16:
            case MonsterSizeId.ID.YUSEI_16:
                return 16;

            case MonsterSizeId.ID.SIZE_20:
                return 20;

            case MonsterSizeId.ID.SIZE_32:
                return 32;

            case MonsterSizeId.ID.SIZE_40:
                return 40;

            default:
                break;
        }

        return 16;
    }

    //コライダーのサイズを取得
    public static float GetColliderSize(MonsterSizeId.ID size)
    {
        // Colliders are smaller than the image, e.g. 32 becomes 18; an unlisted size gets 4.
        switch (size)
        {
            case MonsterSizeId.ID.SIZE_16:
            case MonsterSizeId.ID.YUSEI_16:
                return 14;

            case MonsterSizeId.ID.SIZE_20:
                return 14;

            case MonsterSizeId.ID.SIZE_32:
                return 18;

            case MonsterSizeId.ID.SIZE_40:
                return 24;

            default:
                break;
        }

        return 4;
    }

    //画像のファイル名を取得
    public static string GetFilePath(MonsterSizeId.ID size)
    {
        // An unlisted size returns an empty path.
        switch (size)
        {
            case MonsterSizeId.ID.SIZE_16:      return "Sprites/Unit/monster16x16";
            case MonsterSizeId.ID.YUSEI_16:     return "Sprites/Unit/yusei16x16";
            case MonsterSizeId.ID.SIZE_20:      return "Sprites/Unit/monster20x20";
            case MonsterSizeId.ID.SIZE_32:      return "Sprites/Unit/monster32x32";
            case MonsterSizeId.ID.SIZE_40:      return "Sprites/Unit/monster40x40";
            default:break;
        }

        return string.Empty;
    }
}
