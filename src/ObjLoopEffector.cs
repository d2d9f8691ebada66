/*
 * Loops a sine-wave scale pulse on its object while ACTION_ENABLE is true, repeating every
 * ACTION_INTERVAL seconds.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// オブジェクトループ演出クラス.
/// </summary>
public class ObjLoopEffector : MonoBehaviour {

    public enum TYPE {
        ZERO,		        // 0 : 無し.
        SCALE_BIRON,        // 1 : スケール等倍演出.
        SCALE_XY_BIRON,     // 2 : スケールXY演出（XとYで逆に演出）.
    }

    // ---------- SerializeField ----------
    public TYPE ACTION_TYPE;        // 演出内容.
    public bool ACTION_ENABLE = true;// アクション有効.
    public float BASE_SCALE = 1f;    // 基礎スケール.
    public float ACTION_SCALE = 0.2f;   // 演出の派手さ.
    public float ACTION_INTERVAL = 1f;  // 演出のインターバル

    // メンバ変数
    private float mActionTime;

    /// <summary>
    /// 更新処理.
    /// </summary>
    private void Update () {
        if ( ACTION_ENABLE == false ) {
            return;
        }

        mActionTime -= Time.deltaTime;
        if ( mActionTime <= 0f ) {
            // The countdown restarts at the interval when it runs out. It starts at 0, so the
            // first frame resets it and begins at ratio 0.
            mActionTime = ACTION_INTERVAL;
        }
        float ratio = 1f - ( mActionTime / ACTION_INTERVAL );   // 0 -> 1.

        float adjust = 1f;
        switch ( ACTION_TYPE ) {
        // スケール変動.
        case TYPE.SCALE_BIRON: {
            adjust = ACTION_SCALE * Mathf.Sin( Mathf.PI * 2f * ratio );
            // With ACTION_SCALE 0.2 and BASE_SCALE 1, the scale swings from 0.8 to 1.2 once per
            // interval.
            MyGameobjectUtil.SetLocalScaleXY( gameObject, BASE_SCALE + adjust, BASE_SCALE + adjust );
        } break;
        case TYPE.SCALE_XY_BIRON: {
            adjust = ACTION_SCALE * Mathf.Sin( Mathf.PI * 2f * ratio );
            // X and Y move in opposite directions. A quarter of the way through the interval, with
            // ACTION_SCALE 0.2 and base 1, X is 1.2 while Y is 0.8.
            MyGameobjectUtil.SetLocalScaleXY( gameObject, BASE_SCALE + adjust, BASE_SCALE - adjust );
        } break;
        // ZERO and any other value leave the scale unchanged.
        default:
            break;
        }
    }
}
