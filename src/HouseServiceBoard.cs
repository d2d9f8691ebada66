/*
 * Runs the house room panel, where the hero can change equipment and buy a full life recovery with
 * gold or by watching an ad. OpenHouseServiceBoard picks which equipment buttons to show, then
 * EquipChangeAction reloads the hero's life and caches mRecoveryPrice. BtnPay charges that cached
 * price and BtnRecovery shows it, so EquipChangeAction must run before recovery is offered. Paying
 * or finishing an ad both end in DoRecovery, and ROOM_BOARD shows the speech lines set here.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// House service board.
/// </summary>
public class HouseServiceBoard : MonoBehaviour
{
    public RoomBoard ROOM_BOARD;

    public UnitHero UNIT_HERO;
    public LifeBoard MAIN_LIFE_BOARD;
    public GemBoard GEM_BOARD;

    /// <summary>
    /// Shown only when the panel is opened with recovery enabled; MAIN_LIFE_BOARD is also redrawn
    /// on recovery but is not shown or hidden here.
    /// </summary>
    public LifeBoard MY_LIFE_BOARD;

    public ObjActiveEffector OAE_BTN_RECOVERY;

    public ObjActiveEffector OAE_BTN_PAY;
    public ObjActiveEffector OAE_BTN_AD;

    public GameObject BTN_EQUIP_CHANGE_WEAPON;
    public GameObject BTN_EQUIP_CHANGE_ARMOR;
    public GameObject BTN_EQUIP_CHANGE_SHIELD;
    public GameObject BTN_EQUIP_CHANGE_ACCESSORY;
    public GameObject BTN_EQUIP_CHANGE_PET;
    public GameObject BTN_EQUIP_OPTION_GROUP;

    //! 回復ボタンの有効フラグ
    private bool mRecoveryEnableFlg;
    //! ライフ初期値
    private long mNowLife;
    //! 回復金額
    private int mRecoveryPrice;


    //
    // Public Method
    //

    //! 開いているか
    public bool IsOpenHouseServiceBoard()
    {
        return (gameObject.activeInHierarchy);
    }

    //! オープン
    public void OpenHouseServiceBoard(bool recoveryEnable)
    {
        mRecoveryEnableFlg = recoveryEnable;
        MY_LIFE_BOARD.gameObject.SetActive(recoveryEnable);
        
        // Once the record position reaches the first accessory shop distance, every equipment
        // button and the option group show. Before that, weapon, armor and shield need a position
        // above zero, accessory and pet need at least one owned, and the option group stays
        // hidden.
        if (Global.Instance.GetPlayerSD().mRecordPosition >= ShopMaster.GetFirstAccessoryShopDistance())
        {
            BTN_EQUIP_CHANGE_WEAPON.SetActive(true);
            BTN_EQUIP_CHANGE_ARMOR.SetActive(true);
            BTN_EQUIP_CHANGE_SHIELD.SetActive(true);
            BTN_EQUIP_CHANGE_ACCESSORY.SetActive(true);
            BTN_EQUIP_CHANGE_PET.SetActive(true);
            BTN_EQUIP_OPTION_GROUP.SetActive(true);
        }
        else
        {
            bool isAccessNormal = (Global.Instance.GetPlayerSD().mRecordPosition > 0);

            BTN_EQUIP_CHANGE_WEAPON.SetActive(isAccessNormal);
            BTN_EQUIP_CHANGE_ARMOR.SetActive(isAccessNormal);
            BTN_EQUIP_CHANGE_SHIELD.SetActive(isAccessNormal);
            BTN_EQUIP_CHANGE_ACCESSORY.SetActive(Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).CountHasAccessoryNum() > 0);
            BTN_EQUIP_CHANGE_PET.SetActive(Global.Instance.GetBoxSD(EquipPartId.ID.PET).CountHasPetNum() > 0);
            BTN_EQUIP_OPTION_GROUP.SetActive(false);
        }

        // Runs before activation so the life board, cached price and buttons are current when the
        // panel appears.
        EquipChangeAction();

        gameObject.SetActive(true);
    }

    //! クローズ
    public void CloseHouseServiceBoard()
    {
        gameObject.SetActive(false);
    }
    //! ボタン:装備変更
    public void EquipChangeAction()
    {
        MY_LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());
        mNowLife = UNIT_HERO.GetStatusData().GetNowLife();
        mRecoveryPrice = CalcRecoveryPrice(mNowLife);

        UpdateRecoveryButtons(false);
    }

    //! ボタン:回復
    public void BtnRecovery()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
        UpdateRecoveryButtons(true);
    }
    //! ボタン:支払い
    public void BtnPay()
    {
        // With too little gold only the NG sound plays; otherwise the gold is deducted and the gem
        // board redrawn before the recovery runs.
        if (Global.Instance.GetPlayerSD().mGemGold >= mRecoveryPrice)
        {
            Global.Instance.GetPlayerSD().mGemGold -= mRecoveryPrice;
            GEM_BOARD.UpdateGem(GemId.ID.GOLD, Global.Instance.GetPlayerSD().mGemGold);

            DoRecovery();
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_PAY);
        }
        else
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
        }

    }

    //! ボタン:ADS
    public void BtnAd()
    {
        if (Advertisement.IsReady())
        {
            // BGM stops during the ad. AdsCallbackSuccess restarts the building BGM for every
            // result but recovers only on Finished, so a skipped or failed ad gives nothing.
            AudioManager.Instance.StopBgm();
            // コールバックでShowResult.Finished（完了）になったら広告報酬獲得処理を行う
            Advertisement.Show( new ShowOptions(){ resultCallback = AdsCallbackSuccess} );
        }
        else
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
        }
    }
    public void AdsCallbackSuccess(ShowResult res)
    {
        AudioManager.Instance.PlayBgm(SoundId.ID.BGM_BUILDING, true);
        if (res == ShowResult.Finished)
        {
            DoRecovery();
        }
    }

    //
    // Private Method
    //

    //! 回復ボタンの更新
    private void UpdateRecoveryButtons(bool fix)
    {
        if (fix)
        {
            if (Global.Instance.IsEnglish())
            {
                // The price passes through MyStringUtil.ConvertHalf2Full before the currency mark
                // is appended. The Japanese line picks one of two endings by whether the price is
                // below 10,000,000.
                ROOM_BOARD.SetMobSerif(MyStringUtil.ConvertHalf2Full("" + mRecoveryPrice) + "Ｇ！");
            }
            else
            {
                ROOM_BOARD.SetMobSerif(MyStringUtil.ConvertHalf2Full("" + mRecoveryPrice) + "Ｇ" + (mRecoveryPrice < 10000000 ? "ちょうだい" : "だよ"));
            }
            OAE_BTN_RECOVERY.gameObject.SetActive(false);
            OAE_BTN_PAY.ToActive(ObjActiveEffector.TYPE.SCALE_XY, 1f, 0f, 0.3f);
            // BtnAd checks readiness again when the ad button is pressed.
            if (Advertisement.isSupported && Advertisement.IsReady())
            {
                OAE_BTN_AD.ToActive(ObjActiveEffector.TYPE.SCALE_XY, 1f, 0f, 0.3f);
            }
            else
            {
                OAE_BTN_AD.gameObject.SetActive(false);
            }
        }
        else
        {
            // The recovery button is offered only when life is below full and recovery was enabled
            // at open. The speech line changes only when the button's visibility flips.
            if (UNIT_HERO.GetStatusData().GetLifeRatio() < 1.0f && mRecoveryEnableFlg)
            {
                if (!OAE_BTN_RECOVERY.gameObject.activeInHierarchy)
                {
                    ROOM_BOARD.SetMobSerif(Global.Instance.IsEnglish() ? "ＬＩＦＥ　ＩＳ　ＭＯＮＥＹ" : "ちょっと回復してっちゃう？");
                }
                OAE_BTN_RECOVERY.ToActiveInstant(1f);
            }
            else
            {
                if (OAE_BTN_RECOVERY.gameObject.activeInHierarchy)
                {
                    ROOM_BOARD.SetMobSerif(Global.Instance.IsEnglish() ? "ＴＡＫＥ　Ａ　ＲＥＳＴ" : "ゆっくりしていってね");
                }
                OAE_BTN_RECOVERY.gameObject.SetActive(false);
            }
            OAE_BTN_PAY.gameObject.SetActive(false);
            OAE_BTN_AD.gameObject.SetActive(false);
        }
    }

    //! 回復の実行
    private void DoRecovery()
    {
        // Both boards are redrawn instantly, so neither plays the delayed back-bar drain.
        UNIT_HERO.GetStatusData().AddLife(99999999999999999L);
        MAIN_LIFE_BOARD.SetNowLife(UNIT_HERO.GetStatusData(), true);
        MY_LIFE_BOARD.SetNowLife(UNIT_HERO.GetStatusData(), true);
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_RECOVERY);

        ROOM_BOARD.SetMobSerif(Global.Instance.IsEnglish() ? "ＴＡＫＥ　Ａ　ＲＥＳＴ" : "ゆっくりしていってね");
        UpdateRecoveryButtons(false);
    }

    //! 回復価格の計算
    private int CalcRecoveryPrice(long nowLife)
    {
        // Price is a fifth of the missing life, clamped to 1..999,999,999 so it fits in an int.
        // Example: max 1000 and now 400 give 600 / 5 = 120. Full life gives 0, which is raised to
        // 1.
        long rv = (UNIT_HERO.GetStatusData().GetMaxLife() - nowLife) / 5;
        if (rv > 999999999)
        {
            rv = 999999999;
        }
        if (rv < 1)
        {
            rv = 1;
        }
        return (int)rv;
    }
}
