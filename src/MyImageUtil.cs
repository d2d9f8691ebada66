using UnityEngine;
using UnityEngine.UI;

/** イメージユーティリティ */
public static class MyImageUtil
{
	/* 不透明度を設定 */
	public static void SetOpacity(Image image, float opacity)
	{
		// color is a struct copy, and only the assignment back changes the image.
		Color color = image.color;
		color.a = opacity;
		image.color = color;
	}
}
