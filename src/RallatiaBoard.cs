/*
 * Shows and hides a panel of outbound buttons, using an ObjActiveEffector on the same object when
 * one is present and plain activation otherwise. Its buttons open fixed external pages.
 */
using UnityEngine;

/// <summary>
/// フィードバックボードクラス.
/// </summary>
public class RallatiaBoard : MonoBehaviour {

    /// <summary>
    /// 開いているかチェック.
    /// </summary>
    public bool IsOpenRallatiaBoard () {
        // Activity in the hierarchy counts as open, so during the effector's hide animation this
        // still reports open until the object is deactivated.
        return gameObject.activeInHierarchy;
    }

    /// <summary>
    /// 開く.
    /// </summary>
    public void OpenRallatiaBoard () {
        // 表示.
        ObjActiveEffector oae = GetComponent< ObjActiveEffector >();
        if ( oae != null ) {
            oae.ToActive( ObjActiveEffector.TYPE.SCALE_XY_NYON, 1f, 0f, 0.3f );
        } else {
            gameObject.SetActive( true );
        }
    }

    /// <summary>
    /// 閉じる.
    /// </summary>
    public void CloseRallatiaBoard () {
        // 非表示.
        ObjActiveEffector oae = GetComponent< ObjActiveEffector >();
        if ( oae != null ) {
            oae.ToDisable( ObjActiveEffector.TYPE.SCALE_Y, 1f, 0f, 0.1f );
        } else {
            gameObject.SetActive( false );
        }
    }

    /// <summary>
    /// もっと遊ぶボタン.
    /// </summary>
    public void BtnMoreGame () {
        // Each button plays the OK sound, then hands its address to the platform to open.
        AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
        Application.OpenURL( "https://play.google.com/store/apps/dev?id=1234567890123456789" );
    }

    /// <summary>
    /// ツイッター.
    /// </summary>
    public void BtnTwitter () {
        AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
        Application.OpenURL( "https://twitter.com/example_studio" );
    }

    // <summary>
    /// レビューするボタン.
    /// </summary>
    public void BtnReview () {
        AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
        Application.OpenURL( "https://play.google.com/store/apps/details?id=com.example.minuteslash" );
    }
}
