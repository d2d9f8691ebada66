/*
 * Draws a short string as a row of sprite glyphs, one child SpriteRenderer per character, then
 * plays a hop-and-hold animation before hiding itself. InitString rebuilds the glyph children with
 * the given alignment, while UpdateString swaps sprites in place when the length is unchanged.
 * DoAction starts a one-second timer that UpdateDamageLabel, called each frame by the owner,
 * counts down. The glyph sheet is loaded once and shared by all labels.
 */
using UnityEngine;
using System.Collections.Generic;

public class DamageLabel : MonoBehaviour
{
	private const string FONT_PATH = "Sprites/font8x9";
	private const float INTERVAL_X = 0.026f;

	private const float ACTION_COUNT = 1f;

	/// <summary>
	/// Maps each supported character to a cell of the glyph sheet. Characters not listed are drawn
	/// with cell 10, the same cell as "+".
	/// </summary>
	private static readonly Dictionary<string, int> CHAR_MAP = new Dictionary<string, int>
	{
		{ "0", 0 }, { "1", 1 }, { "2", 2 }, { "3", 3 }, { "4", 4 }, { "5", 5 }, { "6", 6 }, { "7", 7 }, { "8", 8 }, { "9", 9 },
		{ "+", 10 }, { "?", 11 }, { "E", 12 },
		{ "x", 13 }, { "p", 14 },
		{ "K", 15 }, { "M", 16 }, { "G", 17 }, { "T", 18 },
	};

	public enum ALIGN
	{
		ZERO,
		LEFT,
		CENTER,
		RIGHT
	}

	private static Sprite[] mSpriteArray = null;

	//==========================================================================================
	// パブリック変数

	public ALIGN FONT_ALIGN = ALIGN.LEFT;

	//==========================================================================================
	// プライベート変数

	private List<SpriteRenderer> mImageList = new List<SpriteRenderer>();

	private float mOpacity = 1f;

	private float mActionCount = 0;

	private float mBasePosY;

	private float mMoveX;

	//==========================================================================================
	// パブリック関数
	//==========================================================================================

	//==========================================================================================
	//　文字列を生成
	public void InitString(string str, ALIGN align)
	{
		mActionCount = 0;
		gameObject.SetActive(true);
		FONT_ALIGN = align;

		mImageList.Clear();
		// Destroy is deferred to the end of the frame, so the old children linger briefly. They
		// are already dropped from mImageList, so later calls only touch the new glyphs.
		foreach (Transform child in gameObject.transform) {
			GameObject.Destroy(child.gameObject);
		}

		int length = str.Length;
		float x = 0;
		// ZERO matches no case and starts at 0 like LEFT. CENTER centers on the origin: three
		// characters give x = -0.026, placing glyphs at -0.026, 0 and 0.026.
		switch (align) {
			case ALIGN.LEFT:	{	x = 0;							break;	}
			case ALIGN.CENTER:	{	x = -INTERVAL_X * (length - 1) / 2;	break;	}
			case ALIGN.RIGHT:	{	x = -INTERVAL_X * (length - 1);		break;	}
		}
		for (int i = 0; i < length; ++i) {
			GameObject obj = new GameObject();
			obj.transform.SetParent(transform);
			MyGameobjectUtil.SetLocalPosition(obj, x + INTERVAL_X * i, 0, 0);
			MyGameobjectUtil.SetLocalScaleXY(obj, 0.65f, 0.65f);
			SpriteRenderer sprite = obj.AddComponent<SpriteRenderer>();
			sprite.sprite = GetSprite(str.Substring(i, 1));
			sprite.sortingLayerName = "DamageLabel";
			// New glyphs inherit the opacity from SetOpacity but not the color or sorting order,
			// so those must be set again after a rebuild.
			if (mOpacity < 1f) {
				Color c = sprite.color;
				c.a = mOpacity;
				sprite.color = c;
			}
			mImageList.Add(sprite);
		}
	}

	//==========================================================================================
	//　文字列を更新
	public void UpdateString(string str)
	{
		mActionCount = 0;
		gameObject.SetActive(true);

		int length = str.Length;
		if (length != mImageList.Count) {
			InitString(str, FONT_ALIGN);
		} else {
			// A same-length update keeps each renderer's color and sorting order.
			for (int i = 0; i < mImageList.Count; ++i) {
				mImageList[i].sprite = GetSprite(str.Substring(i, 1));
			}
		}
	}

	//==========================================================================================
	//　動作
	public void DoAction(float moveX)
	{
		// IN
		mBasePosY = transform.position.y;
		// The world y at this moment is the base of the hop, and mMoveX is the sideways speed per
		// second.
		mMoveX = moveX;

		// SET
		mActionCount = ACTION_COUNT;
	}

	//==========================================================================================
	// 不透明度の変更
	public void SetOpacity(float opacity)
	{
		mOpacity = opacity;
		foreach (SpriteRenderer image in mImageList) {
			var color = image.color;
			color.a = opacity;
			image.color = color;
		}
	}

	//==========================================================================================
	//　カラーの更新
	public void SetColor(ColorId.ID id)
	{
		foreach (SpriteRenderer image in mImageList) {
			image.color = ColorMaster.GetColor(id);
		}
	}

	//==========================================================================================
	// sortingOrder の変更
	public void SetSortingOrder(int value)
	{
		foreach (SpriteRenderer image in mImageList) {
			image.sortingOrder = value;
		}
	}

	//==========================================================================================
	//　毎フレーム処理
	public void UpdateDamageLabel(float deltaTime)
	{
		if (mActionCount > 0) {
			mActionCount -= deltaTime;
			if (mActionCount <= 0) {
				mActionCount = 0;
				gameObject.SetActive(false);
			} else {
				Vector2 pos = gameObject.transform.position;

				// The ratio runs from 0 to 2 over the second but is capped at 0.75. After 0.25 s
				// it is 0.5 and the label peaks 0.125 above the base. From 0.375 s on, the cap
				// holds it about 0.088 above the base and stops the sideways drift until it hides
				// at 1 s.
				float ratio = (1f - mActionCount / ACTION_COUNT) * 2;
				if (ratio > 0.75f) {
					ratio = 0.75f;
				} else {
					pos.x += mMoveX * deltaTime;
				}
				pos.y = mBasePosY + 0.125f * Mathf.Sin(Mathf.PI * ratio);

				gameObject.transform.position = pos;
			}
		}
	}

	//==========================================================================================
	// プライベート関数

	private static Sprite GetSprite(string ch)
	{
		// 初回だけ
		if (mSpriteArray == null) {
			mSpriteArray = Resources.LoadAll<Sprite>(FONT_PATH);
		}

		int spriteIndex = 0;
		if (CHAR_MAP.ContainsKey(ch)) {
			spriteIndex = CHAR_MAP[ch];
		} else {
			spriteIndex = 10;
		}
		// If the sheet has fewer cells than the index, cell 0 is used instead.
		if (spriteIndex < mSpriteArray.Length) {
			return mSpriteArray[spriteIndex];
		}

		return mSpriteArray[0];
	}
}
