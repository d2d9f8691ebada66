/*
 * On Awake, recolors the attached Image with the Global theme color chosen by COLOR_TYPE while
 * keeping the image's own alpha. ZERO or a missing Image leaves it untouched.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Init image color.
/// </summary>
public class InitImageColor : MonoBehaviour
{
    //
    // Enum
    //

    //! Color Type
    public enum TYPE
    {
        ZERO = 0,
        BOARD,
        BUTTON,
        FONT
    }


    //
    // Component
    //

    public TYPE COLOR_TYPE;


    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        Image img = GetComponent<Image>();
        if (img != null)
        {
            Color screenColor = img.color;
            // The alpha is saved so the theme color replaces only RGB; a half-transparent board
            // stays half-transparent.
            float opa = screenColor.a;

            switch (COLOR_TYPE)
            {
                case TYPE.BOARD:
                    screenColor = Global.Instance.GetBoardColor();
                    break;
                case TYPE.BUTTON:
                    screenColor = Global.Instance.GetButtonColor();
                    break;
                case TYPE.FONT:
                    screenColor = Global.Instance.GetFontColor();
                    break;
            }

            screenColor.a = opa;
            img.color = screenColor;
        }
    }
}
