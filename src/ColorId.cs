using UnityEngine;

public class ColorId
{
    public enum ID : int
    {
        /// <summary>
        /// Placeholder at 0. Real colors begin at 1.
        /// </summary>
        ZERO,

        WHITE,          //白
        GRAY,           //灰
        BLACK,          //黒

        /// <summary>
        /// The five element colors follow the same order as ElementalId.
        /// </summary>
        FIRE,
        WATER,
        LEAF,
        LIGHT,
        DARK,

        //--------- 空

        SKY_BLUE,       //昼空
        SKY_ORANGE,     //夕焼け空
        SKY_WINTER,     //冬空 灰色
        SKY_NIGHT,      //夜空
        SKY_MIDNIGHT,   //夜中の空
        SKY_FOREST,     //森の空 緑
        SKY_CAVE,       //地下空 
        SKY_VOLCANO,    //火山空


        //--------- 背景
        BG_GRASS1_GREEN,    //元気な草 緑色
        BG_GRASS2_PINK,     //桃色
        BG_GRASS3_DARKGREEN,//深緑
        BG_GRASS4_ORANGE,   //土色 オレンジ
        BG_GRASS5_WHITE,    //白
        BG_GRASS6_RED,      //赤
        BG_GRASS7_ICE,      //水色
        BG_GRASS8_DRY,      //枯れた草 灰色
        BG_GRASS9_YOBI,     //予備編集




        /// <summary>
        /// Keep NUM last so it counts every color entry.
        /// </summary>
        NUM,
    };
}
