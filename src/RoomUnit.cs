/*
 * Shows a hero in a room as a stack of UI images, one per equipment part plus a pet, and animates
 * that stack. One of the two InitRoomUnit overloads fills the images, either from master data and
 * sprite sheets or from an existing hero. Each overload also stores the pet's two pose sprites,
 * which SwitchPetPose alternates between. DoJump only arms a timer that Update plays out as a
 * vertical hop of BODY_GROUP, and DoPartAction plays a highlight effect on one part's image.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomUnit : MonoBehaviour {
	// 定数
	const float JUMP_TIME = 0.2f;  // ジャンプ時間
	const float JUMP_HEIGHT = 4f;  // ジャンプ高さ

	// インスペクター参照
	public GameObject BODY_GROUP;  // ボディグループ
	public Image IMG_WEAPON;  // 武器画像
	public Image IMG_ARMOR;  // 防具画像
	public Image IMG_SHIELD;  // 盾画像
	public Image IMG_ACCESSORY;  // アクセサリ画像
	public Image IMG_PET;  // ペット画像

	// 変数
	float mJumpCount = 0f;  // ジャンプカウント
	/// <summary>
	/// False means mPetSprite1 is shown, true means mPetSprite2.
	/// </summary>
	bool mPetPoseFlg = false;  // ペットポーズフラグ
	Sprite mPetSprite1;  // ペットスプライト１
	Sprite mPetSprite2;  // ペットスプライト２

	//---------------
	// フレーム動作
	//---------------
	void Update() {
		// ボディグループの処理
		if(mJumpCount > 0f) {
			mJumpCount -= Time.deltaTime;
			if(mJumpCount <= 0f) {
				// Clamping to zero makes the last frame compute angle 1, where sin(π) brings the
				// body back to about height 0.
				mJumpCount = 0f;
			}
			// ジャンプ
			float angle = 1f - (mJumpCount / JUMP_TIME);  // 0.0→1.0
			// The height follows half a sine wave: 0.1 s into a hop, mJumpCount is 0.1, angle is
			// 0.5 and the body sits at the peak, JUMP_HEIGHT 4.
			MyGameobjectUtil.SetLocalPositionY(BODY_GROUP, JUMP_HEIGHT * Mathf.Sin(Mathf.PI * angle));
		}
	}

	//---------------
	// ユニットの初期化
	//---------------
	public void InitRoomUnit(WeaponId.ID weaponId, ArmorId.ID armorId, ShieldId.ID shieldId, AccessoryId.ID accessoryId, MonsterId.ID petId) {
		// 武器
		WeaponParamData weaponParam = WeaponParamMaster.GetParam(weaponId);
		// Each sprite sheet is loaded whole and indexed by the part's mPicNo, so the index must
		// lie within the sheet's sprite count.
		Sprite[] weaponSpriteArray = Resources.LoadAll<Sprite>(WeaponId.GetFilePath());
		IMG_WEAPON.sprite = weaponSpriteArray[weaponParam.mPicNo];
		// 防具
		ArmorParamData armorParam = ArmorParamMaster.GetParam(armorId);
		Sprite[] armorSpriteArray = Resources.LoadAll<Sprite>(ArmorId.GetFilePath());
		IMG_ARMOR.sprite = armorSpriteArray[armorParam.mPicNo];
		// 盾
		ShieldParamData shieldParam = ShieldParamMaster.GetParam(shieldId);
		Sprite[] shieldSpriteArray = Resources.LoadAll<Sprite>(ShieldId.GetFilePath());
		IMG_SHIELD.sprite = shieldSpriteArray[shieldParam.mPicNo];
		// アクセサリ
		AccessoryParamData accessoryParam = AccessoryParamMaster.GetParam(accessoryId);
		Sprite[] accessorySpriteArray = Resources.LoadAll<Sprite>(AccessoryId.GetFilePath());
		IMG_ACCESSORY.sprite = accessorySpriteArray[accessoryParam.mPicNo];
		// ペット
		MonsterParamData petParam = MonsterParamMaster.GetParam(petId);
		RectTransform petRecTransform = IMG_PET.GetComponent<RectTransform>();
		if(petRecTransform != null) {
			// The pet image is made square, with its side length taken from the pet's size class.
			Vector2 newSizeDelta = petRecTransform.sizeDelta;
			newSizeDelta.x = MonsterSizeId.GetImageSize(petParam.mSizeId);
			newSizeDelta.y = newSizeDelta.x;
			petRecTransform.sizeDelta = newSizeDelta;
		}
		Sprite[] petSpriteArray = Resources.LoadAll<Sprite>(MonsterSizeId.GetFilePath(petParam.mSizeId));
		mPetSprite1 = petSpriteArray[petParam.mPicNo];
		// For the YUSEI_16 size both poses use the same sprite, so SwitchPetPose shows no visible
		// change; other sizes take the next sprite in the sheet as the second pose.
		if(petParam.mSizeId == MonsterSizeId.ID.YUSEI_16) {
			mPetSprite2 = petSpriteArray[petParam.mPicNo];
		} else {
			mPetSprite2 = petSpriteArray[petParam.mPicNo + 1];
		}
		IMG_PET.sprite = mPetSprite1;
		// Resetting the flag keeps it in step with the sprite just shown, so the next
		// SwitchPetPose shows the second pose.
		mPetPoseFlg = false;
	}
	public void InitRoomUnit(UnitHero hero) {
		// 武器
		IMG_WEAPON.sprite = hero.GetWeaponSprite();
		// 防具
		IMG_ARMOR.sprite = hero.GetArmorSprite();
		// 盾
		IMG_SHIELD.sprite = hero.GetShieldSprite();
		// アクセサリ
		IMG_ACCESSORY.sprite = hero.GetAccessorySprite();
		// ペット
		UnitMonster pet = hero.GetPet();
		MonsterParamData petParam = pet.GetStatusData().GetParam();
		RectTransform petRecTransform = IMG_PET.GetComponent<RectTransform>();
		if(petRecTransform != null) {
			Vector2 newSizeDelta = petRecTransform.sizeDelta;
			newSizeDelta.x = MonsterSizeId.GetImageSize(petParam.mSizeId);
			newSizeDelta.y = newSizeDelta.x;
			petRecTransform.sizeDelta = newSizeDelta;
		}
		mPetSprite1 = pet.GetPicSprite(0);
		mPetSprite2 = pet.GetPicSprite(1);
		IMG_PET.sprite = mPetSprite1;
		mPetPoseFlg = false;
	}

	//---------------
	// ペットポーズ切替
	//---------------
	public void SwitchPetPose() {
		// Before either InitRoomUnit has run, both sprites are null and a switch does nothing.
		if(mPetSprite1 != null && mPetSprite2 != null) {
			mPetPoseFlg = !mPetPoseFlg;
			IMG_PET.sprite = mPetPoseFlg ? mPetSprite2 : mPetSprite1;
		}
	}

	//---------------
	// ジャンプ起動
	//---------------
	public void DoJump() {
		// Calling this during a hop restarts it: the next frame puts the body back near height 0
		// and the arc begins again.
		mJumpCount = JUMP_TIME;
	}

	//---------------
	// 部位アクション実行
	//---------------
	public void DoPartAction(EquipPartId.ID id) {
		// 対象のObjActiveEffectorを取得
		ObjActiveEffector target = null;
		switch(id) {
		case EquipPartId.ID.WEAPON:    target = IMG_WEAPON.GetComponent<ObjActiveEffector>();		break;
		case EquipPartId.ID.ARMOR:     target = IMG_ARMOR.GetComponent<ObjActiveEffector>();		break;
		case EquipPartId.ID.SHIELD:    target = IMG_SHIELD.GetComponent<ObjActiveEffector>();		break;
		case EquipPartId.ID.ACCESSORY: target = IMG_ACCESSORY.GetComponent<ObjActiveEffector>();	break;
		case EquipPartId.ID.PET:       target = IMG_PET.GetComponent<ObjActiveEffector>();			break;
		}
		// アクション実行
		if(target != null) {
			target.ToActive(ObjActiveEffector.TYPE.HIGHLIGHT_XY_NYON, 1f, 0.05f, 0.1f);
		}
	}
}
