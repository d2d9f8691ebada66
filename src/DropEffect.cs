/*
 * Shows a dropped item popping out of a treasure box for three seconds, then hides itself. Each
 * Drop method shows either the weapon picture or the shared picture for other items, loads the
 * item's sprite sheet and picks the cell from the item's parameter data. InitCommon resets the
 * item to zero size and the box to its open sprite with zero height. Update then runs three phases
 * by elapsed fraction: grow, wobble, then shrink while the box closes.
 */
using UnityEngine;


public class DropEffect : MonoBehaviour
{
	private const float ACTION_TIME = 3f;
	private const float TOP_POS_Y = 0.05f;
	private const float START_POS_Y = 0.15f;

	public GameObject PIC_GROUP;
	public SpriteRenderer PIC_WEAPON;
	public SpriteRenderer PIC_OTHER;
	public SpriteRenderer PIC_TBOX;
	public Sprite SPRITE_TBOX_CLOSE;
	public Sprite SPRITE_TBOX_OPEN;

	private float mActionCount = 0;


	//==========================================================================================
	// 自動で Update() が呼ばれる関数
	void Update()
	{
		if (mActionCount > 0) {
			mActionCount -= Time.deltaTime;
			if (mActionCount <= 0) {
				mActionCount = 0;
				gameObject.SetActive(false);
			} else {
				// t is the elapsed fraction, 0 at the start and 1 after ACTION_TIME seconds.
				float t = 1f - mActionCount / ACTION_TIME;
				// During the first 0.3 s (t below 0.1), t is rescaled to 0 to 1. The item and box
				// grow from zero to full size, and the item rises from y 0.15 to 0.2.
				if (t < TOP_POS_Y * 2) {	// 登場の時はアイコンを動かす
					t = t / (TOP_POS_Y * 2);
					MyGameobjectUtil.SetLocalScaleXY(PIC_GROUP, t, t);
                    MyGameobjectUtil.SetLocalPositionY(PIC_GROUP, START_POS_Y + TOP_POS_Y * t);
					// 箱の大きさも変更
					MyGameobjectUtil.SetLocalScaleY(PIC_TBOX.gameObject, t);
				} else if (t < 1f - TOP_POS_Y) {	// 登場後はボヨヨンと揺らす
					// In the wobble phase (t from 0.1 to 0.95), x and y scale swing in opposite
					// directions. One full cycle takes 0.16 of t, about 0.48 s.
					t = (t - START_POS_Y) / 0.8f * 2f * Mathf.PI * 5f;
					MyGameobjectUtil.SetLocalScaleXY(PIC_GROUP, 1f + 0.1f * Mathf.Sin(t), 1 - 0.1f * Mathf.Sin(t));
				} else {							// 退場は縮む
					// In the last 0.15 s, t is rescaled to 0 to 1. The item narrows to zero width
					// while stretching to double height, and the box switches to its closed sprite
					// and flattens.
					t = (t - (1f-TOP_POS_Y)) / TOP_POS_Y;
					MyGameobjectUtil.SetLocalScaleXY(PIC_GROUP, 1f - t , 1f + t);
					PIC_TBOX.sprite = SPRITE_TBOX_CLOSE;

					// 箱の大きさも変更
					MyGameobjectUtil.SetLocalScaleY(PIC_TBOX.gameObject, 1f - t);
				}
			}
		}
	}

	//==========================================================================================
	// オブジェクトを設定
	public void DropWeapon(WeaponId.ID id)
	{
		InitCommon(true);

		// Each drop loads the whole sheet with Resources.LoadAll and indexes it with the item's
		// mPicNo.
		var array = Resources.LoadAll<Sprite>(WeaponId.GetFilePath());
		PIC_WEAPON.sprite = array[WeaponParamMaster.GetParam(id).mPicNo];
	}

	//==========================================================================================
	// オブジェクトを設定
	public void DropArmor(ArmorId.ID id)
	{
		InitCommon(false);

		var array = Resources.LoadAll<Sprite>(ArmorId.GetFilePath());
		PIC_OTHER.sprite = array[ArmorParamMaster.GetParam(id).mPicNo];
	}
	//==========================================================================================
	// オブジェクトを設定
	public void DropShield(ShieldId.ID id)
	{
		InitCommon(false);

		var array = Resources.LoadAll<Sprite>(ShieldId.GetFilePath());
		PIC_OTHER.sprite = array[ShieldParamMaster.GetParam(id).mPicNo];
	}
	//==========================================================================================
	// オブジェクトを設定
	public void DropAccessory(AccessoryId.ID id)
	{
		InitCommon(false);

		var array = Resources.LoadAll<Sprite>(AccessoryId.GetFilePath());
		PIC_OTHER.sprite = array[AccessoryParamMaster.GetParam(id).mPicNo];
	}
	//==========================================================================================
	// オブジェクトを設定
	public void DropPet(MonsterId.ID id)
	{
		InitCommon(false);

		MonsterParamData param = MonsterParamMaster.GetParam(id);

		// Pets use the sheet that matches their monster size id.
		var array = Resources.LoadAll<Sprite>(MonsterSizeId.GetFilePath(param.mSizeId));
		PIC_OTHER.sprite = array[param.mPicNo];
	}

	//==========================================================================================
	// プライベート関数

	private void InitCommon(bool isWeapon)
	{
		PIC_WEAPON.gameObject.SetActive(isWeapon);
		PIC_OTHER.gameObject.SetActive(!isWeapon);

		gameObject.SetActive(true);
		mActionCount = ACTION_TIME;

		// アイテムの大きさ
		MyGameobjectUtil.SetLocalPositionXY(PIC_GROUP, 0, 0);
		MyGameobjectUtil.SetLocalScaleXY(PIC_GROUP, 0, 0);	// 0からスタートさせる

		// 箱の状態
		PIC_TBOX.sprite = SPRITE_TBOX_OPEN;
		MyGameobjectUtil.SetLocalScaleY(PIC_TBOX.gameObject, 0);	// 0からスタートさせる
	}
 }
