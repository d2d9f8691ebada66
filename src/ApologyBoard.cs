/*
 * Shows or hides a notice panel with its message chosen by language; a button plays a confirm
 * sound and opens an external store page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ApologyBoard : MonoBehaviour
{
	public UnityEngine.UI.Text TXT_MSG_JPN;
	public UnityEngine.UI.Text TXT_MSG_ENG;


	public ApologyBoard()
	{
	}


	public void OpenApologyBoard()
	{
		// Only one of the two message texts is active per open.
		bool isEn = Global.Instance.IsEnglish();
		TXT_MSG_ENG.gameObject.SetActive(isEn);
		TXT_MSG_JPN.gameObject.SetActive(!isEn);

		gameObject.SetActive(true);
	}


	public void CloseApologyBoard()
	{
		gameObject.SetActive(false);
	}


	public void BtnReview()
	{
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game"); // Android.
	}
}
