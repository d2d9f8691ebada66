/*
 * Drives one shop button. An Init method for the item kind reads the owned level from the player's
 * box data, prices the upgrade with GameCalcUtil.CalcEquipPrice, and shows the localized name and
 * price. A press hands the button to the ShopSelectBoard, which reads the kind, target level,
 * price and master parameters back through the getters. An id of ZERO marks the slot sold out and
 * makes presses do nothing. Init sets only the parameter field of its own kind, so the other
 * fields keep whatever an earlier Init stored.
 */
using UnityEngine;
using UnityEngine.UI;

/** ショップ選択ボタン */
[RequireComponent(typeof(ObjActiveEffector))]
public class ShopSelectButton : MonoBehaviour
{
	// =============== unity ===============

	/* ショップの選択ボードを指定 */
	public ShopSelectBoard SHOP_SELECT_BOARD = null;

	/* 名前欄の日英切り替え用ビットマップフォント */
	public BitmapFont BF_NAME = null;

	/* 名前欄の日英切り替え用テキスト */
	public Text TXT_NAME = null;

	/* 料金欄の金額ビットマップフォント Gは文字として加えます。 */
	public BitmapFont BF_PRICE = null;

	// =============== private ===============

	/* ショップのタイプ */
	private EquipPartId.ID mEquipPartId = EquipPartId.ID.WEAPON;

	/* 装備レベル */
	private int mLevel = 1;

	/* 料金 */
	private int mPrice = 0;

	/* 売り切れ */
	private bool mSoldOutFlg = false;

	/* 武器パラメータ */
	private WeaponParamData mWeaponParam = null;

	/* 鎧パラメータ */
	private ArmorParamData mArmorParam = null;

	/* 盾パラメータ */
	private ShieldParamData mShieldParam = null;

	/* アクセサリーパラメータ */
	private AccessoryParamData mAccessoryParam = null;

	/* ペットパラメータ */
	private MonsterParamData mPetParam = null;

	// =============== public ===============

	/* 売り切れているか */
	public bool IsSoldOut()
	{
		// This tests only the price, not mSoldOutFlg: it is true when the owned level already
		// reaches the target.
		return (mPrice <= 0);
	}

	/* 初期化：武器 */
	public void InitShopWeaponButton(WeaponId.ID id, int level)
	{
		// Owned 2 with target 5 costs (5-2) * 80 = 240. Owned 0 costs 5 * 80 = 400. Owned 5 or
		// more gives 0, which shows as '-'.
		mEquipPartId = EquipPartId.ID.WEAPON;
		mLevel = level;

		// まずプレイヤーが既に所有している装備レベルを確認して
		int nowLevel = Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(id);

		// それを元に料金を計算
		mPrice = (nowLevel >= level) ? 0 : GameCalcUtil.CalcEquipPrice(nowLevel, level);

		mWeaponParam = WeaponParamMaster.GetParam(id);
		// The ZERO id swaps the name for the sold-out label, and BtnAction ignores presses on it.
		mSoldOutFlg = (id == WeaponId.ID.ZERO);

		// ボタン表示
		if (mSoldOutFlg)
		{
			this.SetSoldOutLabel();
		}
		else
		{
			// The (+) suffix marks an upgrade of an item that is already owned and still has a
			// price.
			string plus = (nowLevel > 0 && mPrice > 0) ? "(+)" : "";
			this.SetName(Global.Instance.IsEnglish(), (Global.Instance.IsEnglish() ? mWeaponParam.mNameEng : mWeaponParam.mNameJpn) + plus);
			this.SetPrice(mPrice);
		}
	}

	/* 初期化：鎧 */
	public void InitShopArmorButton(ArmorId.ID id, int level)
	{
		// Same flow as the weapon button, using the armor box data and ArmorParamMaster.
		mEquipPartId = EquipPartId.ID.ARMOR;
		mLevel = level;

		// まずプレイヤーが既に所有している装備レベルを確認して
		int nowLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(id);

		// それを元に料金を計算
		mPrice = (nowLevel >= level) ? 0 : GameCalcUtil.CalcEquipPrice(nowLevel, level);

		mArmorParam = ArmorParamMaster.GetParam(id);
		mSoldOutFlg = (id == ArmorId.ID.ZERO);

		// ボタン表示
		if (mSoldOutFlg)
		{
			this.SetSoldOutLabel();
		}
		else
		{
			string plus = (nowLevel > 0 && mPrice > 0) ? "(+)" : "";
			this.SetName(Global.Instance.IsEnglish(), (Global.Instance.IsEnglish() ? mArmorParam.mNameEng : mArmorParam.mNameJpn) + plus);
			this.SetPrice(mPrice);
		}
	}

	/* 初期化：盾 */
	public void InitShopShieldButton(ShieldId.ID id, int level)
	{
		// Same flow as the weapon button, using the shield box data and ShieldParamMaster.
		mEquipPartId = EquipPartId.ID.SHIELD;
		mLevel = level;

		// まずプレイヤーが既に所有している装備レベルを確認して
		int nowLevel = Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(id);

		// それを元に料金を計算
		mPrice = (nowLevel >= level) ? 0 : GameCalcUtil.CalcEquipPrice(nowLevel, level);

		mShieldParam = ShieldParamMaster.GetParam(id);
		mSoldOutFlg = (id == ShieldId.ID.ZERO);

		// ボタン表示
		if (mSoldOutFlg)
		{
			this.SetSoldOutLabel();
		}
		else
		{
			string plus = (nowLevel > 0 && mPrice > 0) ? "(+)" : "";
			this.SetName(Global.Instance.IsEnglish(), (Global.Instance.IsEnglish() ? mShieldParam.mNameEng : mShieldParam.mNameJpn) + plus);
			this.SetPrice(mPrice);
		}
	}

	/* 初期化：アクセサリー */
	public void InitShopAccessoryButton(AccessoryId.ID id, int level)
	{
		// Same flow as the weapon button, using the accessory box data and AccessoryParamMaster.
		mEquipPartId = EquipPartId.ID.ACCESSORY;
		mLevel = level;

		// まずプレイヤーが既に所有している装備レベルを確認して
		int nowLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(id);

		// それを元に料金を計算
		mPrice = (nowLevel >= level) ? 0 : GameCalcUtil.CalcEquipPrice(nowLevel, level);

		mAccessoryParam = AccessoryParamMaster.GetParam(id);
		mSoldOutFlg = (id == AccessoryId.ID.ZERO);

		// ボタン表示
		if (mSoldOutFlg)
		{
			this.SetSoldOutLabel();
		}
		else
		{
			string plus = (nowLevel > 0 && mPrice > 0) ? "(+)" : "";
			this.SetName(Global.Instance.IsEnglish(), (Global.Instance.IsEnglish() ? mAccessoryParam.mNameEng : mAccessoryParam.mNameJpn) + plus);
			this.SetPrice(mPrice);
		}
	}

	/* 初期化：ペット */
	public void InitShopPetButton(MonsterId.ID id, int level)
	{
		// Same pricing as the other kinds, but the name suffix does not depend on the owned level.
		mEquipPartId = EquipPartId.ID.PET;
		mLevel = level;

		// まずプレイヤーが既に所有している装備レベルを確認して
		int nowLevel = Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(id);

		// それを元に料金を計算
		mPrice = (nowLevel >= level) ? 0 : GameCalcUtil.CalcEquipPrice(nowLevel, level);

		mPetParam = MonsterParamMaster.GetParam(id);
		mSoldOutFlg = (id == MonsterId.ID.ZERO);

		// ボタン表示
		if (mSoldOutFlg)
		{
			this.SetSoldOutLabel();
		}
		else
		{
			// ペットは常に(+)を付ける
			string plus = "(+)";

			// A pet already owned at the target level therefore shows (+) beside a '-' price.
			this.SetName(Global.Instance.IsEnglish(), (Global.Instance.IsEnglish() ? mPetParam.mNameEng : mPetParam.mNameJpn) + plus);
			this.SetPrice(mPrice);
		}
	}


	/* 装備種別取得 */
	public EquipPartId.ID GetEquipPartId()
	{
		return mEquipPartId;
	}

	/* レベル取得 */
	public int GetLevel()
	{
		return mLevel;
	}

	/* 料金取得 */
	public int GetPrice()
	{
		return mPrice;
	}

	/* 武器パラメータ取得 */
	public WeaponParamData GetWeaponParam()
	{
		return mWeaponParam;
	}

	/* 鎧パラメータ取得 */
	public ArmorParamData GetArmorParam()
	{
		return mArmorParam;
	}

	/* 盾パラメータ取得 */
	public ShieldParamData GetShieldParam()
	{
		return mShieldParam;
	}

	/* アクセサリーパラメータ取得 */
	public AccessoryParamData GetAccessoryParam()
	{
		return mAccessoryParam;
	}

	/* ペットパラメータ取得 */
	public MonsterParamData GetPetParam()
	{
		return mPetParam;
	}

	/* ボタン押下 */
	public void BtnAction()
	{
		// 売り切れ
		if (mSoldOutFlg)
		{
			return;
		}

		// The board receives this button itself and reads the level, price and parameters from it.
		SHOP_SELECT_BOARD.SelectButton(this);
	}

	/* 表示切り替え */
	private void SetName(bool eng, string name)
	{
		// 切り替え
		BF_NAME.gameObject.SetActive(eng);
		// Japanese names go to the UI Text and English names to the bitmap font; only the one in
		// use stays active.
		TXT_NAME.gameObject.SetActive(!eng);

		// 更新
		if (eng)
		{
			BF_NAME.UpdateString(name);
		}
		else
		{
			TXT_NAME.text = name;
		}
	}

	/* 料金を更新 */
	private void SetPrice(int price)
	{
		if (price > 0)
		{
			// This prints mPrice rather than the argument. SetSoldOutLabel passes 0 and so always
			// gets '-'.
			BF_PRICE.UpdateString(mPrice + "G");
		}
		else
		{
			BF_PRICE.UpdateString("-");
		}
	}

	/* 売り切れ表示 */
	private void SetSoldOutLabel()
	{
		if (Global.Instance.IsEnglish())
		{
			// The sold-out label follows the current language, the same way item names do.
			this.SetName(true, "SOLD OUT");
		}
		else
		{
			this.SetName(false, "売り切れ");
		}
		this.SetPrice(0);
	}
}
