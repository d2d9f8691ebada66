/*
 * Shifts the ground sideways opposite to the hero's map position, keeping that position as a ratio
 * from 0 to 1. The ratio is mapped to a local x between 0.91 and -0.91.
 */
using UnityEngine;

//==========================================================================================
// キャラのマップ上のポジションに合わせて地面をずらす
public class LandOffset : MonoBehaviour
{
	//==========================================================================================
	// 定数
	private const float LEFT_EDGE_X = -0.91f;
	private const float RIGHT_EDGE_X = 0.91f;
	private const float EDGE_DIFF = RIGHT_EDGE_X - LEFT_EDGE_X;
	//-----------------
	private const float CHASE_TOLERANCE = 0.02f;	// ダダダ・・・にならないように許容量
	//==========================================================================================
	// プライベート変数
	private float mCurrentPosRatioX;

	//==========================================================================================
	public void InitPosRatioX(float ratioX)
	{
		mCurrentPosRatioX = ratioX;
		// A ratio of 0 puts the ground at 0.91, 1 puts it at -0.91, and 0.5 puts it at 0.
		MyGameobjectUtil.SetLocalPositionX(this.gameObject, LEFT_EDGE_X + (1f - mCurrentPosRatioX) * EDGE_DIFF);
	}

	//==========================================================================================
	public void UpdatePosRatioX(UnitHero hero)
	{
		// 目的のポジション
		float destPosRatioX = (hero.GetPosX() - (-1.6f)) / 3.2f;
		// Hero x from -1.6 to 1.6 gives a ratio from 0 to 1 (x = 0.8 gives 0.75); anything outside
		// that range is clamped here.
		if (destPosRatioX < 0f) {
			destPosRatioX = 0f;
		}
		else if (destPosRatioX > 1f) {
			destPosRatioX = 1f;
		}

		// The ground moves only when the target is more than 0.02 away, and then stops 0.02 short
		// of it, so small back-and-forth moves of the hero leave it still.
		if (Mathf.Abs(mCurrentPosRatioX - destPosRatioX) > CHASE_TOLERANCE) {
			if (mCurrentPosRatioX < destPosRatioX) {
				mCurrentPosRatioX = destPosRatioX - CHASE_TOLERANCE;
			} else {
				mCurrentPosRatioX = destPosRatioX + CHASE_TOLERANCE;
			}
			MyGameobjectUtil.SetLocalPositionX(this.gameObject, LEFT_EDGE_X + (1f - mCurrentPosRatioX) * EDGE_DIFF);
		}
	}
}
