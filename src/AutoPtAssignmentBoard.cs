/*
 * Lets the player choose how many auto points the hero's status data assigns to each of five
 * stats, one point per button press. Opening picks the language labels and refreshes the counters.
 * The five stat buttons all go through one handler, which checks limits, plays an OK or NG sound
 * and edits the status data at once. OK reserves a save of the player data and closes the board.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoPtAssignmentBoard : MonoBehaviour
{
	// このボードが管理している対象プレイヤー.
	public UnitHero UNIT_HERO;

	// 説明ラベル.
	public GameObject LABELS_JPN;
	public GameObject LABELS_ENG;

	// 使用可能ポイント.
	public BitmapFont BSF_SUM_PT;

	// 自動割り振りポイント.
	public BitmapFont BSF_ASSIGN_PT_POW;
	public BitmapFont BSF_ASSIGN_PT_VIT;
	public BitmapFont BSF_ASSIGN_PT_INT;
	public BitmapFont BSF_ASSIGN_PT_SPD;
	public BitmapFont BSF_ASSIGN_PT_LUK;

	// ボード上でユーザが理解しやすいメッセージ.
	public Text TXT_MESSAGE;

	/// <summary>
	/// Set on open and cleared at the start of close, so presses are refused even while a close
	/// effect may still be showing the board.
	/// </summary>
	private bool mOpenFlg;


	public AutoPtAssignmentBoard()
	{
	}


	public bool IsOpenAutoPtAssignmentBoard() {
		// Uses the hierarchy active state, not mOpenFlg.
		return gameObject.activeInHierarchy;
	}


	public void OpenAutoPtAssignmentBoard()
	{
		bool isEn = Global.Instance.IsEnglish();
		LABELS_ENG.SetActive(isEn);
		LABELS_JPN.SetActive(!isEn);
		// The message text only appears in Japanese, and UpdatePointLabels only writes it then.
		TXT_MESSAGE.gameObject.SetActive(!isEn);

		UpdatePointLabels();

		mOpenFlg = true;

		ObjActiveEffector objActiveEffector = GetComponent<ObjActiveEffector>();
		if (objActiveEffector != null) {
			objActiveEffector.ToActive(ObjActiveEffector.TYPE.SCALE_XY_NYON, 1f, 0f, 0.3f);
		} else {
			gameObject.SetActive(true);
		}
	}


	public void CloseAutoPtAssignmentBoard()
	{
		mOpenFlg = false;

		ObjActiveEffector objActiveEffector = GetComponent<ObjActiveEffector>();
		if (objActiveEffector != null) {
			objActiveEffector.ToDisable(ObjActiveEffector.TYPE.SCALE_X, 1f, 0f, 0.1f);
		} else {
			gameObject.SetActive(false);
		}
	}
	
	
	public void BtnAutoPtPow(bool plus)
	{
		BtnAutoPt(StPointId.ID.POW, plus);
	}


	public void BtnAutoPtVit(bool plus)
	{
		BtnAutoPt(StPointId.ID.VIT, plus);
	}


	public void BtnAutoPtInt(bool plus)
	{
		BtnAutoPt(StPointId.ID.INT, plus);
	}


	public void BtnAutoPtSpd(bool plus)
	{
		BtnAutoPt(StPointId.ID.SPD, plus);
	}


	public void BtnAutoPtLuk(bool plus)
	{
		BtnAutoPt(StPointId.ID.LUK, plus);
	}


	// 自動割り振り分ポイント変更.
	private void BtnAutoPt(StPointId.ID id, bool plus)
	{
		if (!mOpenFlg) {
			return;
		}

		// 成功/失敗.
		if (plus == true) {
			// 足す場合は99未満なら成功.
			if (UNIT_HERO.GetStatusData().CalcSumAutoPt() >= 99) {
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
				return ;
			}
		} else {
			// 減らす場合は0より大きければ成功.
			if (UNIT_HERO.GetStatusData().GetAutoPt(id) <= 0) {
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
				return ;
			}
		}
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);

		int addAutoPt = (plus == true) ? 1 : -1;
		UNIT_HERO.GetStatusData().AddAutoPt(id, addAutoPt);
		UpdatePointLabels();
	}


	public void BtnOk()
	{
		if (!mOpenFlg) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
			return;
		}

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		// Only the save is deferred here; button presses have already changed the status data.
		Global.Instance.ReserveSavePlayerSd();
		CloseAutoPtAssignmentBoard();
	}


	// ポイント数報告.
	private void UpdatePointLabels()
	{
		int paramPoint = UNIT_HERO.GetStatusData().CalcSumAutoPt();
		BSF_SUM_PT.UpdateString(paramPoint + "pt");

		// ボード上でメッセージ.
		if (!Global.Instance.IsEnglish()) {
			// With a sum of 12, the message starts with 12 in full-width digits; with 0, it starts
			// with the word for total instead.
			string num = (paramPoint > 0) ? MyStringUtil.ConvertHalf2Full(paramPoint + string.Empty) : "合計";
			TXT_MESSAGE.text = num + "ＰＴたまった時に割り振られます";
		}

		HeroStatusData hsd = UNIT_HERO.GetStatusData();
		// A stat with zero auto points shows an empty label rather than 0.
		BSF_ASSIGN_PT_POW.UpdateString((hsd.GetAutoPt(StPointId.ID.POW) > 0) ? hsd.GetAutoPt(StPointId.ID.POW) + string.Empty : string.Empty);
		BSF_ASSIGN_PT_VIT.UpdateString((hsd.GetAutoPt(StPointId.ID.VIT) > 0) ? hsd.GetAutoPt(StPointId.ID.VIT) + string.Empty : string.Empty);
		BSF_ASSIGN_PT_INT.UpdateString((hsd.GetAutoPt(StPointId.ID.INT) > 0) ? hsd.GetAutoPt(StPointId.ID.INT) + string.Empty : string.Empty);
		BSF_ASSIGN_PT_SPD.UpdateString((hsd.GetAutoPt(StPointId.ID.SPD) > 0) ? hsd.GetAutoPt(StPointId.ID.SPD) + string.Empty : string.Empty);
		BSF_ASSIGN_PT_LUK.UpdateString((hsd.GetAutoPt(StPointId.ID.LUK) > 0) ? hsd.GetAutoPt(StPointId.ID.LUK) + string.Empty : string.Empty);
	}
}
