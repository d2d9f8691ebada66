/*
 * Opens and closes a credits panel with button sounds. The text is rebuilt in the current language
 * on every open, so a language change shows the next time the panel opens.
 */
using UnityEngine;

using UnityEngine.UI;

public class CreditPanel : MonoBehaviour {

	// ------------------------------------------------

	public Text TXT_CREDIT;


	/// <summary>
	/// activeInHierarchy is also false when a parent is inactive, even if this object's own active
	/// flag is set.
	/// </summary>
	public bool IsOpenCreditPanel() {
		return gameObject.activeInHierarchy;
	}

	public void OpenCreditPanel() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);

		gameObject.SetActive(true);

		InitCreditText( Global.Instance.IsEnglish() );
	}

	public void CloseCreditPanel() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_CANCEL);

		gameObject.SetActive(false);
	}




	private void InitCreditText( bool eng ) {
		if( eng ) {
			TXT_CREDIT.text =
				"CREDIT\r\n\r\n\r\n" +
				"SE,BGM : misoka\r\n" +
				"pansound.com/panicpumpkin/\r\n\r\n" +
				"SE : maoudamashii\r\n" +
				"maoudamashii.jokersounds.com/\r\n\r\n" +
				"Development：rallatia\r\n" +
				"twitter.com/rallatia\r\n";
		}else {
			TXT_CREDIT.text =
				"クレジット\r\n\r\n\r\n" +
				"効果音、BGM：みそか様\r\n" +
				"pansound.com/panicpumpkin/\r\n\r\n" +
				"効果音：魔王魂様\r\n" +
				"maoudamashii.jokersounds.com/\r\n\r\n" +
				"開発：rallatia（teltetra）\r\n" +
				"twitter.com/rallatia\r\n";
		}
	}
}
