using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The colour of each ColorId, in MyColorUtil's RRRGGGBBB form.
/// </summary>
public class ColorMaster
{
	/// <summary>
	/// ZERO and BG_GRASS9_YOBI hold the same value as WHITE, so both show white. A repeated key
	/// would make the first use of the class throw TypeInitializationException.
	/// </summary>
	private static readonly Dictionary<ColorId.ID, int> COLOR_MAP = new Dictionary<ColorId.ID, int>() {
		{ ColorId.ID.ZERO,                1255255255 },
		{ ColorId.ID.WHITE,               1255255255 },	//白
		{ ColorId.ID.GRAY,                1128128128 },	//灰
		{ ColorId.ID.BLACK,               1000000000 },	//黒
		{ ColorId.ID.FIRE,                1255064032 },
		{ ColorId.ID.WATER,               1064128255 },
		{ ColorId.ID.LEAF,                1064208064 },
		{ ColorId.ID.LIGHT,               1255240096 },
		{ ColorId.ID.DARK,                1160064224 },
		{ ColorId.ID.SKY_BLUE,            1128200255 },	//昼空
		{ ColorId.ID.SKY_ORANGE,          1255160096 },	//夕焼け空
		{ ColorId.ID.SKY_WINTER,          1176184192 },	//冬空 灰色
		{ ColorId.ID.SKY_NIGHT,           1032040096 },	//夜空
		{ ColorId.ID.SKY_MIDNIGHT,        1008008032 },	//夜中の空
		{ ColorId.ID.SKY_FOREST,          1112176112 },	//森の空 緑
		{ ColorId.ID.SKY_CAVE,            1048040040 },	//地下空
		{ ColorId.ID.SKY_VOLCANO,         1128040024 },	//火山空
		{ ColorId.ID.BG_GRASS1_GREEN,     1080192064 },	//元気な草 緑色
		{ ColorId.ID.BG_GRASS2_PINK,      1255160192 },	//桃色
		{ ColorId.ID.BG_GRASS3_DARKGREEN, 1032112048 },	//深緑
		{ ColorId.ID.BG_GRASS4_ORANGE,    1208128064 },	//土色 オレンジ
		{ ColorId.ID.BG_GRASS5_WHITE,     1240240240 },	//白
		{ ColorId.ID.BG_GRASS6_RED,       1208048048 },	//赤
		{ ColorId.ID.BG_GRASS7_ICE,       1160224255 },	//水色
		{ ColorId.ID.BG_GRASS8_DRY,       1152144120 },	//枯れた草 灰色
		{ ColorId.ID.BG_GRASS9_YOBI,      1255255255 },	//予備編集
	};

	/// <summary>
	/// An id with no entry gives white.
	/// </summary>
	public static Color GetColor(ColorId.ID id)
	{
		int value;
		// An id with no entry, including an int cast outside the enum, takes WHITE's value. WHITE
		// must stay in the map or this lookup throws KeyNotFoundException.
		if (!COLOR_MAP.TryGetValue(id, out value)) {
			value = COLOR_MAP[ColorId.ID.WHITE];
		}
		return MyColorUtil.CreateColor(value);
	}
}
