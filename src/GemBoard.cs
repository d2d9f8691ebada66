/*
 * Shows gem counts, gold and travelled distance in bitmap-font labels, and plays a short pop on
 * the distance label when DoDistanceAction starts its countdown. UpdateGem and UpdateDistance only
 * rewrite text; the animation runs in Update independently of them.
 */
using UnityEngine;

public class GemBoard : MonoBehaviour {
	//=============================================================
	// 定数
	//=============================================================
	private const float DISTANCE_ACTION_TIME	= 1f;

	//=============================================================
	// 変数
	//=============================================================
	// Unity側で設定するメンバ（GameObject,Image以外）
	public BitmapFont	BSF_RUBY;
	public BitmapFont	BSF_DIAMOND;
	public BitmapFont	BSF_AMETHYST;
	public BitmapFont	BSF_EMERALD;
	public BitmapFont	BSF_AQUAMARINE;
	public BitmapFont	BSF_ROSEQUARTZ;
	public BitmapFont	BSF_GOLD;
	public BitmapFont	BSF_DISTANCE;

	private float	mDistanceActionCount;

	//=============================================================
	// イベント
	//=============================================================
	void Update () {
		if(mDistanceActionCount > 0f) {
			mDistanceActionCount -= Time.deltaTime;
			if(mDistanceActionCount <= 0f) {
				mDistanceActionCount = 0f;
			}
			// With the count running from 1 s to 0, p goes 0 to 1 to 0 and peaks half a second in.
			// The label shifts by up to (-10, -5).
			float p = Mathf.Sin(Mathf.PI*(mDistanceActionCount/DISTANCE_ACTION_TIME));
			MyGameobjectUtil.SetLocalPositionXY(BSF_DISTANCE.gameObject, -10f*p, -5f*p);
			// Scale is 0.8 at rest and 2.0 at the peak (0.8 + 1.2). The last frame sets p to 0, so
			// the label always returns to 0.8 at its origin.
			float size = 0.8f+(p*1.2f);
			MyGameobjectUtil.SetLocalScaleXY(BSF_DISTANCE.gameObject, size, size);
		}
	}

	//=============================================================
	// パブリックメソッド
	//=============================================================
	public void InitGemBoard() {
	}

	public void UpdateDistance(int distance) {
		SetDistance(distance);
	}

	public void DoDistanceAction() {
		mDistanceActionCount = DISTANCE_ACTION_TIME;
	}

	public void UpdateGem(GemId.ID id, int value) {
		SetGemNum(id, value);
	}

	//=============================================================
	// プライベートメソッド
	//=============================================================
	private void SetGemNum(GemId.ID id, int num) {
		// Each gem type updates its own label; ids without a case are ignored.
		string numStr = string.Empty+num;
		switch(id) {
			case GemId.ID.RUBY : BSF_RUBY.UpdateString(numStr); break;
			case GemId.ID.DIAMOND : BSF_DIAMOND.UpdateString(numStr); break;
			case GemId.ID.AMETHYST : BSF_AMETHYST.UpdateString(numStr); break;
			case GemId.ID.EMERALD : BSF_EMERALD.UpdateString(numStr); break;
			case GemId.ID.AQUAMARINE : BSF_AQUAMARINE.UpdateString(numStr); break;
			case GemId.ID.ROSEQUARTZ : BSF_ROSEQUARTZ.UpdateString(numStr); break;
			// Gold gets a "G" suffix; for example, 150 shows "150G".
			case GemId.ID.GOLD : BSF_GOLD.UpdateString(numStr+"G"); break;
		}
	}

	/// <summary>
	/// Distance is shown with a "km" suffix; for example, 12 shows "12km".
	/// </summary>
	private void SetDistance(int distance) {
		BSF_DISTANCE.UpdateString(distance+"km");
	}
}
