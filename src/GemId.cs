/*
 * Lists gem ids, picks one at random through RandomManager, and builds a display string naming
 * each gem with the stat it raises.
 */
using UnityEngine;

public class GemId
{
    public GemId()
    {
    }

    public static GemId.ID GetRandomGem()
    {
        // The range starts at RUBY, the first value, and passes NUM as the upper bound; whether
        // GOLD can come up depends on whether GetIntRand leaves out that bound.
        GemId.ID gemId = (GemId.ID)RandomManager.Instance.GetIntRand((int)ID.RUBY, (int)ID.NUM);    //最後はゴールド
        return gemId;
    }

    public static string GetNameAndInfo( GemId.ID id, bool eng )
    {
        string strTable = string.Empty;

        // Any id without a case, such as NUM, leaves strTable empty, so the caller gets an empty
        // string; GOLD has no stat suffix.
        switch( id )
        {
            case ID.RUBY:           strTable = (eng)?"RUBY(ATK+1)":"ルビー（物攻+1）";              break;
            case ID.DIAMOND:        strTable = (eng)?"DIAMOND(DEF+1)":"ダイアモンド（物防+1）";     break;
            case ID.AMETHYST:       strTable = (eng)?"AMETHYST(INT+1)":"アメジスト（属攻+1）";      break;
            case ID.EMERALD:        strTable = (eng)?"EMERALD(MEN+1)":"エメラルド（属防+1）";       break;
            case ID.AQUAMARINE:     strTable = (eng)?"AQUAMARINE(SPD+1)":"アクアマリン（速さ+1）";  break;
            case ID.ROSEQUARTZ:     strTable = (eng)?"ROSEQUARTZ(LUK+1)":"ローズクォーツ（運気+1）";break;
            case ID.GOLD:           strTable = (eng)?"GOLD":"ゴールド";                             break;
        }

        return strTable;
    }

    public enum ID : int
    {
        RUBY,       //物攻
        DIAMOND,    //物防
        AMETHYST,   //属攻
        EMERALD,    //属防
        AQUAMARINE, //速さ
        ROSEQUARTZ, //運気

        GOLD,       //超レア

        NUM,
    };
}
