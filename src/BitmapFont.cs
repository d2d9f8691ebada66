/*
 * Renders a string as a row of Image children, one per character, each made from a prefab and
 * given a sprite from the sheet chosen by FONT_TYPE. Awake sets the glyph size and step for that
 * font type, so InitString depends on Awake having run. InitString rebuilds every child, while
 * UpdateString only swaps sprites when the length is unchanged. The sprite sheets are loaded once
 * into static arrays that all instances share. Opacity is kept in mOpacity and reapplied on a
 * rebuild, but a color set with SetColor is replaced by INIT_COLOR whenever the row is rebuilt.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class BitmapFont : MonoBehaviour {

	// ---------------------------------------------------

	public GameObject PREFAB_IMAGE_OBJECT;

	public enum ALIGN{
		ZERO,
		LEFT,
		CENTER,
		RIGHT,
	}
	public ALIGN FONT_ALIGN = ALIGN.LEFT;

	public enum TYPE{
		FONT_8X10,
		FONT_7X9,
	}
	public TYPE FONT_TYPE;



	public enum COLOR_TYPE{
		FONT,
		BOARD,
		BUTTON,
		WHITE,
		BLACK,
	}
	public COLOR_TYPE INIT_COLOR;

	// ---------------------------------------------------

	private List<Image> mImageList = new List<Image>();

	private float mOpacity = 1.0f;

	private float mFontWidth = 8.0f;
	private float mFontHeight = 10.0f;
	/// <summary>
	/// mIntervalX is the distance between glyph positions and is smaller than the glyph width, so
	/// neighbouring images overlap: the 8x10 font is 8 wide with a step of 7, which gives 1 unit of
	/// overlap.
	/// </summary>
	private float mIntervalX = 7.0f;


	void Awake () {
		switch(FONT_TYPE) {
		case TYPE.FONT_8X10:
			mFontWidth = 8;
			mFontHeight = 10;
			mIntervalX = 7;
			break;
		case TYPE.FONT_7X9:
			mFontWidth = 7;
			mFontHeight = 9;
			mIntervalX = 5;
			break;
		}
	}




	public void InitString(string str, ALIGN align) {
		FONT_ALIGN = align;

		// The old glyph objects are destroyed and the list is emptied before new ones are built,
		// so mImageList only ever holds images from the latest build.
		mImageList.Clear();
		foreach(Transform child in gameObject.transform){
			GameObject.Destroy(child.gameObject);
		}

		int length = str.Length;

		float x = 0;
		// The starting x anchors the row. LEFT puts the first glyph at 0, RIGHT puts the last
		// glyph at 0, and CENTER puts the middle at 0. ZERO matches no case and keeps 0, like
		// LEFT. Example with the 8x10 font and five characters: CENTER gives x = -7*4*0.5 = -14,
		// so the glyphs sit at -14, -7, 0, 7 and 14.
		switch(align) {
		case ALIGN.LEFT   : x =  0.0f;  break;
		case ALIGN.CENTER : x =  -(mIntervalX) * (length-1) * 0.5f;  break;
		case ALIGN.RIGHT  : x = -(mIntervalX) * (length-1);  break;
		}

		for( int i=0; i<length; i++) {
			GameObject buffObj = Instantiate(PREFAB_IMAGE_OBJECT, Vector3.zero, Quaternion.identity);
			// SetParent keeps the world pose by default, so local scale, rotation and position are
			// set again afterwards to place the glyph in the parent's own space.
			buffObj.transform.SetParent( gameObject.transform );
			RectTransform rect = buffObj.GetComponent<RectTransform>();
			rect.sizeDelta = new Vector2(mFontWidth, mFontHeight);
			rect.localScale = Vector2.one;
			rect.localRotation = Quaternion.identity;
			rect.localPosition = new Vector2(x + mIntervalX*i, 0);

			Image image = buffObj.GetComponent<Image>();
			image.sprite = GetSprite(FONT_TYPE, str.Substring(i, 1));

			image.raycastTarget = false;

			switch(INIT_COLOR) {
			case COLOR_TYPE.FONT : image.color = Global.Instance.GetFontColor ();  break;
			case COLOR_TYPE.BOARD: image.color = Global.Instance.GetBoardColor();  break;
			case COLOR_TYPE.BUTTON:  image.color = Global.Instance.GetButtonColor(); break;
			case COLOR_TYPE.WHITE: image.color = Color.white;  break;
			case COLOR_TYPE.BLACK: image.color = Color.black;  break;
			}

			// Alpha is only overridden when it is below 1, so a fully opaque row keeps the alpha
			// of the base color chosen above.
			if(mOpacity < 1.0f ){
				Color color = image.color;
				color.a = mOpacity;
				image.color = color;
			}

			mImageList.Add( image );
		}
	}


	// 現在表示してるのが文字数と同じなら再利用、違ってたら作り直す
	public void UpdateString( string str ){
		int length = str.Length;
		if( length != mImageList.Count ){
			// When the lengths differ, the row is rebuilt with the current alignment. An empty
			// string then builds zero glyphs and leaves the row blank.
			InitString(str, FONT_ALIGN);
			return;
		}

		// On reuse only the sprites change; position, color and opacity are left as they were.
		for( int i=0; i<mImageList.Count; i++ ){
			mImageList[i].sprite = GetSprite( FONT_TYPE, str.Substring(i, 1));
		}
	}


	public void SetOpacity( float opacity ){
		mOpacity = opacity;
		foreach(Image image in mImageList){
			Color color = image.color;
			color.a = opacity;
			image.color = color;
		}
	}

	public void SetColor( Color col ){

		foreach(Image image in mImageList){
			// The stored opacity replaces the alpha of the given color, so SetColor cannot undo an
			// earlier SetOpacity.
			col.a = mOpacity;
			image.color = col;
		}
	}



	// ---------------------------------------------------

	private static Sprite[] mSpriteArray_8x10 = null;
	private static Sprite[] mSpriteArray_7x9 = null;

	private static Sprite GetSprite(TYPE fontType, string ch) {
		Sprite[] spriteArray = null;

		switch(fontType) {
		// The default label sends any font type without its own case to the 8x10 sheet.
		case TYPE.FONT_8X10:default:
			// Each sheet is loaded from Resources the first time it is requested and then cached
			// in the static field.
			if(mSpriteArray_8x10 == null) {
				mSpriteArray_8x10 = Resources.LoadAll<Sprite>("Sprites/font_8x10");
			}
			spriteArray = mSpriteArray_8x10;
			break;

		case TYPE.FONT_7X9:
			if(mSpriteArray_7x9 == null) {
				mSpriteArray_7x9 = Resources.LoadAll<Sprite>("Sprites/font_7x9");
			}
			spriteArray = mSpriteArray_7x9;
			break;
		}

		int spriteIndex = AsciiMaster.GetCodeIndex(ch);
		// A negative index from AsciiMaster.GetCodeIndex is replaced by the fixed slot 31, and an
		// index past the end of the sheet falls back to slot 0, so some sprite is always returned.
		if( spriteIndex < 0 ) {
			spriteIndex = 31;
		}


		if(spriteIndex < spriteArray.Length) {
			return spriteArray[spriteIndex];
		}
		else {
			return spriteArray[0];
		}
	}



}
