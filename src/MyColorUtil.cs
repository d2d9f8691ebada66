/*
 * Converts between Unity Colors and an int that packs three 0–255 channels into three-digit
 * decimal groups: 1255128000 is red 255, green 128, blue 0.
 */
using UnityEngine;

/** 色ユーティリティ */
public static class MyColorUtil
{
	/* 色情報を読んで作る */
	public static Color CreateColor(int myFormat)
	{
		return CreateColor((myFormat / 1000000) % 1000, (myFormat / 1000) % 1000, myFormat % 1000);
	}

	/* 色を作る */
	public static Color CreateColor(int r255, int g255, int b255)
	{
		return new Color(r255 / 255.0f, g255 / 255.0f, b255 / 255.0f);
	}

	/* 色形式に直す */
	public static int CreateColorValue(Color col)
	{
		int r255 = (int)(col.r * 255.0f + 0.5f);
		int g255 = (int)(col.g * 255.0f + 0.5f);
		int b255 = (int)(col.b * 255.0f + 0.5f);
		// The leading 1000000000 is dropped again on decoding by the % 1000 on the red group.
		return 1000000000 + r255 * 1000000 + g255 * 1000 + b255;
	}
}
