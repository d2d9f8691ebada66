/*
 * Shows the hero's HP as text and two bars. The front bar jumps to the current ratio, while the
 * back bar trails a drop. The owner must call UpdateLifeBoard each frame to wait out the pause and
 * shrink the back bar.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HP表示ボード.
/// </summary>
public class LifeBoard : MonoBehaviour
{
    //! バーの移動速度
    private const float BAR_SPEED = 1f;
    //! 体力回復時の待機時間
    private const float WAIT_TIME = 1f;


    //
    // Prefab Component
    //

    public BitmapFont BSF_VALUE;

    public GameObject BAR_FRONT;
    public GameObject BAR_BACK;

    //! バーの各比率
    private float mFrontRatio;
    private float mBackRatio;
    //! ゲージ処理の待機時間
    private float mWaitTime;


    //
    // Public Method
    //

    public void InitLifeBoard(HeroStatusData heroSt)
    {
        // パネルの横幅を調節
        RectTransform panelRect = GetComponent<RectTransform>();
        if (panelRect != null)
        {
            int digit = MyCalcUtil.CalcDigit(heroSt.GetMaxLife());
            Vector2 wkSize = panelRect.sizeDelta;
            // Width grows 4.2 per digit of max life: 4 digits give 1.4 + 4.2 * 7 = 30.8.
            wkSize.x = 1.4f + 4.2f * (digit + 3);
            panelRect.sizeDelta = wkSize;
        }

        SetNowLife(heroSt, true);
    }

    //! 更新処理
    public void UpdateLifeBoard(float deltaTime)
    {
        // バーのブレーキ処理
        if (mWaitTime > 0f)
        {
            mWaitTime -= deltaTime;
        }
        else if (mFrontRatio < mBackRatio)
        {
            // The back bar shrinks 1 ratio per second and stops exactly on the front bar; a fall
            // from 1.0 to 0.6 drains in 0.4 s.
            mBackRatio -= BAR_SPEED * deltaTime;
            if (mFrontRatio >= mBackRatio)
            {
                mBackRatio = mFrontRatio;
            }
            MyGameobjectUtil.SetLocalScaleX(BAR_BACK, mBackRatio);
        }
    }

    //! 現在LIFE設定
    public void SetNowLife(HeroStatusData heroSt, bool instant)
    {
        BSF_VALUE.UpdateString("HP:" + heroSt.GetNowLife());

        // バーを設定(逆行後退を補填)
        bool firstFlg = mFrontRatio == mBackRatio;
        // The 1 s pause starts only if the bars were level. A further hit while the back bar is
        // draining keeps draining with no new pause.
        mFrontRatio = heroSt.GetLifeRatio();
        MyGameobjectUtil.SetLocalScaleX(BAR_FRONT, mFrontRatio);

        if (mBackRatio <= mFrontRatio || instant)
        {
            mBackRatio = mFrontRatio;
            MyGameobjectUtil.SetLocalScaleX(BAR_BACK, mBackRatio);
            if (instant)
            {
                mWaitTime = 0f;
            }
        }
        else if (firstFlg)
        {
            mWaitTime = WAIT_TIME;
        }
    }
}
