/*
 * Shows OBJ_ENG or OBJ_JPN according to Global's language setting and hides the other. This runs
 * once in Awake and again on every call to Refresh.
 */
using UnityEngine;

/** 言語切り替えリフレッシャ */
public class SwitchLocalizationObj : MonoBehaviour
{
	// unity ==============================

	/* 日本語 */
	public GameObject OBJ_JPN = null;

	/* 英語 */
	public GameObject OBJ_ENG = null;

	// system =============================

	/* 初期化 */
	void Awake()
	{
		this.Refresh();
	}

	// public =============================

	/* 表示を切り替える */
	public void Refresh()
	{
		// ENG
		if (Global.Instance.IsEnglish())
		{
			OBJ_ENG.SetActive(true);
			OBJ_JPN.SetActive(false);
		}
		// JPN
		else
		{
			OBJ_ENG.SetActive(false);
			OBJ_JPN.SetActive(true);
		}
	}
}
