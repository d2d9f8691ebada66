/*
 * Animates a curtain over ACTION_TIME by scaling it along X, open or closed, with FLIP_GROUP
 * mirrored to set the sweep direction. It has no Update of its own, so the owner must call
 * UpdateCurtain each frame and can poll IsActioning.
 */
using UnityEngine;

public class FieldMoveCurtain : MonoBehaviour {
	//=============================================================
	// 定数
	//=============================================================
	private const float ACTION_TIME = 0.4f;

	//=============================================================
	// 変数
	//=============================================================
	public GameObject	FLIP_GROUP;
	public GameObject	CURTAIN;

	private bool		mOpenFlg;
	private float		mActionTime;

	//=============================================================
	// パブリックメソッド
	//=============================================================
	public void UpdateCurtain(float deltaTime) {
		// p runs from 1 to 0. Opening scales the curtain from 1 to 0 and closing from 0 to 1; at
		// 0.2 s left, p is 0.5.
		if(mActionTime > 0f) {
			mActionTime -= deltaTime;
			if(mActionTime <= 0f) {
				mActionTime = 0f;
			}
			float p = (float)(mActionTime/ACTION_TIME);
			MyGameobjectUtil.SetLocalScaleX(CURTAIN, (mOpenFlg==true)?p:1f-p);
		}
	}

	public void DoOpen(bool leftFlg) {
		mOpenFlg = true;
		// Mirroring the group makes the curtain shrink toward one side or the other; open and
		// close use opposite signs for the same leftFlg.
		MyGameobjectUtil.SetLocalScaleX(FLIP_GROUP, (leftFlg)?1:-1);
		mActionTime = ACTION_TIME;
	}

	public void DoClose(bool leftFlg) {
		mOpenFlg = false;
		MyGameobjectUtil.SetLocalScaleX(FLIP_GROUP, (leftFlg)?-1:1);
		mActionTime = ACTION_TIME;
	}

	public bool IsActioning() {
		return (mActionTime > 0f);
	}
}
