/*
 * Runs the side menu: it scales the button list in and out, fades a dark backdrop, and opens or
 * closes six boards from the list buttons. Each button's interactable flag doubles as its board's
 * open state: false means the board was opened from here, and the Finish methods set it back to
 * true. BtnMenuList closes every board whose button is disabled and opens the chosen one, and
 * CloseMenu sends ZERO through it to close them all. Update drives the backdrop fade from a shared
 * countdown and polls three boards, so a board closed by its own controls still restores its
 * button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// 右メニューパネルクラス.
/// </summary>
public class MenuPanel : MonoBehaviour {

    /// <summary>
    /// ZERO selects no board, and BtnMenuList treats it as close-all with no sound.
    /// </summary>
    public enum MENU_LIST {
        ZERO = 0,		// 0 : 非選択.
        SP_ASSIGNMENT,	// 1 : ステータス割り振り.
        AUTO_ASSIGNMENT,// 2 : 自動割り振り設定.
        INFO,			// 3 : インフォ.
        LOG,			// 4 : ログ.
        OPTION,			// 5 : オプション.
        FEEDBACK,		// 6 : フィードバック.
    }

    // ---------- 定数 ----------
    // メニュー開閉時間.
    private const float OPEN_TIME = 0.2f;
    private const float CLOSE_TIME = 0.1f;
    // メニュー裏画面不透明度.
    private const float BACK_SCREEN_OPACITY = 0.8f;
    // ボタン有効.
    private const float BTN_INTERACTABLE_TRUE_OPACITY = 1f;
    // ボタン無効.
    private const float BTN_INTERACTABLE_FALSE_OPACITY = 0.5f;

    // ---------- SerializeField ----------
    public ScreenCurtain SCREEN_CURTAIN;
    public WorldManager WORLD_MANAGER;
    public UnitHero UNIT_HERO;

    public BuildingEnterBoard BUILDING_ENTER_BOARD;
    public StPtAssignmentBoard ST_PT_ASSIGNMENT_BOARD;
    public AutoPtAssignmentBoard AUTO_PT_ASSIGNMENT_BOARD;
    public DetailInfoBoard DETAIL_INFO_BOARD;
    public OptionBoard OPTION_BOARD;
    public LogBoard LOG_BOARD;
    public RallatiaBoard RALLATIA_BOARD;
    public Image IMG_BACK_SCREEN;

    public ObjActiveEffector OAE_MENU_LIST_BOARD;
    public Button BTN_SP_ASSIGNMENT;
    public Button BTN_AUTO_ASSIGNMENT;
    public Button BTN_INFO;
    public Button BTN_LOG;
    public Button BTN_OPTION;
    public Button BTN_FEEDBACK;

    public GameObject BTN_DEBUG;

    // ---------- メンバ変数 ----------
    /// メニュー開閉カウント.
    private float mOpenCloseCount = 0f;

    /// メニュー開閉フラグ.
    private bool mOpenFlg = false;

    /// <summary>
    /// 更新処理.
    /// </summary>
    private void Update () {
        // 開閉アクション.
        if ( mOpenCloseCount > 0f ) {
            mOpenCloseCount -= Time.deltaTime;
            if ( mOpenCloseCount <= 0f ) {
                mOpenCloseCount = 0f;
                // 閉じた時.
                if ( mOpenFlg == false ) {
                    // The backdrop is deactivated only when the closing countdown ends, so it
                    // stays visible through the fade-out.
                    IMG_BACK_SCREEN.gameObject.SetActive( false );
                }
            }
            // 裏の透明度.
            float ratio = mOpenFlg ? ( 1f - mOpenCloseCount / OPEN_TIME ) : ( mOpenCloseCount / CLOSE_TIME );
            // When opening, ratio = 1 - count / OPEN_TIME rises from 0 to 1. When closing, ratio =
            // count / CLOSE_TIME falls from 1 to 0. Either way it is scaled by
            // BACK_SCREEN_OPACITY, so opening with 0.1 left gives ratio 0.5 and opacity 0.4.
            MyImageUtil.SetOpacity( IMG_BACK_SCREEN, BACK_SCREEN_OPACITY * ratio );
        }
        // ステポイント割り振りボード.
        if ( BTN_SP_ASSIGNMENT.interactable == false && ST_PT_ASSIGNMENT_BOARD.IsOpenStPtAssignmentBoard() == false ) {
            // Only the status-point, auto-assignment and option boards are polled. Once the Finish
            // method re-enables the button this check fails, so each finish runs once per close.
            FinishSpAssignment();
        }
        // 自動割り振りボード.
        if ( BTN_AUTO_ASSIGNMENT.interactable == false && AUTO_PT_ASSIGNMENT_BOARD.IsOpenAutoPtAssignmentBoard() == false ) {
            FinishAutoAssignment();
        }
        // オプション.
        if ( BTN_OPTION.interactable == false && OPTION_BOARD.IsOpenOptionBoard() == false ) {
            FinishOption();
        }
    }

    /// <summary>
    /// メニューが開いたかどうか.
    /// </summary>
    public bool IsOpenMenu () {
        return mOpenFlg;
    }

    /// <summary>
    /// メニュー開く.
    /// </summary>
    public void OpenMenu () {
        mOpenFlg = true;
        // The same count times both the list's scale effect and the backdrop fade.
        mOpenCloseCount = OPEN_TIME;
        // メニューリスト.
        OAE_MENU_LIST_BOARD.ToActive( ObjActiveEffector.TYPE.SCALE_XY_NYON, 1f, 0f, mOpenCloseCount );
        // 裏画面.
        IMG_BACK_SCREEN.gameObject.SetActive( true );
        // Starting at zero opacity lets Update fade the backdrop in.
        MyImageUtil.SetOpacity( IMG_BACK_SCREEN, 0f );
        // デバッグボタン.
        BTN_DEBUG.SetActive( Global.Instance.IsDebug() );
    }
    
    /// <summary>
    /// メニュー閉じる.
    /// </summary>
    public void CloseMenu () {
        // Closing starts the backdrop from BACK_SCREEN_OPACITY so Update can fade it down. It then
        // passes ZERO to BtnMenuList, which closes any open board without a sound.
        mOpenFlg = false;
        mOpenCloseCount = CLOSE_TIME;
        // メニューリスト.
        OAE_MENU_LIST_BOARD.ToDisable( ObjActiveEffector.TYPE.SCALE_Y, 1f, 0f, mOpenCloseCount );
        // 裏画面.
        MyImageUtil.SetOpacity( IMG_BACK_SCREEN, BACK_SCREEN_OPACITY );
        // 中のリスト.
        BtnMenuList( MENU_LIST.ZERO );
    }

    /// <summary>
    /// ステータスポイント振り分け.
    /// </summary>
    public void BtnMenuListSpAssignment () {
        // Each public wrapper is a button entry point that forwards its MENU_LIST value.
        BtnMenuList( MENU_LIST.SP_ASSIGNMENT );
    }

    /// <summary>
    /// 自動振り分け設定.
    /// </summary>
    public void BtnMenuListAutoAssignment () {
        BtnMenuList( MENU_LIST.AUTO_ASSIGNMENT );
    }

    /// <summary>
    /// インフォ.
    /// </summary>
    public void BtnMenuListInfo () {
        BtnMenuList( MENU_LIST.INFO );
    }

    /// <summary>
    /// ログ.
    /// </summary>
    public void BtnMenuListLog () {
        BtnMenuList( MENU_LIST.LOG );
    }

    /// <summary>
    /// オプション.
    /// </summary>
    public void BtnMenuListOption () {
        BtnMenuList( MENU_LIST.OPTION );
    }

    /// <summary>
    /// フィードバック.
    /// </summary>
    public void BtnMenuListFeedback () {
        BtnMenuList( MENU_LIST.FEEDBACK );
    }

    /// <summary>
    /// リストボタンを押した時処理.
    /// </summary>
    private void BtnMenuList ( MENU_LIST target ) {
        // SE.
        if ( target != MENU_LIST.ZERO ) {
            // Sound plays only for a real selection, so closing through CloseMenu stays silent.
            AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
        }
        // ステポイント割り振りボード.
        if ( BTN_SP_ASSIGNMENT.interactable == true ) {
            if ( target == MENU_LIST.SP_ASSIGNMENT ) {
                StartSpAssignment();
            }
        } else {
            FinishSpAssignment();
        }
        // 自動割り振りボード.
        if ( BTN_AUTO_ASSIGNMENT.interactable == true ) {
            if ( target == MENU_LIST.AUTO_ASSIGNMENT ) {
                StartAutoAssignment();
            }
        } else {
            FinishAutoAssignment();
        }
        // インフォ.
        if ( BTN_INFO.interactable == true ) {
            if ( target == MENU_LIST.INFO ) {
                StartDetailInfo();
            }
        } else {
            FinishDetailInfo();
        }
        // オプション.
        if ( BTN_OPTION.interactable == true ) {
            if ( target == MENU_LIST.OPTION ) {
                StartOption();
            }
        } else {
            FinishOption();
        }
        // ログ.
        if ( BTN_LOG.interactable == true ) {
            if ( target == MENU_LIST.LOG ) {
                StartLog();
            }
        } else {
            FinishLog();
        }
        // フィードバック.
        if ( BTN_FEEDBACK.interactable == true ) {
            if ( target == MENU_LIST.FEEDBACK ) {
                StartFeedback();
            }
        } else {
            FinishFeedback();
        }
    }
  
    /// <summary>
    /// スタートボタンを押した時処理.
    /// </summary>
    public void BtnGoTitle () {
        // Plays the sound, stops the music and runs the world's home action, then closes the
        // curtain toward the scene named TitleScene.
        AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
        AudioManager.Instance.StopBgm();
        // 世界への帰還.
        WORLD_MANAGER.OnWorldHomeButtonAction();
        // カーテン閉じてゴー.
        SCREEN_CURTAIN.CloseCurtain( "TitleScene" );
    }

    /// <summary>
    /// 閉じるボタンを押した時処理.
    /// </summary>
    public void BtnCloseMenu () {
        AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_CANCEL );
        CloseMenu();
    }

     /// <summary>
     /// デバッグボタンを押した時処理.
     /// </summary>
     public void BtnDebug () {
        // With debug off, pressing the button hides it.
        if ( Global.Instance.IsDebug() == false ) {
            BTN_DEBUG.SetActive( false );
            return;
        }
    }

    /// <summary>
    /// ステポイント振り分け開始.
    /// </summary>
    private void StartSpAssignment () {
        // The board receives the hero's current level when it opens.
        ST_PT_ASSIGNMENT_BOARD.OpenStPtAssignmentBoard( UNIT_HERO.GetStatusData().GetLevel() );
        // ボタンの制御.
        BTN_SP_ASSIGNMENT.interactable = false;
        // Disabling the button and halving its opacity marks this board as open for BtnMenuList
        // and Update.
        MyImageUtil.SetOpacity( BTN_SP_ASSIGNMENT.image, BTN_INTERACTABLE_FALSE_OPACITY );
    }

    /// <summary>
    /// ステポイント振り分け終了.
    /// </summary>
    private void FinishSpAssignment () {
        // This is the one finish that asks the world manager to search for a battle target again.
        // It does so on every close path: a list selection, CloseMenu or the Update poll.
        ST_PT_ASSIGNMENT_BOARD.CloseStPtAssignmentBoard();
        // ボタンの制御.
        BTN_SP_ASSIGNMENT.interactable = true;
        MyImageUtil.SetOpacity( BTN_SP_ASSIGNMENT.image, BTN_INTERACTABLE_TRUE_OPACITY );

        // バトル対象の再検索.
        WORLD_MANAGER.SearchBattleTarget();
    }

    /// <summary>
    /// 自動振り分け設定開始.
    /// </summary>
    private void StartAutoAssignment () {
        AUTO_PT_ASSIGNMENT_BOARD.OpenAutoPtAssignmentBoard();
        // ボタンの制御.
        BTN_AUTO_ASSIGNMENT.interactable = false;
        MyImageUtil.SetOpacity( BTN_AUTO_ASSIGNMENT.image, BTN_INTERACTABLE_FALSE_OPACITY );
    }

    /// <summary>
    /// 自動振り分け設定終了.
    /// </summary>
    private void FinishAutoAssignment () {
        AUTO_PT_ASSIGNMENT_BOARD.CloseAutoPtAssignmentBoard();
        // ボタンの制御.
        BTN_AUTO_ASSIGNMENT.interactable = true;
        MyImageUtil.SetOpacity( BTN_AUTO_ASSIGNMENT.image, BTN_INTERACTABLE_TRUE_OPACITY );
    }

    /// <summary>
    /// インフォ開始.
    /// </summary>
    private void StartDetailInfo () {
        DETAIL_INFO_BOARD.OpenDetailInfoBoard();
        // ボタンの制御.
        BTN_INFO.interactable = false;
        MyImageUtil.SetOpacity( BTN_INFO.image, BTN_INTERACTABLE_FALSE_OPACITY );
    }

    /// <summary>
    /// インフォ終了.
    /// </summary>
    private void FinishDetailInfo () {
        // The info, log and feedback boards are not polled in Update, so their buttons come back
        // only through BtnMenuList.
        DETAIL_INFO_BOARD.CloseDetailInfoBoard();
        // ボタンの制御.
        BTN_INFO.interactable = true;
        MyImageUtil.SetOpacity( BTN_INFO.image, BTN_INTERACTABLE_TRUE_OPACITY );
    }

    /// <summary>
    /// オプション開始.
    /// </summary>
    private void StartOption () {
        OPTION_BOARD.OpenOptionBoard();
        // ボタンの制御.
        BTN_OPTION.interactable = false;
        MyImageUtil.SetOpacity( BTN_OPTION.image, BTN_INTERACTABLE_FALSE_OPACITY );
    }

    /// <summary>
    /// オプション終了.
    /// </summary>
    private void FinishOption () {
        OPTION_BOARD.CloseOptionBoard();
        // ボタンの制御.
        BTN_OPTION.interactable = true;
        MyImageUtil.SetOpacity( BTN_OPTION.image, BTN_INTERACTABLE_TRUE_OPACITY );
    }

    /// <summary>
    /// ログ開始.
    /// </summary>
    private void StartLog () {
        // LogBoard ignores an open or close call that repeats its current state, so this button
        // and the board's flag stay in step.
        LOG_BOARD.OpenLogBoard();
        // ボタンの制御.
        BTN_LOG.interactable = false;
        MyImageUtil.SetOpacity( BTN_LOG.image, BTN_INTERACTABLE_FALSE_OPACITY );
    }

    /// <summary>
    /// ログ終了.
    /// </summary>
    private void FinishLog () {
        LOG_BOARD.CloseLogBoard();
        // ボタンの制御.
        BTN_LOG.interactable = true;
        MyImageUtil.SetOpacity( BTN_LOG.image, BTN_INTERACTABLE_TRUE_OPACITY );
    }

    /// <summary>
    /// フィードバック開始.
    /// </summary>
    private void StartFeedback () {
        RALLATIA_BOARD.OpenRallatiaBoard();
        // ボタンの制御.
        BTN_FEEDBACK.interactable = false;
        MyImageUtil.SetOpacity( BTN_FEEDBACK.image, BTN_INTERACTABLE_FALSE_OPACITY );
    }

    /// <summary>
    /// フィードバック終了.
    /// </summary>
    private void FinishFeedback () {
        RALLATIA_BOARD.CloseRallatiaBoard();
        // ボタンの制御.
        BTN_FEEDBACK.interactable = true;
        MyImageUtil.SetOpacity( BTN_FEEDBACK.image, BTN_INTERACTABLE_TRUE_OPACITY );
    }
}
