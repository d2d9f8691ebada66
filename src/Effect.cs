/*
 * Plays short sprite-sheet animations for hits and status effects on a reused SpriteRenderer.
 * PlayEffect activates the object and sets facing, an optional tint, a start delay and the first
 * frame. Unity's Update then advances a frame counter each time the per-effect interval runs out.
 * GetPicIndex turns the id and counter into a sheet cell, or -1 once the sequence is over, and
 * ChangePic deactivates the object on -1, which ends playback. The sheet is loaded once and shared
 * by all instances.
 */
using UnityEngine;

public class Effect : MonoBehaviour
{
	private static Sprite[] mSpriteArray = null;

	//==========================================================================================
	// プライベート変数

	private SpriteRenderer mSpriteRenderer;

	private EffectId.ID mEffectId;
	/// <summary>
	/// Number of frame steps taken since PlayEffect; it feeds GetPicIndex.
	/// </summary>
	private int mCount;
	/// <summary>
	/// Time left on the current frame; it is reset to the effect's interval after each step.
	/// </summary>
	private float mWaitTime;
	/// <summary>
	/// Remaining start delay; the frame timer does not run until it reaches 0.
	/// </summary>
	private float mDelay;

	//==========================================================================================
	// 自動で Update() が呼ばれる関数
	void Update()
	{
		UpdateEffect(Time.deltaTime);
	}

	//==========================================================================================
	public void PlayEffect(EffectId.ID id, ColorId.ID color, bool leftFlg, float delay)
	{
		gameObject.SetActive(true);
		mEffectId = id;
		mCount = 0;
		mWaitTime = GetAnimationInterval(id);
		// With a positive delay the first frame is set but drawn at opacity 0 until UpdateEffect
		// counts the delay down.
		mDelay = delay;
		if (mSpriteRenderer == null) {
			mSpriteRenderer = this.GetComponent<SpriteRenderer>();
		}
		if (mSpriteRenderer != null) {
			mSpriteRenderer.flipX = leftFlg;
			// ZERO leaves the current color alone, so a reused effect keeps its last tint.
			if (color != ColorId.ID.ZERO) {
				mSpriteRenderer.color = ColorMaster.GetColor(color);
			}
		}

		// 開始時の透明度
		ChangeOpacity(delay > 0 ? 0f : 1f);

		// 初期状態のエフェクトを生成
		ChangePic(GetPicIndex(id, 0));
	}

	//==========================================================================================
	private void UpdateEffect(float deltaTime)
	{
		// 表示されていない場合、スキップ
		if (gameObject.activeInHierarchy == false) {
			return;
		}

		// 終了済みの場合、スキップ
		if (mWaitTime <= 0) {
			return;
		}

		// ディレー中は、デクリメントだけして何もしない
		if (mDelay > 0) {
			mDelay -= deltaTime;
			// On the frame the delay ends, processing goes on and the same deltaTime is also taken
			// off the frame timer.
			if (mDelay <= 0) {
				mDelay = 0;
				ChangeOpacity(1f);	// 開始後に不透明度を 1に戻す
			} else {
				return;
			}
		}

		mWaitTime -= deltaTime;
		if (mWaitTime > 0) {
			return;
		}

		++mCount;
		ChangePic(GetPicIndex(mEffectId, mCount));
		mWaitTime = GetAnimationInterval(mEffectId);
	}

	//==========================================================================================
	// sortingOrder の変更
	public void SetSortingOrder(int value)
	{
		if (mSpriteRenderer == null) {
			mSpriteRenderer = this.GetComponent<SpriteRenderer>();
		}
		if (mSpriteRenderer != null) {
			mSpriteRenderer.sortingOrder = value;
		}
	}

	//==========================================================================================
	// プライベート関数

	//==========================================================================================
	private static Sprite GetSprite(int index)
	{
		// 負数なら NULL を返す
		if (index < 0) {
			return null;
		}

		// 初回だけ
		if (mSpriteArray == null) {
			mSpriteArray = Resources.LoadAll<Sprite>("Sprites/Unit/effect20x20");
		}

		if (index < mSpriteArray.Length) {
			return mSpriteArray[index];
		}
		// Indices past the end of the sheet also give null, which ChangePic treats as the end.
		return null;
	}

	//==========================================================================================
	private int GetPicIndex(EffectId.ID id, int count)
	{
		// 負数なら終了-1を返す
		if (count < 0) {
			return -1;
		}

		switch (id) {
			// For SLASH, counts 0, 1 and 2 give cells 0, 1 and 2, and count 3 gives -1, so the
			// effect hides after about 0.3 s.
			case EffectId.ID.SLASH:			{ if (count < 3) {	return 0 + count;	}	break;	}
			case EffectId.ID.STING:			{ if (count < 3) {	return 3 + count;	}	break;	}
			case EffectId.ID.PUNCH:			{ if (count < 3) {	return 6 + count;	}	break;	}
			case EffectId.ID.SHOCKWAVE:		{ if (count < 3) {	return 15 + count;	}	break;	}
			// STUN and POISON loop over three cells with count % 3: STUN shows 63, 64, 65, 63, 64,
			// and POISON runs two full loops. Ids not listed return -1 at once, so their first
			// frame already hides the object.
			case EffectId.ID.STUN:			{ if (count < 5) {	return 63 + (count % 3);	}	break;	}
			case EffectId.ID.POISON:			{ if (count < 6) {	return 66 + (count % 3);	}	break;	}
		}

		// 終了フラグ
		return -1;
	}

	//==========================================================================================
	private void ChangePic(int index)
	{
		var array = GetSprite(index);

		// 終了フラグが出たら
		if (array == null) {
			gameObject.SetActive(false);
		}
		// スプライトを更新
		else {
			if (mSpriteRenderer == null) {
				mSpriteRenderer = this.GetComponent<SpriteRenderer>();
			}
			if (mSpriteRenderer != null) {
				mSpriteRenderer.sprite = array;
			}
		}
	}

	//==========================================================================================
	private void ChangeOpacity(float opacity)
	{
		if (mSpriteRenderer == null) {
			mSpriteRenderer = this.GetComponent<SpriteRenderer>();
		}
		if (mSpriteRenderer != null) {
			var color = mSpriteRenderer.color;
			color.a = opacity;
			mSpriteRenderer.color = color;
		}
	}

	//==========================================================================================
	private float GetAnimationInterval(EffectId.ID id)
	{
		switch (id) {
			case EffectId.ID.PUNCH:			return 0.06f;
			case EffectId.ID.SHOCKWAVE:	return 0.08f;
			case EffectId.ID.STUN:			return 0.08f;
		}

		return 0.1f;
	}
}
