/*
 * Drives one monster sprite. InitMonster sets up stats, three sprite frames and scale. Each
 * SubUpdate runs idle hops or a floating bob, flips between the two idle frames, and applies
 * per-pose motion. ChangePose applies a pose's starting transform once, and the attack, damage,
 * hop and step poses fall back to STAND when the jump ends. UpdatePet lets the same unit follow a
 * hero instead.
 */
using UnityEngine;

public class UnitMonster : BaseObj
{
	private const float STAND_ACTION_INTERVAL = 2f;
	private const float PIC_CHANGE_INTERVAL = 0.3f;
	private const float BOSS_MOVE_POWER = 0.3f;

	public enum POSE
	{
		ZERO,
		STAND,
		DAMAGE,
		ATTACK,
		DEATH,
		STEP,
		HOP,
	}

	public SpriteRenderer SPRITE_BODY;

	private POSE mPose;
	/// <summary>
	/// 0 and 1 are the alternating idle frames and 2 is the attack frame; IsAttacking reads this
	/// value, so showing frame 2 counts as attacking.
	/// </summary>
	private int mPicIndex;
	private float mStandActionCount;
	private float mPicChangeCount;
	/// <summary>
	/// Boss sideways drift while the body slides back to center; set by DoAttack and reduced by
	/// each hit.
	/// </summary>
	private float mBossMovePower;

	private MonsterStatusData mStatusData = new MonsterStatusData();
	private Sprite[] mPicArray = new Sprite[3];


	public UnitMonster()
	{
	}


	protected override void SubUpdate(float deltaTime)
	{
		// アクション.
		if (!IsAttacking() && mStatusData.IsLive()) {
			mStandActionCount -= deltaTime;
			// Flying monsters never hop; they only reset the timer, which also drives the bob
			// below.
			if (mStandActionCount <= 0f) {
				if (GetStatusData().GetParam().mFlyFlg == true) {
					mStandActionCount = STAND_ACTION_INTERVAL;
				} else {
					// Hops come at random intervals of 1.2 to 2.4 seconds.
					mStandActionCount = STAND_ACTION_INTERVAL * RandomManager.Instance.GetFloatRand(0.6f, 1.2f);
					DoHop();
				}
			}
			// ふわふわ.
			if (GetStatusData().GetParam().mFlyFlg == true) {
				// As the count runs from 2 down to 0, the sine covers one full cycle, so the body
				// bobs between 0.010 and 0.020.
				MyGameobjectUtil.SetLocalPositionY(SPRITE_BODY.gameObject, Mathf.Sin(2f * Mathf.PI * (mStandActionCount / STAND_ACTION_INTERVAL)) * 0.005f + 0.015f); // 上下.
			}
		}

		// 画像切り替え.
		if (BODY_GROUP.transform.localPosition.x == 0f && !IsJumping() && mStatusData.IsLive()) {
			mPicChangeCount -= deltaTime;
			if (mPicChangeCount <= 0f) {
				mPicChangeCount = PIC_CHANGE_INTERVAL;
				ChangePic((mPicIndex == 0) ? 1 : 0);
			} 
		}

		// ポーズによる汎用アニメーション.
		switch (mPose) {
		case POSE.STAND:
			Vector3 tmpPos = BODY_GROUP.transform.localPosition;
			if (tmpPos.x != 0f) {
				bool stopFlg = false;
				// Return speed grows with size id: size id 2 slides back at 0.7 units per second.
				float addPosX = (0.6f + 0.05f * (int)mStatusData.GetParam().mSizeId) * deltaTime;
				if (tmpPos.x > 0f) {
					tmpPos.x -= addPosX;
					if (tmpPos.x <= 0f) {
						stopFlg = true;
					}
				} else if (tmpPos.x < 0f) {
					tmpPos.x += addPosX;
					if (tmpPos.x >= 0f) {
						stopFlg = true;
					}
				}
				if (stopFlg) {
					tmpPos.x = 0f;
					// A zero count flips the frame on the next update, which also ends the attack
					// frame.
					mPicChangeCount = 0f; // 重心のせいで画像が傾くので直す.
				}
				BODY_GROUP.transform.localPosition = tmpPos;
				// ボスキャラならちょっと移動.
				if (mStatusData.IsBoss() == true) {
					AddPosX(mBossMovePower * deltaTime * (IsLeft() ? -1 : 1));
				}
			}
			break;
		case POSE.DAMAGE:
			if (!IsJumping()) {
				ChangePose(POSE.STAND);
			}
			break;
		case POSE.ATTACK:
			if (IsJumping()) {
				Vector3 localPos = BODY_GROUP.transform.localPosition;
				// During the attack jump, the body group leans forward off the unit's position;
				// STAND slides it back afterwards.
				localPos.x += (0.5f + 0.02f * (int)mStatusData.GetParam().mSizeId) * deltaTime * (IsLeft() ? -1 : 1);
				BODY_GROUP.transform.localPosition = localPos;
			} else {
				ChangePose(POSE.STAND);
				DoJump(0.7f + 0.1f * (int)mStatusData.GetParam().mSizeId);
			}
			break;
		case POSE.DEATH:
			Color col = SPRITE_BODY.color;
			// The fade takes one second from full alpha, and the death sound plays once, on the
			// frame the alpha first drops to 0.7 or below.
			bool effectOn = col.a > 0.7f;
			col.a -= 1f * deltaTime;
			if (col.a <= 0f) {
				col.a = 0f;
				SetObjEnable(false);
			}
			SPRITE_BODY.color = col;
			if (effectOn == true && col.a <= 0.7f) {
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_MONSTER_DEATH);
			}
			break;
		case POSE.STEP:
			if (IsJumping()) {
				AddPosX(deltaTime * 0.8f * (IsLeft() ? -1 : 1));
			} else {
				ChangePose(POSE.STAND);
			}
			break;
		case POSE.HOP:
			if (!IsJumping()) {
				ChangePose(POSE.STAND);
			}
			break;
		}
	}


	// 指定レベルでモンスターを初期化する.
	public void InitMonster(int level, MonsterId.ID id, bool bossFlg)
	{
		// 初期化してなかったら初期化.
		InitBaseObj();

		mStandActionCount = STAND_ACTION_INTERVAL * RandomManager.Instance.GetRand();

		if (id == MonsterId.ID.LUCIFER) {
			// LUCIFER ignores the passed level and always uses 9999.
			level = 9999;
		}
		mStatusData.InitMonsterStatusData(level, id, bossFlg);

		mBossMovePower = 0f;

		// 画像バリエーション.
		SPRITE_BODY.color = Color.white;
		string path = MonsterSizeId.GetFilePath(mStatusData.GetParam().mSizeId);
		Sprite[] picArray = Resources.LoadAll<Sprite>(path);
		// YUSEI_16 repeats one sprite in all three slots; other sizes take three consecutive
		// sprites starting at mPicNo, so index mPicNo+2 must exist.
		if (mStatusData.GetParam().mSizeId == MonsterSizeId.ID.YUSEI_16) {
			for (int i = 0; i < mPicArray.Length; i++) {
				mPicArray[i] = picArray[mStatusData.GetParam().mPicNo];
			}
		} else {
			for (int i = 0; i < mPicArray.Length; i++) {
				mPicArray[i] = picArray[mStatusData.GetParam().mPicNo + i];
			}
		}
		ChangePic(RandomManager.Instance.GetIntRand(0, 2));
		float scaleXY = (bossFlg == true) ? 1.2f : 1f;
		MyGameobjectUtil.SetLocalScaleXY(SPRITE_BODY.gameObject, scaleXY, scaleXY);
		scaleXY = MonsterSizeId.GetColliderSize(mStatusData.GetParam().mSizeId);
		MyGameobjectUtil.SetLocalScaleXY(BODY_COLLIDER.gameObject, scaleXY, scaleXY);
		MyGameobjectUtil.SetLocalPositionXY(BODY_GROUP.gameObject, 0f, 0f);
		SetObjEnable(true);
		ChangePose(POSE.STAND);
	}


	// 指定画像を返す.
	public Sprite GetPicSprite(int index)
	{
		if (index < 0 || index >= mPicArray.Length) {
			index = 0;
		}
		return mPicArray[index];
	}


	// ペット.
	public void UpdatePet(UnitHero hero, float deltaTime)
	{
		if (hero.GetStatusData().IsLive()) {
			// ジャンプが終わったら距離調整.
			if (!IsJumping()) {
				SetLeftFlg(hero.GetPosX() < GetPosX(), false);
				// The target point is 0.1 behind the hero, on the side opposite its facing.
				float subX = (hero.GetPosX() + 0.1f * (hero.IsLeft() ? 1 : -1)) - GetPosX();
				float subXAbs = Mathf.Abs(subX);
				// For size id 2, gaps above 0.09 are closed with step jumps, gaps between 0.02 and
				// 0.09 are walked at 0.3 per second, and smaller gaps are left alone.
				if (subXAbs > 0.07f + 0.01f * (int)mStatusData.GetParam().mSizeId) {
					SetLeftFlg(subX < 0f, false);
					DoJump(0.65f + 0.05f * (int)mStatusData.GetParam().mSizeId);
					ChangePose(POSE.STEP);
					ChangePic((mPicIndex == 0) ? 1 : 0);
				} else if (subXAbs > 0.02f) {
					AddPosX(0.3f * deltaTime * (subX < 0f ? -1 : 1));
				}
			}
		} else {
			// 主人が死亡.
			if (!IsJumping()) {
				SetLeftFlg(hero.GetPosX() < GetPosX(), false);
				DoJump(0.65f + 0.05f * (int)mStatusData.GetParam().mSizeId);
				ChangePic((mPicIndex == 0) ? 1 : 0);
				// While the hero is dead, the pet keeps jumping and turns toward the hero each
				// time, and STEP also moves it.
				ChangePose((RandomManager.Instance.GetRand() < 0.5f ? POSE.STEP : POSE.HOP));
			}
		}
	}


	public MonsterStatusData GetStatusData()
	{
		return mStatusData;
	}


	public void SetSortingOrder(int value)
	{
		SPRITE_BODY.sortingOrder = value;
	}


	// 小さくジャンプする.
	public void DoHop()
	{
		ChangePose(POSE.HOP);
		DoJump(0.6f);
	}


	// 攻撃ジャンプ.
	public void DoAttack()
	{
		ChangePose(POSE.ATTACK);
		DoJump(0.7f + (int)mStatusData.GetParam().mSizeId * 0.2f);
		if (mStatusData.IsBoss() == true) {
			mBossMovePower = BOSS_MOVE_POWER;
		}
	}


	// ダメージ受ける.
	public void AddDamage(long damage, int playersTackleLevel)
	{
		mStatusData.AddLife(-1L * damage);

		if (mStatusData.IsBoss() == true) {
			// Each hit scales the boss drift by 1% per tackle level, so level 10 keeps 90% of it.
			mBossMovePower *= 1f - ((float)playersTackleLevel * 0.01f);
		}

		if (mStatusData.GetLife() > 0L) {
			DoJump(0.7f + (int)mStatusData.GetParam().mSizeId * 0.05f);
			// A hit while the attack frame shows goes to STAND instead of DAMAGE, so the tilt is
			// skipped.
			ChangePose((IsAttacking() == false) ? POSE.DAMAGE : POSE.STAND);
		} else {
			DoDeath();
		}
	}


	public void DoDeath()
	{
		ChangePose(POSE.DEATH);
	}


	public bool IsAbleAttack()
	{
		// Only STAND allows starting an attack, so hop, step, damage and death all block it.
		return mPose == POSE.STAND;
	}


	public bool IsAttacking()
	{
		return (mPicIndex == 2); // 攻撃の画像かどうかで判断する.
	}


	public bool IsDamaging()
	{
		return mPose == POSE.DAMAGE;
	}


	private void ChangePose(POSE pose)
	{
		if (mPose == pose) {
			return;
		}
		mPose = pose;

		// 始まり.
		switch (pose) {
		case POSE.ZERO:
		case POSE.STAND:
			MyGameobjectUtil.SetLocalPositionXY(SPRITE_BODY.gameObject, 0f, 0f);
			MyGameobjectUtil.SetLocalEulerZ(SPRITE_BODY.gameObject, 0f);
			break;
		case POSE.DAMAGE:
			MyGameobjectUtil.SetLocalPositionXY(SPRITE_BODY.gameObject, 0f, 0f);
			MyGameobjectUtil.SetLocalEulerZ(SPRITE_BODY.gameObject, 10f);
			break;
		case POSE.ATTACK:
			MyGameobjectUtil.SetLocalPositionXY(SPRITE_BODY.gameObject, 0f, 0f);
			MyGameobjectUtil.SetLocalEulerZ(SPRITE_BODY.gameObject, 0f);
			ChangePic(2);
			break;
		case POSE.DEATH:
			SPRITE_BODY.color = Color.red;
			break;
		case POSE.STEP:
			break;
		}
	}


	private void ChangePic(int index)
	{
		if (index < 0 || index > 2) {
			return;
		}
		mPicIndex = index;
		SPRITE_BODY.sprite = mPicArray[index];
	}
}
