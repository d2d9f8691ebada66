/*
 * Keeps a scrolling message log on a pool of Text lines and slides the board between a closed and
 * an open position. The Print methods build a message, in Japanese or English according to
 * Global's language setting, and pass it to AddLine and then RelocationLines. AddLine overwrites
 * the oldest line with a time-stamped text and an icon, and RelocationLines restacks the lines
 * with the newest on top. InitLogBoard tops the pool up to MAX_LINE_NUM lines. OpenLogBoard and
 * CloseLogBoard only flip the flag and set a countdown, and Update turns that countdown into the
 * board's Y position each frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ログ管理表示クラス.
/// </summary>
public class LogBoard : MonoBehaviour {

    // ---------- 定数 ----------
    private const int MAX_LINE_NUM = 20;

    // ログ1行間隔.
    private const float LINE_DIFF_Y = 7f;

    // ログ開き場所.
    private const float OPEN_POS_Y = 0f;

    // ログ閉じ場所.
    private const float CLOSE_POS_Y = -130.5f;

    // ログ動き開閉時間.
    private const float MOVE_TIME = 0.3f;

    // ---------- SerializeField ----------

    public GameObject BOARD;
    /// <summary>
    /// Used as a ring buffer: mCurrentIndex points at the newest line, and each following index,
    /// wrapping at the end, holds the next older one. Element 0 is also the template that
    /// InitLogBoard clones, so the list needs at least one entry set in the scene.
    /// </summary>
    public List<Text> LIST_TXT_LINE;
    public Sprite SPRITE_ICON_NONE;
    public Sprite SPRITE_ICON_WEAPON;
    public Sprite SPRITE_ICON_ARMOR;
    public Sprite SPRITE_ICON_SHIELD;
    public Sprite SPRITE_ICON_ACCESSORY;
    public Sprite SPRITE_ICON_PET;

    // ---------- メンバ変数 ----------
    /// 現在の開始行インデックス.
    private int mCurrentIndex = 0;

    /// ログ移動カウント.
    private float mMoveCount = 0f;

    /// ログ開閉フラグ.
    private bool mOpenFlg = false;

    /// <summary>
    /// 更新処理.
    /// </summary>
    private void Update () {
        // 移動処理.
        if ( mMoveCount > 0f ) {
            // カウント.
            mMoveCount -= Time.deltaTime;
            if ( mMoveCount <= 0f ) {
                mMoveCount = 0f;
            }
            // 移動量.
            float ratio = mOpenFlg ? ( mMoveCount / MOVE_TIME ) : ( 1f - ( mMoveCount / MOVE_TIME ) );
            // Opening uses ratio = count / MOVE_TIME, which falls from 1 to 0, so Y moves from
            // CLOSE_POS_Y to 0. Closing uses the complement, so Y moves from 0 to CLOSE_POS_Y.
            // Example: opening with 0.15 left gives ratio 0.5 and Y = -65.25.
            MyGameobjectUtil.SetLocalPositionY( BOARD, CLOSE_POS_Y * ratio );
        }
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    public void InitLogBoard () {
        // ログ枠生成.
        for ( int i = LIST_TXT_LINE.Count; i < MAX_LINE_NUM; ++i ) {
            GameObject instance = (GameObject)UnityEngine.Object.Instantiate( LIST_TXT_LINE[ 0 ].gameObject, Vector3.zero, Quaternion.identity );
            instance.transform.SetParent( LIST_TXT_LINE[ 0 ].transform.parent );
            instance.transform.localScale = LIST_TXT_LINE[ 0 ].transform.localScale;
            MyGameobjectUtil.SetLocalPositionXY( instance, 0f, 0f );
            Text t = instance.GetComponent< Text >();
            t.text = string.Empty;
            LIST_TXT_LINE.Add( t );
        }
    }

    /// <summary>
    /// 開いているかチェック.
    /// </summary>
    public bool IsOpenLogBoard ( bool perfectOpen ) {
        // With perfectOpen, this is true only once the opening slide has finished. Without it,
        // this is true while the board is open or while any slide, including a closing one, is
        // still running.
        return perfectOpen ? ( mOpenFlg && ( mMoveCount <= 0f ) ) : ( mOpenFlg || ( mMoveCount > 0f ) );
    }

    /// <summary>
    /// ログを開く.
    /// </summary>
    public void OpenLogBoard () {
        // A repeated call while already open is ignored, so a running slide is not flipped again.
        if ( mOpenFlg == true ) {
            return;
        }
        // 移動カウント計算.
        mMoveCount = MOVE_TIME - mMoveCount;
        // The line above turns the time left into the time already spent, so a reversal mid-slide
        // continues from the current position. Example: closing with 0.1 left sits at Y ≈ -87;
        // opening then sets 0.2, and 0.2 / 0.3 gives the same Y. From rest the count is 0, which
        // gives the full 0.3.
        mOpenFlg = true;
    }

    /// <summary>
    /// ログを閉じる.
    /// </summary>
    public void CloseLogBoard () {
        // Same reversal rule as OpenLogBoard, mirrored for closing.
        if ( mOpenFlg == false ) {
            return;
        }
        // 移動カウント計算.
        mMoveCount = MOVE_TIME - mMoveCount;
        mOpenFlg = false;
    }

    /// <summary>
    /// フリーメッセージを表示する(継続メッセージ用).
    /// </summary>
    public void PrintFreeMsg ( string str ) {
        // Every Print method pairs AddLine with RelocationLines. Without the second call, the new
        // text would land on a line still placed at the bottom as the oldest.
        AddLine( str, SPRITE_ICON_NONE );
        RelocationLines();
    }

    // <summary>
    /// ゲームスタートメッセージを表示する.
    /// </summary>
    public void PrintGameStart () {
        // The language is read on every call, so a switch takes effect with the next message while
        // older lines keep their text.
        bool isEnglish = Global.Instance.IsEnglish();
        if ( isEnglish ) {
            AddLine( "Game start.", SPRITE_ICON_NONE );
        } else {
            AddLine( "暇つぶしスタート！", SPRITE_ICON_NONE );
        }
        RelocationLines();
    }

    // <summary>
    /// ダメージ表示移動.
    /// </summary>
    public void PrintTakeDamage ( long value ) {
        bool isEnglish = Global.Instance.IsEnglish();
        if ( isEnglish ) {
            AddLine( "It received a " + value + " damage", SPRITE_ICON_NONE );
        } else {
            AddLine( value + "のダメージを受けた", SPRITE_ICON_NONE );
        }
        RelocationLines();
    }

    /// <summary>
    /// 宝石を手に入れた表示.
    /// </summary>
    public void PrintTakeGem ( GemId.ID gem ) {
        bool isEnglish = Global.Instance.IsEnglish();
        if ( isEnglish ) {
            AddLine( "You got " + GemId.GetNameAndInfo( gem, isEnglish ), SPRITE_ICON_NONE );
        } else {
            AddLine( GemId.GetNameAndInfo( gem, isEnglish ) + "を手に入れた", SPRITE_ICON_NONE );
        }
        RelocationLines();
    }

    /// <summary>
    /// 装備を手に入れた.
    /// </summary>
    public void PrintGetEquip ( string equipName, int level, EquipPartId.ID part, bool newFlg, string fromMns ) {
        bool isEnglish = Global.Instance.IsEnglish();
        bool isPetFlg = false;
        Sprite iconSprite = SPRITE_ICON_NONE;
        // A part that matches no case keeps SPRITE_ICON_NONE. PET uses its own icon and message
        // and returns before the drop message is built.
        switch ( part ) {
        case EquipPartId.ID.WEAPON: { // 武器.
            iconSprite = SPRITE_ICON_WEAPON;
        } break;
        case EquipPartId.ID.ARMOR: { // 鎧.
            iconSprite = SPRITE_ICON_ARMOR;
        } break;
        case EquipPartId.ID.SHIELD: { // 盾.
            iconSprite = SPRITE_ICON_SHIELD;
        } break;
        case EquipPartId.ID.ACCESSORY: { // アクセサリ. 
            iconSprite = SPRITE_ICON_ACCESSORY;
        } break;
        case EquipPartId.ID.PET: { // ペット.
            isPetFlg = true;
        } break;
        }
        // ペット.
        if ( isPetFlg == true ) {
            if ( isEnglish ) {
                AddLine( "　" + equipName + " Lv" + level + " becomes a pet", SPRITE_ICON_PET );
            } else {
                AddLine( "　" + equipName + "Lv" + level + "がペットになった", SPRITE_ICON_PET );
            }
            RelocationLines();
            return;
        }
        // 装備.
        string newStr = string.Empty;
        if ( isEnglish ) {
            AddLine( "　" + equipName + " Lv" + level + newStr + " from " + fromMns, iconSprite );
        } else {
            AddLine( "　" + fromMns + "が" + equipName + "Lv" + level + newStr + "をドロップ", iconSprite );
        }
        RelocationLines();
    }

    /// <summary>
    /// スキル発動表示.
    /// </summary>
    public void PrintSkillActivate ( SkillId.ID id ) {
        bool isEnglish = Global.Instance.IsEnglish();
        SkillParamData param = SkillParamMaster.GetParam( id );
        if ( isEnglish ) {
            AddLine( "Skill<" + param.mNameEng + "> has been activated", SPRITE_ICON_NONE );
        } else {
            AddLine( "スキル「" + param.mNameJpn + "」が発動", SPRITE_ICON_NONE );
        }
        RelocationLines();
    }

    /// <summary>
    /// ゲームオーバー表示.
    /// </summary>
    public void PrintGameOver ( int distance, MonsterId.ID mnsId ) {
        bool isEnglish = Global.Instance.IsEnglish();
        if ( isEnglish ) {
            // ZERO means there is no killer to name, so the monster lookup is skipped.
            if ( mnsId != MonsterId.ID.ZERO ) {
                AddLine( "Lost to " + MonsterParamMaster.GetParam( mnsId ).mNameEng + ". (" + distance + "km)", SPRITE_ICON_NONE );
            } else {
                AddLine( "Game over. (" + distance + "km)", SPRITE_ICON_NONE );
            }
        } else {
            if ( mnsId != MonsterId.ID.ZERO ) {
                AddLine( MonsterParamMaster.GetParam( mnsId ).mNameJpn + "にやられた…。(" + distance + "km)", SPRITE_ICON_NONE );
            } else {
                AddLine( "やられた…。(" + distance + "km)", SPRITE_ICON_NONE );
            }
        }
        RelocationLines();
    }

    /// <summary>
    /// レベルアップ表示.
    /// </summary>
    public void PrintLevelup ( int newLevel ) {
        bool isEnglish = Global.Instance.IsEnglish();
        if ( isEnglish ) {
            AddLine( "Level up! (Lv" + newLevel + ")", SPRITE_ICON_NONE );
        } else {
            AddLine( "レベルアップ！(Lv" + newLevel + ")", SPRITE_ICON_NONE );
        }
        RelocationLines();
    }

    /// <summary>
    /// ラインの並び直し.
    /// </summary>
    private void RelocationLines () {
        for ( int i = 0; i < LIST_TXT_LINE.Count; ++i ) {
            // 順序がずれたインデックス番号を調べる.
            int index = ( mCurrentIndex + i ) % ( LIST_TXT_LINE.Count );
            // 順序を上から1行1行並び替える.
            MyGameobjectUtil.SetLocalPositionY( LIST_TXT_LINE[ index ].gameObject, -i * LINE_DIFF_Y );
        }
    }

    /// <summary>
    /// ラインの追加.
    /// </summary>
    private void AddLine ( string str, Sprite sprite ) {
        // IDをずらす.
        --mCurrentIndex;
        // Stepping back one, and wrapping from 0 to Count - 1, makes the newest message take the
        // slot of the oldest. The first message after start therefore goes to the last slot.
        if ( mCurrentIndex < 0 ) {
            mCurrentIndex = LIST_TXT_LINE.Count - 1;
        }
        // add.
        DateTime now = DateTime.Now;
        // Prefixes the local time as zero-padded hours and minutes, so 9:05 becomes "09:05 " in
        // front of the message.
        LIST_TXT_LINE[ mCurrentIndex ].text = string.Format( "{0:D2}:{1:D2} {2}", now.Hour, now.Minute, str );
        var img = LIST_TXT_LINE[ mCurrentIndex ].GetComponentInChildren< Image >();
        // A line without a child Image keeps its text, and only the icon step is skipped.
        if ( img != null ) {
            img.sprite = sprite;
        }
    }
}
