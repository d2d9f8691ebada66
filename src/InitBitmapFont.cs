using UnityEngine;

/// <summary>
/// Init bitmap font.
/// </summary>
public class InitBitmapFont : MonoBehaviour
{
    public string STR;


    // Use this for initialization
    void Awake()
    {
        // Only a null STR is skipped; any other value is passed on as it is.
        if (STR != null)
        {
            BitmapFont bsf = GetComponent<BitmapFont>();
            if (bsf != null)
            {
                bsf.UpdateString(STR);
            }
        }
    }
}
