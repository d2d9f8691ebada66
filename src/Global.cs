/*
 * Holds game-wide state in a single instance that is created on first use. The state covers the
 * language flag, the UI colors, a shared scene data object, and the system, player, box and set
 * save data. Construction loads the system save, applies its language, volume and color settings,
 * and loads the last played slot when its title-skip flag is set. Each save file is read from its
 * main path, then from its "_bk" backup path, and otherwise created fresh and initialized. Saving
 * first moves the existing main file to the backup path and then writes a new main file, so a
 * failed write still leaves the previous save as the backup.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;

/// <summary>
/// 全シーン共有のデータ
/// </summary>
public class Global
{
    /// <summary>
    /// アプリケーション内にただひとつだけ存在するインスタンス
    /// </summary>
    private static Global mInstance = null;

    /// <summary>
    /// VIT 1段階あたりのライフ倍率
    /// </summary>
    public const int LIFE_SCALE = 5;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public Global()
    {
        mDebugFlg = false;
        mAutoMoveFlg = false;
        // English is the default whenever the system language is not Japanese; the system save's
        // language value can override this further down.
        mEnglishFlg = Application.systemLanguage != SystemLanguage.Japanese;
        mBoardColor = MyColorUtil.CreateColor(1000000000);
        mFontColor = MyColorUtil.CreateColor(1255255255);
        mButtonColor = MyColorUtil.CreateColor(1255255255);

        // The path and data arrays hold one entry per equipment part, indexed by the EquipPartId
        // value; the paths stay unset until LoadGameSaveData fills them for a slot.
        mBoxSavePath = new string[(int)EquipPartId.ID.NUM];
        mBoxSaveBkPath = new string[(int)EquipPartId.ID.NUM];
        mBoxSaveData = new BoxSaveData[(int)EquipPartId.ID.NUM];

        // No player save is pending until ReserveSavePlayerSd sets this flag.
        mPlayerSaveReserveFlg = false;

        //----------------------------

        mShareData = new ShareData();

        // システムセーブデータ
        mSystemSavePath = string.Format(SAVE_PATH_FMT, "", "system", "");
        // The system file belongs to no slot, so the first argument is empty: the paths become
        // "minsla_system.bytes" and "minsla_system_bk.bytes" under persistentDataPath.
        mSystemSaveBkPath = string.Format(SAVE_PATH_FMT, "", "system", "_bk");
        System.Object systemObj = LoadSaveData(mSystemSavePath);
        if (systemObj != null)
        {
            mSystemSaveData = systemObj as SystemSaveData;
        }
        else
        {
            systemObj = LoadSaveData(mSystemSaveBkPath);
            if (systemObj != null)
            {
                mSystemSaveData = systemObj as SystemSaveData;
            }
            else
            {
                // Neither the main nor the backup system file could be read, so defaults are used;
                // they are not written to disk until SaveSystemSD runs.
                mSystemSaveData = new SystemSaveData();
                mSystemSaveData.InitSystemSaveData();
            }
        }

        // 言語の設定
        if (mSystemSaveData.mLanguageValue == 1)
        {
            // A language value of 1 forces English and 2 forces Japanese; any other value keeps
            // the system-language default set earlier.
            SetEnglishFlg(true);
        }
        else if (mSystemSaveData.mLanguageValue == 2)
        {
            SetEnglishFlg(false);
        }

        // 音量の設定
        AudioManager.Instance.SetSeVolume(mSystemSaveData.mVolumeSe * 0.1f);
        // Volumes are stored as steps and scaled by 0.1, so a stored value of 7 becomes 0.7 for
        // both the SE and BGM volumes.
        AudioManager.Instance.SetBgmVolume(mSystemSaveData.mVolumeBgm * 0.1f);

        // 色の設定
        UpdateColorSetting(mSystemSaveData.mLastPlaySaveIndex);

        // コンティニューフラグが立っていたら、前回のセーブデータでコンティニュー
        if (mSystemSaveData.mTitleSkipFlg)
        {
            // Resumes the last played slot; LoadGameSaveData then applies that slot's colors
            // again, after UpdateColorSetting above.
            LoadGameSaveData(mSystemSaveData.mLastPlaySaveIndex);
        }
    }

    /// <summary>
    /// このクラスのインスタンスを取得するプロパティ
    /// </summary>
    public static Global Instance
    {
        // The first access runs the constructor, which reads save files and calls
        // AudioManager.Instance; later accesses return the same object.
        get
        {
            if (mInstance == null)
            {
                mInstance = new Global();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// [判定] デバッグモードか
    /// </summary>
    public bool IsDebug()
    {
        return mDebugFlg;
    }

    /// <summary>
    /// デバッグモード設定
    /// </summary>
    public void SetDebugFlg(bool flg)
    {
        mDebugFlg = false;
    }

    /// <summary>
    /// [判定] 自動遷移モードか
    /// </summary>
    public bool IsAutoMove()
    {
        return mAutoMoveFlg;
    }

    /// <summary>
    /// 自動遷移モード設定
    /// </summary>
    public void SetAutoMoveFlg(bool flg)
    {
        mAutoMoveFlg = false;
    }

    /// <summary>
    /// [判定] 言語判定
    /// </summary>
    public bool IsEnglish()
    {
        return mEnglishFlg || false;
    }

    /// <summary>
    /// 言語の設定
    /// </summary>
    public void SetEnglishFlg(bool flg)
    {
        mEnglishFlg = flg;
    }

    /// <summary>
    /// [取得] ボード色
    /// </summary>
    public Color GetBoardColor()
    {
        return mBoardColor;
    }

    /// <summary>
    /// [取得] フォント色
    /// </summary>
    public Color GetFontColor()
    {
        return mFontColor;
    }

    /// <summary>
    /// [取得] ボタン色
    /// </summary>
    public Color GetButtonColor()
    {
        return mButtonColor;
    }

    /// <summary>
    /// プリセーブデータを取得
    /// </summary>
    public void LoadPreSaveData(PreLoadSaveData dst, int saveIndex)
    {
        // Reads one slot's player save into dst without replacing the loaded game data, using the
        // same main-then-backup fallback. A slot with no readable file yields a default record
        // whose name marks it as having no data.
        PlayerSaveData psd = null;

        // For slot 0 these paths are "minsla0_psd.bytes" and "minsla0_psd_bk.bytes".
        string saveFilePath = string.Format(SAVE_PATH_FMT, saveIndex, "psd", "");
        string saveFileBkPath = string.Format(SAVE_PATH_FMT, saveIndex, "psd", "_bk");
        System.Object playerObj = LoadSaveData(saveFilePath);
        if (playerObj != null)
        {
            psd = playerObj as PlayerSaveData;
        }
        else
        {
            playerObj = LoadSaveData(saveFileBkPath);
            if (playerObj != null)
            {
                psd = playerObj as PlayerSaveData;
            }
            else
            {
                psd = new PlayerSaveData();
                psd.InitPlayerSaveData();

                psd.mPlayerName = IsEnglish() ? "NO DATA" : "データなし";
            }
        }

        // Only the summary fields and the five equipped ids are copied; psd itself is dropped when
        // the method returns.
        dst.mPlayTime = psd.mTotalPlayTime;
        dst.mLevel = psd.mLevel;
        dst.mPlayerName = psd.mPlayerName;
        dst.mWeaponId = psd.GetEquipWeaponId();
        dst.mArmorId = psd.GetEquipArmorId();
        dst.mShieldId = psd.GetEquipShieldId();
        dst.mAccessoryId = psd.GetEquipAccessoryId();
        dst.mPetId = psd.GetEquipPetId();
    }

    /// <summary>
    /// ゲーム用セーブデータを取得
    /// </summary>
    public void LoadGameSaveData(int saveIndex)
    {
        // ShareData
        mShareData.InitShareData();

        // PlayerSaveData
        mPlayerSaveReserveFlg = false;

        // The paths built here are the ones SavePlayerSD, SaveBoxSD and SaveSetSD write to, so
        // later saves go to the slot loaded most recently.
        mPlayerSavePath = string.Format(SAVE_PATH_FMT, saveIndex, "psd", "");
        mPlayerSaveBkPath = string.Format(SAVE_PATH_FMT, saveIndex, "psd", "_bk");
        for (int i = 0; i < (int)EquipPartId.ID.NUM; i++)
        {
            // Each part gets its own file; for example, part 2 of slot 1 becomes
            // "minsla1_bsd2.bytes".
            mBoxSavePath[i] = string.Format(SAVE_PATH_FMT, saveIndex, "bsd" + i, "");
            mBoxSaveBkPath[i] = string.Format(SAVE_PATH_FMT, saveIndex, "bsd" + i, "_bk");
        }
        mSetSavePath = string.Format(SAVE_PATH_FMT, saveIndex, "ssd", "");
        mSetSaveBkPath = string.Format(SAVE_PATH_FMT, saveIndex, "ssd", "_bk");
        System.Object playerObj = LoadSaveData(mPlayerSavePath);
        if (playerObj != null)
        {
            mPlayerSaveData = playerObj as PlayerSaveData;
        }
        else
        {
            playerObj = LoadSaveData(mPlayerSaveBkPath);
            if (playerObj != null)
            {
                mPlayerSaveData = playerObj as PlayerSaveData;
            }
            else
            {
                // A new player is named after the 1-based slot number, so saveIndex 0 gives
                // "PLAYER1", or the Japanese name with the digit made full-width by
                // ConvertHalf2Full.
                mPlayerSaveData = new PlayerSaveData();
                mPlayerSaveData.InitPlayerSaveData();

                mPlayerSaveData.mPlayerName =
                    IsEnglish() ? "PLAYER" + (saveIndex + 1) :
                    "プレーヤー" + MyStringUtil.ConvertHalf2Full("" + (saveIndex + 1));
            }
        }

        // BoxSaveData
        for (int i = 0; i < (int)EquipPartId.ID.NUM; i++)
        {
            System.Object boxObj = LoadSaveData(mBoxSavePath[i]);
            if (boxObj != null)
            {
                mBoxSaveData[i] = boxObj as BoxSaveData;
            }
            else
            {
                boxObj = LoadSaveData(mBoxSaveBkPath[i]);
                if (boxObj != null)
                {
                    mBoxSaveData[i] = boxObj as BoxSaveData;
                }
                else
                {
                    // Each part falls back on its own, so one unreadable box file resets only that
                    // part's data.
                    mBoxSaveData[i] = new BoxSaveData();
                    mBoxSaveData[i].InitBoxSaveData();
                }
            }
        }

        // ロングソード、銅の鎧、銅の盾は最低レベル２
        if (GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(WeaponId.ID.LONGSWORD) < 2)
        {
            // Raises these starting items to at least level 2 on every load and leaves higher
            // levels unchanged. The change stays in memory until SaveBoxSD writes it.
            GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel(WeaponId.ID.LONGSWORD, 2);
        }
        if (GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(ArmorId.ID.BRONZEARMOR) < 2)
        {
            GetBoxSD(EquipPartId.ID.ARMOR).SetArmorLevel(ArmorId.ID.BRONZEARMOR, 2);
        }
        if (GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(ShieldId.ID.BRONZESHIELD) < 2)
        {
            GetBoxSD(EquipPartId.ID.SHIELD).SetShieldLevel(ShieldId.ID.BRONZESHIELD, 2);
        }

        // SetSaveData
        System.Object setObj = LoadSaveData(mSetSavePath);
        if (setObj != null)
        {
            mSetSaveData = setObj as SetSaveData;
        }
        else
        {
            setObj = LoadSaveData(mSetSaveBkPath);
            if (setObj != null)
            {
                mSetSaveData = setObj as SetSaveData;
            }
            else
            {
                mSetSaveData = new SetSaveData();
                // Neither set file was readable, so fresh set data is initialized.
                mSetSaveData.InitSetSaveData();
            }
        }

        // 色の設定
        UpdateColorSetting(saveIndex);
    }

    /// <summary>
    /// 色の設定の更新
    /// </summary>
    public void UpdateColorSetting(int saveIndex)
    {
        // The colors are stored per slot in the system save and converted by MyColorUtil; callers
        // read them back through the Get*Color methods.
        mBoardColor = MyColorUtil.CreateColor(GetSystemSD().GetColorValueBoard(saveIndex));
        mButtonColor = MyColorUtil.CreateColor(GetSystemSD().GetColorValueButton(saveIndex));
        mFontColor = MyColorUtil.CreateColor(GetSystemSD().GetColorValueFont(saveIndex));
    }

    /// <summary>
    /// ゲーム用セーブデータを削除
    /// </summary>
    public void DeleteGameSaveData(int saveIndex)
    {
        // PlayerSaveData
        DeleteSaveData(string.Format(SAVE_PATH_FMT, saveIndex, "psd", ""));
        // Removes the main and backup player, box and set files for the slot while leaving the
        // system save and the in-memory data as they are.
        DeleteSaveData(string.Format(SAVE_PATH_FMT, saveIndex, "psd", "_bk"));
        for (int i = 0; i < (int)EquipPartId.ID.NUM; i++)
        {
            DeleteSaveData(string.Format(SAVE_PATH_FMT, saveIndex, "bsd" + i, ""));
            DeleteSaveData(string.Format(SAVE_PATH_FMT, saveIndex, "bsd" + i, "_bk"));
        }
        DeleteSaveData(string.Format(SAVE_PATH_FMT, saveIndex, "ssd", ""));
        DeleteSaveData(string.Format(SAVE_PATH_FMT, saveIndex, "ssd", "_bk"));
    }

    /// <summary>
    /// セーブデータ削除
    /// </summary>
    private void DeleteSaveData(string filePath)
    {
        // Paths that have no file are skipped.
        if (File.Exists(filePath) == true)
        {
            File.Delete(filePath);
        }
    }

    /// <summary>
    /// [取得] 共有データ
    /// </summary>
    public ShareData GetShareData()
    {
        return mShareData;
    }

    /// <summary>
    /// [取得] システムセーブデータ
    /// </summary>
    public SystemSaveData GetSystemSD()
    {
        return mSystemSaveData;
    }

    /// <summary>
    /// システムセーブ
    /// </summary>
    public void SaveSystemSD()
    {
        try
        {
            // The old backup is deleted first because File.Move fails when the destination exists.
            // Then the current file becomes the backup and a new main file is written. Any
            // exception is only logged.
            if (File.Exists(mSystemSavePath) == true)
            {
                if (File.Exists(mSystemSaveBkPath) == true)
                {
                    File.Delete(mSystemSaveBkPath);
                }
                File.Move(mSystemSavePath, mSystemSaveBkPath);
            }
            SaveSaveData(mSystemSavePath, mSystemSaveData);
        }
        catch (System.Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// [取得] プレーヤーセーブデータ
    /// </summary>
    public PlayerSaveData GetPlayerSD()
    {
        return mPlayerSaveData;
    }

    /// <summary>
    /// プレーヤーセーブ予約
    /// </summary>
    public void ReserveSavePlayerSd()
    {
        Debug.Log("beldelor yoyaku!!!");

        // SavePlayerSD checks this flag and clears it, so one reservation produces at most one
        // write.
        mPlayerSaveReserveFlg = true;
    }

    /// <summary>
    /// プレーヤーセーブ
    /// </summary>
    public void SavePlayerSD(HeroStatusData heroSt)
    {
        // Returns without doing anything when no save is reserved, so callers can invoke it
        // freely. The flag is cleared before writing, so a failed write is not repeated by the
        // next call.
        if (mPlayerSaveReserveFlg == false)
        {
            return;
        }

        mPlayerSaveReserveFlg = false;

        // Copies the hero's status and then its five equipped ids, so the stored equipment matches
        // what the hero has on.
        heroSt.DataCopyToPlayerSaveData(mPlayerSaveData);
        mPlayerSaveData.SetEquipWeaponId(heroSt.GetWeaponParam().mWeaponId);
        mPlayerSaveData.SetEquipArmorId(heroSt.GetArmorParam().mArmorId);
        mPlayerSaveData.SetEquipShieldId(heroSt.GetShieldParam().mShieldId);
        mPlayerSaveData.SetEquipAccessoryId(heroSt.GetAccessoryParam().mAccessoryId);
        mPlayerSaveData.SetEquipPetId(heroSt.GetPetParam().mMonsterId);

        try
        {
            // Uses the same backup rotation as SaveSystemSD.
            if (File.Exists(mPlayerSavePath) == true)
            {
                if (File.Exists(mPlayerSaveBkPath) == true)
                {
                    File.Delete(mPlayerSaveBkPath);
                }
                File.Move(mPlayerSavePath, mPlayerSaveBkPath);
            }
            SaveSaveData(mPlayerSavePath, mPlayerSaveData);
        }
        catch (System.Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// [取得] ボックスセーブデータ
    /// </summary>
    public BoxSaveData GetBoxSD(EquipPartId.ID id)
    {
        // The part enum is used directly as the array index.
        return mBoxSaveData[(int)id];
    }

    /// <summary>
    /// ボックスセーブ　全て
    /// </summary>
    public void SaveAllBoxSD()
    {
        // Each part is saved through its own call with its own exception handling, so an error on
        // one part does not stop the rest.
        for (int i = 0; i < (int)EquipPartId.ID.NUM; i++)
        {
            SaveBoxSD((EquipPartId.ID)i);
        }
    }

    /// <summary>
    /// ボックスセーブ
    /// </summary>
    public void SaveBoxSD(EquipPartId.ID id)
    {
        int index = (int)id;
        // Ids at or beyond the array length, such as NUM itself, return without writing.
        if (index >= mBoxSavePath.Length)
        {
            return;
        }

        try
        {
            if (File.Exists(mBoxSavePath[index]) == true)
            {
                if (File.Exists(mBoxSaveBkPath[index]) == true)
                {
                    File.Delete(mBoxSaveBkPath[index]);
                }
                File.Move(mBoxSavePath[index], mBoxSaveBkPath[index]);
            }
            SaveSaveData(mBoxSavePath[index], mBoxSaveData[index]);
        }
        catch (System.Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// 博物館の充足率計算
    /// </summary>
    public float CalcBoxLibraryRatio()
    {
        // 所有数
        int ownNum = GetBoxSD(EquipPartId.ID.WEAPON).CountHasWeaponNum()
            + GetBoxSD(EquipPartId.ID.ARMOR).CountHasArmorNum()
            + GetBoxSD(EquipPartId.ID.SHIELD).CountHasShieldNum()
            + GetBoxSD(EquipPartId.ID.ACCESSORY).CountHasAccessoryNum()
            + GetBoxSD(EquipPartId.ID.PET).CountHasPetNum();
        // 全部の数
        int allNum = WeaponId.GetWeaponNum()
            + ArmorId.GetArmorNum()
            + ShieldId.GetShieldNum()
            + AccessoryId.GetAccessoryNum()
            + MonsterId.GetMonsterNum();

        // Equal counts, including both being zero, return exactly 1 without dividing; otherwise,
        // 30 owned out of 120 in total gives 0.25.
        if (ownNum == allNum)
        {
            return 1.0f;
        }

        return (float)ownNum / allNum;
    }

    /// <summary>
    /// [取得] セットしている武器
    /// </summary>
    public SetSaveData GetSetSD()
    {
        return mSetSaveData;
    }

    /// <summary>
    /// セットしている武器のセーブ
    /// </summary>
    public void SaveSetSD()
    {
        try
        {
            // Uses the same backup rotation as SaveSystemSD.
            if (File.Exists(mSetSavePath) == true)
            {
                if (File.Exists(mSetSaveBkPath) == true)
                {
                    File.Delete(mSetSaveBkPath);
                }
                File.Move(mSetSavePath, mSetSaveBkPath);
            }
            SaveSaveData(mSetSavePath, mSetSaveData);
        }
        catch (System.Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// セーブデータを読み込む
    /// </summary>
    private object LoadSaveData(string filePath)
    {
        try
        {
            // A missing file and any read or deserialize exception both give null, which callers
            // treat as "try the backup, then use defaults".
            if (File.Exists(filePath) == false)
            {
                return null;
            }

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                BinaryFormatter bf = new BinaryFormatter();
                // Returns whatever object the file holds; callers cast it with "as", so data of
                // another type becomes null.
                return bf.Deserialize(fs);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
            return null;
        }
    }

    /// <summary>
    /// セーブデータを保存する
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="data"></param>
    private bool SaveSaveData(string filePath, object data)
    {
        try
        {
            // FileMode.Create replaces any existing file at the path. The bool result reports
            // success, although the Save methods here do not check it.
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, data);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
            return false;
        }
        return true;
    }

    //--------------------------------------------
    // Private変数
    //--------------------------------------------

    /// <summary>
    /// デバッグモード
    /// </summary>
    private const bool DEBUG_PRINT_FLG = false;
    /// <summary>
    /// Set to false in the constructor and returned by IsDebug.
    /// </summary>
    private bool mDebugFlg;

    /// <summary>
    /// 自動遷移モード
    /// </summary>
    private bool mAutoMoveFlg;

    /// <summary>
    /// 言語判定
    /// </summary>
    private bool mEnglishFlg;

    /// <summary>
    /// ボード色
    /// </summary>
    private Color mBoardColor;
    /// <summary>
    /// Set together with the board color in UpdateColorSetting from the slot's system save values.
    /// </summary>
    private Color mFontColor;
    private Color mButtonColor;

    /// <summary>
    /// システムセーブパス、バックアップパス
    /// </summary>
    private string mSystemSavePath;
    private string mSystemSaveBkPath;

    /// <summary>
    /// プレイヤーセーブパス、バックアップパス
    /// </summary>
    private string mPlayerSavePath;
    /// <summary>
    /// Both paths are set per slot by LoadGameSaveData and used by SavePlayerSD.
    /// </summary>
    private string mPlayerSaveBkPath;

    /// <summary>
    /// ボックスセーブパス、バックアップパス
    /// </summary>
    private string[] mBoxSavePath;
    /// <summary>
    /// Both arrays are filled per slot by LoadGameSaveData and read by SaveBoxSD at the same index.
    /// </summary>
    private string[] mBoxSaveBkPath;

    /// <summary>
    /// セットセーブパス、バックアップパス
    /// </summary>
    private string mSetSavePath;
    /// <summary>
    /// Both paths are set per slot by LoadGameSaveData and used by SaveSetSD.
    /// </summary>
    private string mSetSaveBkPath;

    /// <summary>
    /// セーブ予約フラグ
    /// プレイヤーが一時的に必要なデータを記録しておいたものを戦闘終了時にセーブ
    /// </summary>
    private bool mPlayerSaveReserveFlg;

    /// <summary>
    /// 全シーン共有のデータ
    /// </summary>
    private ShareData mShareData;

    /// <summary>
    /// システムセーブデータ
    /// </summary>
    private SystemSaveData mSystemSaveData;

    /// <summary>
    /// プレイヤーセーブデータ
    /// </summary>
    private PlayerSaveData mPlayerSaveData;

    /// <summary>
    /// ボックスセーブデータ
    /// </summary>
    private BoxSaveData[] mBoxSaveData;

    /// <summary>
    /// セットセーブ
    /// </summary>
    private SetSaveData mSetSaveData;

    /// <summary>
    /// セーブファイルパスと名前のフォーマット
    /// </summary>
    private static readonly string SAVE_PATH_FMT = Application.persistentDataPath + "/minsla{0}_{1}{2}.bytes";
}
