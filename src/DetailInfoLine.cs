/*
 * One detail-board row: sets its label on a Text and its value through a BitmapFont.
 */
using UnityEngine;
using UnityEngine.UI;

public class DetailInfoLine : MonoBehaviour {
    public Text         TXT_LABEL;
    public BitmapFont   BF_VALUE;

    public void InitDetailInfoLine(string label, string value){
        TXT_LABEL.text = label;
        BF_VALUE.UpdateString(value);
    }
}
