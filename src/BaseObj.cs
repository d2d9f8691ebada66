/*
 * Base component for objects that stand on a ground line at local y = 0 and can jump off it.
 * Unity's Awake and Start are forwarded to virtual hooks. Subclasses add per-frame and per-second
 * behaviour through SubUpdate and SubUpdateBySec, which UpdateObj and UpdateObjBySec call only
 * while the object is active in the hierarchy. Jumping is kept as a vertical speed: DoJump sets it
 * and lifts the object just above the ground, then UpdateObj applies gravity each frame until
 * landing, and SubLanding is told the speed at touchdown. Facing is kept by mirroring BODY_GROUP's
 * x scale.
 */
using UnityEngine;

//==========================================================================================
public class BaseObj : MonoBehaviour
{
	//==========================================================================================
	// パブリック変数
	public GameObject BODY_GROUP;
	public SpriteRenderer BODY_COLLIDER;

	//==========================================================================================
	// プライベート変数

	private bool mLeftFlg;

	/// <summary>
	/// Vertical speed in local units per second while airborne. It is not cleared on landing, so
	/// GetJumpMoveY still returns the touchdown speed afterwards.
	/// </summary>
	private float mJumpMoveY;

	//==========================================================================================
	// パブリック関数
	//==========================================================================================

	//==========================================================================================
	// サブクラスから呼ばれる関数
	protected virtual void SubAwake()
	{
	}

	//==========================================================================================
	// サブクラスから呼ばれる関数
	protected virtual void SubStart()
	{
	}

	//==========================================================================================
	// サブクラスから呼ばれる関数
	protected virtual void SubUpdate(float deltaTime)
	{
	}

	//==========================================================================================
	// サブクラスから呼ばれる関数
	protected virtual void SubUpdateBySec()
	{
	}

	//==========================================================================================
	// サブクラスから呼ばれる関数
	protected virtual void SubLanding(float jumpMoveY)
	{
	}
	//==========================================================================================
	// サブクラスから呼ばれる関数
	protected virtual float GetGravity()
	{
		// Downward acceleration used by UpdateObj; subclasses may override it.
		return 7f;
	}

	//==========================================================================================
	// 自動で Awake() が呼ばれる関数
	void Awake()
	{
		SubAwake();
	}

	//==========================================================================================
	// 自動で Start() が呼ばれる関数
	void Start()
	{
		SubStart();
	}

	//==========================================================================================
	// 初期処理、描画系は継承先で処理する
	public void InitBaseObj()
	{
		// Turning off the SpriteRenderer only stops it drawing.
		BODY_COLLIDER.enabled = false;
	}

	//==========================================================================================
	// オブジェクト有効フラグの操作
	public void SetObjEnable(bool flg)
	{
		gameObject.SetActive(flg);
	}

	//==========================================================================================
	// オブジェクト有効フラグの取得
	public bool IsObjEnable()
	{
		return gameObject.activeInHierarchy;
	}

	//==========================================================================================
	// ダメージ制御は継承先で処理する
	public void UpdateObj(float deltaTime)
	{
		// 有効でない場合、処理しない
		if (IsObjEnable() == false) {
			return;
		}

		// 飛んでいる時
		if (GetPosY() > 0) {
			// Objects at or below y = 0 skip this block, so gravity only acts after DoJump lifts
			// them. Example with jump power 2, gravity 7 and a 0.1 s frame: the speed becomes 1.3
			// and y rises by 0.13.
			mJumpMoveY -= GetGravity() * deltaTime;
			AddPosY(mJumpMoveY * deltaTime, true);
			// The exact comparison with 0 holds because AddPosY with limitStop clamps any
			// overshoot below the ground to 0. SubLanding then receives the negative speed at
			// impact.
			if (GetPosY() == 0) {
				SubLanding(mJumpMoveY);
			}
		}

		SubUpdate(deltaTime);
	}

	//==========================================================================================
	// 1秒毎のダメージ制御は継承先で処理する
	public void UpdateObjBySec()
	{
		// 有効でない場合、処理しない
		if (IsObjEnable() == false) {
			return;
		}

		SubUpdateBySec();
	}
	//==========================================================================================
	// 左右の向きを変更
	public void SetLeftFlg(bool flg, bool init)
	{
		// The scale is only written on a change, or when init forces it, which syncs the scale
		// with the flag even if they already agree.
		if (init || mLeftFlg != flg) {
			Vector2 v = BODY_GROUP.transform.localScale;
			// The x scale becomes exactly -1 or 1, replacing any other x magnitude on BODY_GROUP.
			v.x = flg ? -1 : 1;
			BODY_GROUP.transform.localScale = v;
		}

		mLeftFlg = flg;
	}
	//==========================================================================================
	// 左右の向きが左の場合 true
	public bool IsLeft()
	{
		return mLeftFlg;
	}

	//==========================================================================================
	// 座標操作
	public float GetPosX()
	{
		return transform.localPosition.x;
	}
	public void SetPosX(float x)
	{
		// Assigning the Vector2 back to localPosition sets z to 0; the same holds for every setter
		// here.
		Vector2 v = transform.localPosition;
		v.x = x;
		transform.localPosition = v;
	}
	public void AddPosX(float addX)
	{
		Vector2 v = transform.localPosition;
		v.x += addX;
		transform.localPosition = v;
	}
	public float GetPosY()
	{
		return transform.localPosition.y;
	}
	public void SetPosY(float y)
	{
		Vector2 v = transform.localPosition;
		v.y = y;
		transform.localPosition = v;
	}
	// limitStop が true の場合は、飛んでいる状態で 0以下の値にならない
	public void AddPosY(float addY, bool limitStop)
	{
		Vector2 v = transform.localPosition;
		v.y += addY;
		if (limitStop && v.y < 0) {
			v.y = 0;
		}
		transform.localPosition = v;
	}



	//==========================================================================================
	public void DoJump(float jumpPower)
	{
		mJumpMoveY = jumpPower;
		// The small lift makes GetPosY() > 0, which is what lets UpdateObj start applying gravity
		// on its next call.
		if (GetPosY() <= 0) {
			// 地面から飛んだ場合、少し浮かして飛んでいる状態にしておく
			SetPosY(0.001f);
		}
	}
	public bool IsJumping()
	{
		return GetPosY() > 0f;
	}

	public float GetJumpMoveY()
	{
		return mJumpMoveY;
	}
}
