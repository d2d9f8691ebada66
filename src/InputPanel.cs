/*
 * Turns presses on a touch panel into left or right movement for FieldSceneManager and shows a
 * fading guide overlay. A press or drag compares the pointer's world X with mCenterPosX and sends
 * -1 or 1, flagged true only for a tap; release sends 0. Moving the slider shifts that center, the
 * overlay and the arrow sizes, and restarts the timer that Update uses to fade and pulse the texts
 * and arrows.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Input touch area.
/// </summary>
public class InputPanel : MonoBehaviour
{
    //
    // Constant
    //

    //! スライド操作時の可視テーブル
    private const float VISIBLE_TIME = 8f;
    //! 左右移動スライド操作時の可視テーブルを半透明になるまでの時間
    private const float VISIBLE_HALF_TIME = VISIBLE_TIME - 1f;
    //! 左右移動スライド操作時の文字ポニンの時間
    private const float PONIN_TIME = 1f;


    //
    // Component
    //

    public FieldSceneManager FIELD_SCENE_MANAGER;

    public GameObject AREA_GROUP;
    public Slider SLIDER;
    public Image IMG_SLIDER_HANDLE;
    public Image IMG_LEFT_AREA;
    public Image IMG_RIGHT_AREA;
    public Image IMG_LEFT_MINI_ARROW;
    public Image IMG_RIGHT_MINI_ARROW;
    public Image IMG_LEFT_BIG_ARROW;
    public Image IMG_RIGHT_BIG_ARROW;
    public Text TXT_MOVE_LEFT;
    public Text TXT_MOVE_RIGHT;


    //
    // Private Member
    //

    //! 矢印の拡張率
    private float mArrowScaleRatio = 0.5f;

    //! 入力点の基準X座標
    private float mCenterPosX;

    //! 入力中か
    private bool mInputingFlg;

    //! 表示残り時間
    private float mVisibleCount;

    //! 左右移動するポニンの残り時間
    private float mPoninCount;


    //
    // Public Method
    //


    // Use this for initialization
    void Start()
    {
        bool eng = Global.Instance.IsEnglish();

        TXT_MOVE_LEFT.text = eng ? "MOVE LEFT　" : "← 左に移動　";
        TXT_MOVE_RIGHT.text = eng ? "　MOVE RIGHT" : "　右に移動 →";
    }
    //! Update
    void Update()
    {
        if (mVisibleCount > 0f)
        {
            if (mInputingFlg)
            {
                // The timer runs down only while input is held. It falls at real speed until it
                // reaches VISIBLE_HALF_TIME, then eight times faster, so from 8 it empties after
                // about 1 + 7 / 8 = 1.875 s of holding. When nothing is held, the overlay keeps
                // its current opacity.
                mVisibleCount -= Time.deltaTime * (mVisibleCount > VISIBLE_HALF_TIME ? 1f : VISIBLE_TIME);
                if (mVisibleCount <= 0)
                {
                    mVisibleCount = 0;
                }
            }

            // 透過度の更新
            float opacity = mVisibleCount / VISIBLE_TIME * 0.9f;
            // Opacity runs from 0.9 at a full timer down to 0, for example 0.45 with 4 s left; the
            // handle gets half of that.
            MyImageUtil.SetOpacity(IMG_SLIDER_HANDLE, opacity * 0.5f);
            MyImageUtil.SetOpacity(IMG_LEFT_AREA, opacity);
            MyImageUtil.SetOpacity(IMG_RIGHT_AREA, opacity);
            MyImageUtil.SetOpacity(IMG_LEFT_MINI_ARROW, opacity);
            MyImageUtil.SetOpacity(IMG_RIGHT_MINI_ARROW, opacity);
            MyImageUtil.SetOpacity(IMG_LEFT_BIG_ARROW, opacity);
            MyImageUtil.SetOpacity(IMG_RIGHT_BIG_ARROW, opacity);
            Color opaColor = TXT_MOVE_LEFT.color;
            opaColor.a = opacity;
            TXT_MOVE_LEFT.color = opaColor;
            TXT_MOVE_RIGHT.color = opaColor;

            // 文字と矢印をポニンさせる
            mPoninCount -= Time.deltaTime;
            if (mPoninCount <= 0f)
            {
                mPoninCount = PONIN_TIME;
            }
            // Uses a 1-second sine cycle. The texts squash and stretch by ±0.025 around 0.5, and
            // the big arrows pulse by ±0.1 around 1.1.
            float poninRatio = Mathf.Sin((Mathf.PI * 2f) * (mPoninCount / PONIN_TIME));

            MyGameobjectUtil.SetLocalScaleXY(TXT_MOVE_LEFT.gameObject, 0.5f + poninRatio * 0.025f, 0.5f - poninRatio * 0.025f);
            MyGameobjectUtil.SetLocalScaleXY(TXT_MOVE_RIGHT.gameObject, 0.5f + poninRatio * 0.025f, 0.5f - poninRatio * 0.025f);
            // The mini arrows follow the slider: at 0.85 the left one rests at 1.35, mirrored in
            // X, and the right one at 0.65. The left arrow grows as the slider moves right.
            float bigRatio = (1f + poninRatio * 0.1f) * (0.5f + mArrowScaleRatio);
            float miniRatio = (1f + poninRatio * 0.1f) * (1.5f - mArrowScaleRatio);
            MyGameobjectUtil.SetLocalScaleXY(IMG_LEFT_MINI_ARROW.gameObject, -1f * bigRatio, bigRatio);
            MyGameobjectUtil.SetLocalScaleXY(IMG_RIGHT_MINI_ARROW.gameObject, miniRatio, miniRatio);
            MyGameobjectUtil.SetLocalScaleXY(IMG_LEFT_BIG_ARROW.gameObject, -1f * (1.1f + poninRatio * 0.1f), 1.1f + poninRatio * 0.1f);
            MyGameobjectUtil.SetLocalScaleXY(IMG_RIGHT_BIG_ARROW.gameObject, 1.1f + poninRatio * 0.1f, 1.1f + poninRatio * 0.1f);
        }
    }

    //! 入力開始時
    public void OnInputStartTap(BaseEventData eventData)
    {
        mInputingFlg = true;

        PointerEventData evd = eventData as PointerEventData;
        // mCenterPosX is in world units, so the screen point is converted through the main camera
        // first.
        Vector2 inPos = Camera.main.ScreenToWorldPoint(evd.position);
        // A pointer exactly at the center sends nothing, though the input flag is still set.
        if (inPos.x < mCenterPosX)
        {
            FIELD_SCENE_MANAGER.InputAction(-1, true);
        }
        else if (inPos.x > mCenterPosX)
        {
            FIELD_SCENE_MANAGER.InputAction(1, true);
        }
    }
    //! スワイプ入力開始時
    public void OnInputStartDrag(BaseEventData eventData)
    {
        mInputingFlg = true;

        PointerEventData evd = eventData as PointerEventData;
        Vector2 inPos = Camera.main.ScreenToWorldPoint(evd.position);
        if (inPos.x < mCenterPosX)
        {
            FIELD_SCENE_MANAGER.InputAction(-1, false);
        }
        else if (inPos.x > mCenterPosX)
        {
            FIELD_SCENE_MANAGER.InputAction(1, false);
        }
    }
    //! 入力終了時
    public void OnInputEnd()
    {
        mInputingFlg = false;

        FIELD_SCENE_MANAGER.InputAction(0, false);
    }

    //! 操作可視化テーブルの実行
    public void DoVisibleArea()
    {
        mVisibleCount = VISIBLE_TIME;
    }

    //! スライドバーを移動
    public void MoveSlideBar()
    {
        // Holding the slider to 0.15..0.85 keeps the center within ±0.35 of the middle.
        if (SLIDER.value < 0.15f)
        {
            SLIDER.value = 0.15f;
        }
        else if (SLIDER.value > 0.85f)
        {
            SLIDER.value = 0.85f;
        }

        ChangeCenterRatio(SLIDER.value);
        DoVisibleArea();
    }


    //
    // Private Method
    //

    //! 操作基準を移動
    private void ChangeCenterRatio(float ratio)
    {
        float addRatio = ratio - 0.5f;
        // World X and local X shift together: at ratio 0.85, addRatio 0.35 gives a center of 0.455
        // and an area offset of 56.
        mCenterPosX = 1.3f * addRatio;
        mArrowScaleRatio = ratio;

        // 操作基準点をシフトさせる
        MyGameobjectUtil.SetLocalPositionX(AREA_GROUP, 160f * addRatio);
    }
}
