/*
 * On Awake, sets the attached Text color to the Global theme color chosen by COLOR_TYPE. ZERO or a
 * missing Text leaves it unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Init text color.
/// </summary>
public class InitTextColor : MonoBehaviour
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
        Text txt = GetComponent<Text>();
        if (txt != null)
        {
            // Unlike InitImageColor, this also applies the theme color's alpha, replacing the
            // text's authored opacity.
            switch (COLOR_TYPE)
            {
                case TYPE.BOARD:
                    txt.color = Global.Instance.GetBoardColor();
                    break;
                case TYPE.BUTTON:
                    txt.color = Global.Instance.GetButtonColor();
                    break;
                case TYPE.FONT:
                    txt.color = Global.Instance.GetFontColor();
                    break;
            }
        }
    }
}
