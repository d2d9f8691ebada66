/*
 * Animates a GameObject's local scale as it is shown or hidden. ToActive and ToDisable store the
 * effect type, base scale, delay and duration, then set the starting scale. Update waits out the
 * delay, counts the duration down and recomputes the scale from the share of time left. A hide
 * completes when the countdown reaches zero, and Update then deactivates the object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// オブジェクト表示非表示演出クラス.
/// </summary>
public class ObjActiveEffector : MonoBehaviour {

    public enum TYPE {
        ZERO,		// 0 : 無し.
        SCALE_X,	// 1 : スケールX演出.
        SCALE_Y,	// 2 : スケールY演出.
        SCALE_XY,	// 3 : スケールXY演出.
        SCALE_XY_NYON,    // 4 : スケールXY演出：少し大きく.
        HIGHLIGHT_XY_NYON,	// 5 : 1 -> 1.2 -> 1.

    }

    private TYPE mType;
    private float mBaseDelayTime;
    private float mDelayTime;
    /// <summary>
    /// Counts down from mBaseActionTime, and every effect derives its scale from mActionTime /
    /// mBaseActionTime.
    /// </summary>
    private float mActionTime;
    /// <summary>
    /// False while a hide is running or finished; Update deactivates the object once the count is
    /// spent.
    /// </summary>
    private bool mActive = true;
    private float mBaseScale = 1f;
    private float mBaseActionTime = 1f;

    /// <summary>
    /// 更新処理.
    /// </summary>
    private void Update () {
        // This is also the resting state: with no effect running and the object shown, nothing
        // happens.
        if ( mActionTime <= 0f ) {
            if ( !mActive ) {
                gameObject.SetActive( false );
            }
            return;
        }

        // しばらく待ってから.
        float dt = Time.deltaTime;
        if ( mDelayTime > 0f ) {
            mDelayTime -= dt;
            // The frame that uses up the delay returns without animating, so scaling starts on the
            // next frame.
            return;
        }

        // 演出実行.
        mActionTime -= dt;
        if ( mActionTime <= 0f ) {
            mActionTime = 0f;
        }
        switch ( mType ) {
        // 横幅を0から1.
        case TYPE.SCALE_X: {
            // Showing grows the axis from 0 to mBaseScale, and hiding shrinks it from mBaseScale
            // to 0. With half the time left, the axis is at half of mBaseScale either way.
            float wRatio = mActive ? mBaseScale * ( 1f - ( mActionTime / mBaseActionTime ) ) : mBaseScale * ( mActionTime / mBaseActionTime );
            SetScaleX( wRatio );
        } break;
        // 縦幅を0から1.
        case TYPE.SCALE_Y:  {
            float hRatio = mActive ? mBaseScale * ( 1f - ( mActionTime / mBaseActionTime ) ) : mBaseScale * ( mActionTime / mBaseActionTime );
            SetScaleY( hRatio );
        } break;
        // スケールを0から1.
        case TYPE.SCALE_XY: {
            float ratio = mActive ? mBaseScale * ( 1f - ( mActionTime / mBaseActionTime ) ) : mBaseScale * ( mActionTime / mBaseActionTime );
            SetScaleXY( ratio, ratio );
        } break;
        // スケールを0から1 
        case TYPE.SCALE_XY_NYON: {
            // ratio runs from 0 to 1 when showing and from 1 to 0 when hiding. A quarter sine
            // eases up to 1 while a 0.2 half sine lifts the middle, so the size passes full scale
            // and settles back. Per mBaseScale: ratio 0.5 gives 0.707 + 0.2 = 0.907, ratio 0.75
            // gives 0.924 + 0.141 ≈ 1.065, and ratio 1 gives exactly 1.
            float ratio = mActive ? ( 1f - ( mActionTime / mBaseActionTime ) ) : ( mActionTime / mBaseActionTime );
            float adjust = Mathf.Sin( ( Mathf.PI / 2f ) * ratio );
            float addAdjust = Mathf.Sin( Mathf.PI * ratio ) * 0.2f;
            float scale = mBaseScale * ( adjust + addAdjust );
            SetScaleXY( scale, scale );
        } break;
        // 1 -> 1.2 -> 1.
        case TYPE.HIGHLIGHT_XY_NYON: {
            // The scale is the base at both ends and base + 0.2 at half time, whether showing or
            // hiding.
            float ratio = ( mActionTime / mBaseActionTime );
            float scale = mBaseScale + Mathf.Sin( Mathf.PI * ratio ) * 0.2f;
            SetScaleXY( scale, scale );
        } break;
        default: {
            mActionTime = 0f;
        } break;
        }
    }

    /// <summary>
    /// 表示非表示演出中かどうか.
    /// </summary>
    public bool IsActioning () {
        return ( mActionTime > 0f );
    }

    /// <summary>
    /// 表示処理（即時表示）.
    /// </summary>
    public void ToActiveInstant ( float baseScale ) {
        mActive = true;
        SetScaleXY( baseScale, baseScale );
        gameObject.SetActive( true );
    }

    /// <summary>
    /// 表示処理（演出）.
    /// </summary>
    public void ToActive ( TYPE type, float baseScale, float delayTime, float actionTime ) {
        mActive = true;
        mType = type;
        mBaseScale = baseScale;
        mBaseDelayTime = delayTime;
        mBaseActionTime = actionTime;
        // 行動開始時間の取得.
        mDelayTime = mBaseDelayTime;
        mActionTime = mBaseActionTime;

        // Update animates only while mActionTime is above zero, so a zero actionTime never reaches
        // its divisions.
        switch ( mType ) {
        case TYPE.SCALE_X:
            SetScaleX( 0f );
            break;
        case TYPE.SCALE_Y:
            SetScaleY( 0f );
            break;
        case TYPE.SCALE_XY:
            SetScaleXY( 0f, 0f );
            break;
        case TYPE.SCALE_XY_NYON:
            SetScaleXY( 0f, 0f );
            break;
        case TYPE.HIGHLIGHT_XY_NYON:
            SetScaleXY( 1f, 1f );
            break;
        default:
            // An unknown type clears the countdown, so the object is just activated at its current
            // scale.
            mActionTime = 0f;
            break;
        }
        gameObject.SetActive( true );
    }

    /// <summary>
    /// 非表示処理.
    /// </summary>
    public void ToDisable ( TYPE type, float baseScale, float delayTime, float actionTime ) {
        // An object that is already inactive in the hierarchy is left untouched, and no hide state
        // is recorded.
        if ( !gameObject.activeInHierarchy ) {
            return;
        }
        mActive = false;
        mType = type;
        mBaseScale = baseScale;
        mBaseDelayTime = delayTime;
        mBaseActionTime = actionTime;
        // 行動開始時間の取得.
        mDelayTime = mBaseDelayTime;
        mActionTime = mBaseActionTime;

        switch ( mType ) {
        case TYPE.SCALE_X:
            SetScaleX( mBaseScale );
            break;
        case TYPE.SCALE_Y:
            SetScaleY( mBaseScale );
            break;
        case TYPE.SCALE_XY:
            SetScaleXY( mBaseScale, mBaseScale );
            break;
        case TYPE.SCALE_XY_NYON:
            SetScaleXY( mBaseScale, mBaseScale );
            break;
        case TYPE.HIGHLIGHT_XY_NYON:
            SetScaleXY( mBaseScale, mBaseScale );
            break;
        default:
            // With an unknown type the count is zero and mActive is false, so the next Update
            // deactivates the object at once.
            mActionTime = 0f;
            break;
        }
    }

    /// <summary>
    /// Y軸スケール設定.
    /// </summary>
    private void SetScaleY ( float scaleY ) {
        // Each helper goes through a Vector2, so the z scale is written back as 0.
        Vector2 scale = gameObject.transform.localScale;
        scale.y = scaleY;
        gameObject.transform.localScale = scale;
    }

    /// <summary>
    /// X軸スケール設定.
    /// </summary>
    private void SetScaleX ( float scaleX ) {
        Vector2 scale = gameObject.transform.localScale;
        scale.x = scaleX;
        gameObject.transform.localScale = scale;
    }

    /// <summary>
    /// XY軸スケール設定.
    /// </summary>
    private void SetScaleXY ( float scaleX, float scaleY ) {
        Vector2 scale = gameObject.transform.localScale;
        scale.x = scaleX;
        scale.y = scaleY;
        gameObject.transform.localScale = scale;
    }
}
