/*
 * Animates a field or boss name over 2.5 seconds using a main Text and a shadow Text.
 * ShowFieldName and ShowBossName set both texts, clear their opacity, reset the main scale and
 * start the countdown that Update drives. The first 40% slides the two in from opposite sides
 * while fading them in. Up to 80% the main text shows alone, and in the last 20% it stretches,
 * flattens and fades before both are hidden.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD情報表示ボード.
/// </summary>
public class HudInfoBoard : MonoBehaviour
{
    //! フィールド名演出の消失時間
    private const float FIELD_NAME_PLAY_TIME = 2.5f;
    //! フィールド名ズレ移動距離
    private const float FIELD_NAMES_DISTANCE = 20f;
    //! デフォルトのテキスト拡張率
    private const float TEXT_BASE_SCALE = 0.5f;


    //! フィールド名(メイン)のTextコンポーネント
    public Text TXT_FIELD_NAME_MAIN;
    //! フィールド名(影)のTextコンポーネント
    public Text TXT_FIELD_NAME_SHADOW;

    //! フィールド名演出の残り時間
    private float mFieldNamePlayCount;
    //! 前に演出したフィールド名
    private string mPrevFieldName = string.Empty;


	// Update
	void Update ()
    {
        if (mFieldNamePlayCount > 0f)
        {
            mFieldNamePlayCount -= Time.deltaTime;
            if (mFieldNamePlayCount <= 0f)
            {
                TXT_FIELD_NAME_MAIN.gameObject.SetActive(false);
                TXT_FIELD_NAME_SHADOW.gameObject.SetActive(false);
            }
            else
            {
                // Progress runs from 0 to 1: with 1.5 s left, 1 - 1.5 / 2.5 = 0.4, the start of
                // the hold phase.
                float backCount = 1f - mFieldNamePlayCount / FIELD_NAME_PLAY_TIME;

                // 文字が出てくる
                if (backCount < 0.4f)
                {
                    // Rescaled to 0..1 within the phase. At progress 0.2 this is 0.5, which places
                    // main at x -10 and shadow at +10 with opacity 0.25.
                    backCount /= 0.4f;

                    // x座標をズレさせながら移動
                    MyGameobjectUtil.SetLocalPositionX(TXT_FIELD_NAME_MAIN.gameObject, FIELD_NAMES_DISTANCE * (1f - backCount) * -1f);
                    MyGameobjectUtil.SetLocalPositionX(TXT_FIELD_NAME_SHADOW.gameObject, FIELD_NAMES_DISTANCE * (1f - backCount));
                    // 透過度を変更
                    SetTextOpacity(TXT_FIELD_NAME_MAIN, backCount * TEXT_BASE_SCALE);
                    SetTextOpacity(TXT_FIELD_NAME_SHADOW, backCount * TEXT_BASE_SCALE);

                }
                // 拡縮で消滅
                else if (backCount < 0.8f)
                {
                    SetTextOpacity(TXT_FIELD_NAME_MAIN, 1f);
                    TXT_FIELD_NAME_SHADOW.gameObject.SetActive(false);
                }
                else
                {
                    // At progress 0.9 this gives 0.5, so the scale is 0.75 by 0.25 and the opacity
                    // 0.5.
                    backCount = (backCount - 0.8f) / 0.2f;
                    
                    MyGameobjectUtil.SetLocalScaleXY(TXT_FIELD_NAME_MAIN.gameObject, TEXT_BASE_SCALE + backCount * TEXT_BASE_SCALE, TEXT_BASE_SCALE * (1f - backCount));
                    SetTextOpacity(TXT_FIELD_NAME_MAIN, 1f - backCount);
                }
            }
        }
    }

    //! フィールド名の表示
    public void ShowFieldName(string name)
    {
        // A repeat of the last field name is ignored. ShowBossName has no such check and does not
        // update this name.
        if (mPrevFieldName == name)
        {
            return;
        }
        mPrevFieldName = name;

        TXT_FIELD_NAME_MAIN.text = name;
        TXT_FIELD_NAME_SHADOW.text = name;
        SetTextOpacity(TXT_FIELD_NAME_MAIN, 0f);
        SetTextOpacity(TXT_FIELD_NAME_SHADOW, 0f);

        TXT_FIELD_NAME_MAIN.gameObject.SetActive(true);
        TXT_FIELD_NAME_SHADOW.gameObject.SetActive(true);
        // Only the main text is ever scaled, and the final phase leaves it distorted, so its scale
        // is reset before each play.
        MyGameobjectUtil.SetLocalScaleXY(TXT_FIELD_NAME_MAIN.gameObject, TEXT_BASE_SCALE, TEXT_BASE_SCALE);
        mFieldNamePlayCount = FIELD_NAME_PLAY_TIME;
    }
    //! ボス名の表示
    public void ShowBossName(string name)
    {
        TXT_FIELD_NAME_MAIN.text = name;
        TXT_FIELD_NAME_SHADOW.text = name;
        SetTextOpacity(TXT_FIELD_NAME_MAIN, 0f);
        SetTextOpacity(TXT_FIELD_NAME_SHADOW, 0f);

        TXT_FIELD_NAME_MAIN.gameObject.SetActive(true);
        TXT_FIELD_NAME_SHADOW.gameObject.SetActive(true);
        MyGameobjectUtil.SetLocalScaleXY(TXT_FIELD_NAME_MAIN.gameObject, TEXT_BASE_SCALE, TEXT_BASE_SCALE);
        mFieldNamePlayCount = FIELD_NAME_PLAY_TIME;
    }

    //
    // Private Method
    //

    //! テキストの不透明度変更
    private void SetTextOpacity(Text txt, float opacity)
    {
        Color c = txt.color;
        c.a = opacity;
        txt.color = c;
    }
}
