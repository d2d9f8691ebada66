/*
 * Runs the warp screen. The player steps a target distance between 0 and the record position, and
 * the board shows the facility icon at that distance. A warp button appears once the target
 * differs from the current position. Pressing it fixes a price and offers paying gold or watching
 * a Unity Ads video; both paths end in WorldManager.DoWarp with the chosen distance. mCurrentPos
 * and mWarpPrice carry the choice between these steps, and moving the target again returns the
 * board to the unconfirmed buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/** ワープデータ押忍ボード */
[RequireComponent(typeof(ObjActiveEffector))]
public class WarpInputBoard : MonoBehaviour 
{
	// unity ==============================
	
	/* ルームボード */
	public RoomBoard ROOM_BOARD = null;
	
	/* ワールドマネージャ */
	public WorldManager WORLD_MANAGER = null;
	
	/* ジェムボード */
	public GemBoard GEM_BOARD = null;
	
	/* 現在位置 */
	public BitmapFont BF_BASE_POS_VALUE = null;
	
	/* ワープ先位置 */
	public BitmapFont BF_WARP_POS_VALUE = null;
	
	/* 施設のアイコン */
	public Image IMG_BUILDING_ICON = null;
	
	/* 位置表示の演出 */
	public ObjActiveEffector OAE_BF_WARP_POS_VALUE = null;
	
	/* ワープボタン */
	public ObjActiveEffector OAE_BTN_WARP = null;
	
	/* ゴールドで */
	public ObjActiveEffector OAE_BTN_PAY = null;
	
	/* 広告で */
	public ObjActiveEffector OAE_BTN_AD = null;
	
	/* 施設アイコンのスプライトリスト */
	public System.Collections.Generic.List<Sprite> LIST_SPRITE_BUILDING_ICON = null;
	
	// private ============================
	
	/* 現在選択中のワープ先位置 */
	private int mCurrentPos = 0;
	
	/* ワープ料金 */
	private int mWarpPrice = 0;

	/* フィールド情報 */
	private FieldInfoData mFieldInfo = new FieldInfoData();

	// public =============================
	
	/* オープン */
	public bool IsOpenWarpInputBoard()
	{
		return this.gameObject.activeInHierarchy;
	}
	
	/* 開く */
	public void OpenWarpInputBoard()
	{
		// All three action buttons start hidden; SetPos and UpdateWarpButtons then show only what
		// the current target allows.
		OAE_BTN_WARP.gameObject.SetActive(false);
		OAE_BTN_PAY.gameObject.SetActive(false);
		OAE_BTN_AD.gameObject.SetActive(false);
		
		// 現在位置表示
		BF_BASE_POS_VALUE.UpdateString(Global.Instance.GetPlayerSD().mCurrentPosition + " KM");
		
		// 現在位置表示
		this.SetPos(Global.Instance.GetPlayerSD().mCurrentPosition, false);
		this.UpdateWarpButtons(false);
		
		// 表示
		this.gameObject.SetActive(true);
	}
	
	/* 閉じる */
	public void CloseWarpInputBoard()
	{
		// 表示
		this.gameObject.SetActive(false);
	}

	/* 現在位置に戻す */
	public void BtnResetPos()
	{
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		
		// 現在位置表示
		this.SetPos(Global.Instance.GetPlayerSD().mCurrentPosition, true);
	}
	
	/* 戻る */
	public void BtnPrevPos()
	{
		// The target cannot step below 0.
		if (mCurrentPos > 0)
		{
			// 現在位置表示
			this.SetPos(mCurrentPos - 1, true);
			
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		}
		else
		{
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
		}
	}
	
	/* 進む */
	public void BtnNextPos()
	{
		// The upper bound is the record position in the player data, so only distances already
		// reached can be chosen.
		if (mCurrentPos < Global.Instance.GetPlayerSD().mRecordPosition)
		{
			// 現在位置表示
			this.SetPos(mCurrentPos + 1, true);
			
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		}
		else
		{
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
		}
	}
	
	/* 戻る範囲 */
	public void BtnMinPos()
	{
		// Jumps straight to 0; pressing again while at 0 plays the NG sound.
		if (mCurrentPos != 0)
		{
			// 現在位置表示
			this.SetPos(0, true);
			
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		}
		else
		{
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
		}
	}
	
	/* 進む範囲 */
	public void BtnMaxPos()
	{
		// Jumps straight to the record position; pressing again while there plays the NG sound.
		if (mCurrentPos != Global.Instance.GetPlayerSD().mRecordPosition)
		{
			// 現在位置表示
			this.SetPos(Global.Instance.GetPlayerSD().mRecordPosition, true);
			
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		}
		else
		{
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
		}
	}
	
	/* ワープ先を確定して支払い方法を表示 */
	public void BtnWarp()
	{
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		this.UpdateWarpButtons(true);
	}
	
	/* ゴールドでワープ */
	public void BtnPay()
	{
		// もしゴールドが足りていたら
		if (Global.Instance.GetPlayerSD().mGemGold >= mWarpPrice)
		{
			// Gold is checked and then deducted in the player data before warping, at the price
			// fixed by BtnWarp.
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_PAY);
			
			// ゴールドを減らして
			Global.Instance.GetPlayerSD().mGemGold -= mWarpPrice;
			// 反映
			GEM_BOARD.UpdateGem(GemId.ID.GOLD, Global.Instance.GetPlayerSD().mGemGold);
			
			// ワープ実行
			this.DoWarp();
		}
		// 足りなかったら、どうぞ戻ってください
		else
		{
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
		}
	}
	
	/* 広告を再生する */
	public void BtnAd()
	{
		// When no ad is ready, only the NG sound plays and no callback is registered.
		if (Advertisement.IsReady())
		{
			Advertisement.Show (new ShowOptions ()
			{
				resultCallback = this.AdsCallbackSuccess
			});
		}
		else
		{
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
		}
	}
	
	/* 動画の終り */
	public void AdsCallbackSuccess(ShowResult res)
	{
		// Only a fully watched video warps, and it takes no gold; any other result does nothing.
		if (res == ShowResult.Finished)
		{
			// ワープ実行
			this.DoWarp();
		}
	}
	
	/* 距離体制を設定 */
	private void SetPos(int distance, bool action)
	{
		// 施設から求める
		BuildingId.ID building = BuildingId.GetBuildingByDistance(distance);
		
		// アイコンによって切り替え
		int spriteId = -1;
		// Facilities map to fixed indices 1 to 8 of LIST_SPRITE_BUILDING_ICON. With the field
		// indices 0 and 9 below, the list needs ten entries.
		switch (building)
		{
		case BuildingId.ID.WEAPON_SHOP: spriteId = 1; break;
		case BuildingId.ID.ARMOR_SHOP: spriteId = 2; break;
		case BuildingId.ID.SHIELD_SHOP: spriteId = 3; break;
		case BuildingId.ID.ACCESSORY_SHOP: spriteId = 4; break;
		case BuildingId.ID.PET_SHOP: spriteId = 5; break;
		case BuildingId.ID.WARP_POINT: spriteId = 6; break;
		case BuildingId.ID.HOUSE: spriteId = 7; break;
		case BuildingId.ID.KINGS_CASTLE: spriteId = 8; break;
		// Plain field distances use index 0 and boss rooms use index 9, both decided after
		// mFieldInfo is updated for this distance.
		default:
			// フィールド情報更新
			mFieldInfo.UpdateCurrentField(distance);
			// 拡張：ボスルームだったら
			if (mFieldInfo.IsBossRoom(distance))
			{
				spriteId = 9;
			}
			else
			{
				spriteId = 0;
			}
			break;
		}
		
		// アイコン設定と演出
		if (spriteId >= 0)
		{
			// 画像設定
			IMG_BUILDING_ICON.sprite = LIST_SPRITE_BUILDING_ICON[spriteId];
			
			// 演出
			ObjActiveEffector oae = IMG_BUILDING_ICON.GetComponent<ObjActiveEffector>();
			if (oae != null)
			{
				oae.ToActive(ObjActiveEffector.TYPE.SCALE_Y, 1.0f, 0.0f, 0.2f);
			}
		}
		
		// 数字の設定
		mCurrentPos = distance;
		// mCurrentPos is the selected target, distinct from the player's mCurrentPosition.
		this.BF_WARP_POS_VALUE.UpdateString(mCurrentPos + " KM");
		
		// 文字表示演出
		if (action)
		{
			OAE_BF_WARP_POS_VALUE.ToActive(ObjActiveEffector.TYPE.SCALE_Y, 0.6f, 0.0f, 0.2f);
		}
		
		// ワープボタン切り替え
		this.UpdateWarpButtons(false);
	}
	
	/* 料金を計算：1 KM = 20 Gold */
	private int CalcWarpPrice(int moveDistance)
	{
		// A 35 KM trip costs 700 gold.
		return moveDistance * 20;
	}
	
	/* ワープボタン更新 */
	private void UpdateWarpButtons(bool fix)
	{
		// 確定
		if (fix)
		{
			// Confirming hides the warp button and shows the pay button, plus the ad button when
			// ads are supported and ready.
			OAE_BTN_WARP.gameObject.SetActive(false);
			OAE_BTN_PAY.ToActive(ObjActiveEffector.TYPE.SCALE_XY, 1.0f, 0.0f, 0.3f);
			
			// 広告を表示できるかどうか
			if (Advertisement.isSupported && Advertisement.IsReady())
			{
				OAE_BTN_AD.ToActive(ObjActiveEffector.TYPE.SCALE_XY, 1.0f, 0.0f, 0.3f);
			}
			else
			{
				OAE_BTN_AD.gameObject.SetActive(false);
			}
			
			// 0 KM へのワープ：1G だけ課金、広告は出さない
			if (mCurrentPos == 0)
			{
				// This overrides the ad button shown just above, so a warp to 0 can only be paid.
				mWarpPrice = 1;
				OAE_BTN_AD.gameObject.SetActive(false);
			}
			// それ以外
			else
			{
				// The price uses the absolute distance: going from 120 to 100 KM is 20 KM, which
				// costs 400 gold.
				int distance = (mCurrentPos - Global.Instance.GetPlayerSD().mCurrentPosition);
				if (distance < 0)
				{
					distance *= -1;
				}
				mWarpPrice = this.CalcWarpPrice(distance);
			}
			
			// メッセージ
			if (Global.Instance.IsEnglish())
			{
				ROOM_BOARD.SetMobSerif(MyStringUtil.ConvertHalf2Full("" + mWarpPrice) + "Ｇ");
			}
			else
			{
				// The price is shown in full-width digits, and the Japanese ending changes from
				// 10000000 gold upward.
				ROOM_BOARD.SetMobSerif(MyStringUtil.ConvertHalf2Full("" + mWarpPrice) + "Ｇ" + ((mWarpPrice < 10000000) ? "ください" : "です"));
			}
			
		}
		// 未確定
		else
		{
			// 現在位置と今回のワープ先が違うならMOVE段階
			if (mCurrentPos != Global.Instance.GetPlayerSD().mCurrentPosition)
			{
				// The show animation is skipped when the button is already visible, so stepping
				// the target does not replay it.
				if (!this.OAE_BTN_WARP.gameObject.activeInHierarchy)
				{
					OAE_BTN_WARP.ToActive(ObjActiveEffector.TYPE.SCALE_XY, 1.0f, 0.0f, 0.3f);
				}
			}
			// ワープ中止段階
			else
			{
				// Back at the current position, the warp button is hidden.
				OAE_BTN_WARP.ToDisable(ObjActiveEffector.TYPE.SCALE_Y, 1.0f, 0.0f, 0.1f);
			}
			
			// 決定系ボタン消し
			if (OAE_BTN_PAY.gameObject.activeInHierarchy)
			{
				// The clerk's line resets only if a price was being shown, that is, when the pay
				// button was active.
				ROOM_BOARD.SetMobSerif(((Global.Instance.IsEnglish()) ? " ． ． ． ． ． ． ． ．" : "ワープはラクチンですよ"));
			}
			// Any change of target thus cancels a fixed price until BtnWarp is pressed again.
			OAE_BTN_PAY.gameObject.SetActive(false);
			OAE_BTN_AD.gameObject.SetActive(false);
		}
	}
	
	/* ワープを実行 */
	private void DoWarp()
	{
		// プレイヤー座標を上書きでワープ
		WORLD_MANAGER.DoWarp(mCurrentPos);
	}
}
