/*
 * Lets the player spend unassigned status points on POW, VIT, INT, SPD and LUK, one point per
 * press. Opening clears the per-session counts and snapshots the hero's current points. Each press
 * changes the hero's status data at once and refreshes the level, status and life boards. Closing
 * restores the snapshot, so only BtnOk keeps the changes: it retakes the snapshot before closing,
 * adds life for the VIT points and reserves a player save. A help line and an arrow follow the
 * last stat pressed.
 */
using UnityEngine;
using UnityEngine.UI;

/** StPt振り分けボード */
public class StPtAssignmentBoard : MonoBehaviour
{
	// unity ==============================

	/* ユニットヒーロー */
	public UnitHero UNIT_HERO = null;

	/* 生命力ボード */
	public LifeBoard LIFE_BOARD = null;

	/* 能力情報ボード */
	public DataBoard DATA_BOARD = null;

	/* ラベル名・日本語 */
	public GameObject LABELS_JPN = null;

	/* ラベル名・英語 */
	public GameObject LABELS_ENG = null;

	/* 残りポイント */
	public BitmapFont BSF_REST_PT = null;

	/* 割り振りポイント 力 */
	public BitmapFont BSF_USE_PT_POW = null;

	/* 割り振りポイント 体 */
	public BitmapFont BSF_USE_PT_VIT = null;

	/* 割り振りポイント 知 */
	public BitmapFont BSF_USE_PT_INT = null;

	/* 割り振りポイント 早 */
	public BitmapFont BSF_USE_PT_SPD = null;

	/* 割り振りポイント 運 */
	public BitmapFont BSF_USE_PT_LUK = null;

	/* メッセージボックス・日本語 */
	public Text TXT_MESSAGE = null;

	/* メッセージボックス・英語 */
	public BitmapFont BSF_MESSAGE = null;

	/* 矢印 */
	public BitmapFont BSF_ARROW = null;

	// private ============================

	/* 開いているか */
	private bool mOpenFlg = false;

	/* 振りポイント */
	private int mMaxPoint = 0;

	/* 今回使ったポイント */
	private int[] mUsePointArray = null;

	/* ポイント戻し用バックアップ */
	private int[] mBackupPointArray = null;

	/* 現在のヘルプ */
	private StPointId.ID mCurrentSt = StPointId.ID.NUM;

	// public =============================

	/* オープン */
	public bool IsOpenStPtAssignmentBoard()
	{
		// This uses the GameObject's active state, not mOpenFlg.
		return this.gameObject.activeInHierarchy;
	}

	/* 開く */
	public void OpenStPtAssignmentBoard(int heroLevel)
	{
		bool eng = Global.Instance.IsEnglish();
		LABELS_ENG.SetActive(eng);
		LABELS_JPN.SetActive(!eng);
		// In English the message goes to the bitmap font, so the Japanese Text is hidden.
		TXT_MESSAGE.gameObject.SetActive(!eng);

		// とりあえず案内ごまかし
		this.UpdateMessage(StPointId.ID.NUM, true);

		// 残りポイント
		mMaxPoint = UNIT_HERO.GetStatusData().CalcRestStPt();

		// 今回使用ポイント
		if (mUsePointArray == null)
		{
			// The array is sized by the NUM entry of StPointId and reused across openings.
			mUsePointArray = new int[(int)StPointId.ID.NUM];
		}
		for (int i = 0; i < (int)StPointId.ID.NUM; ++i)
		{
			mUsePointArray[i] = 0;
		}
		this.UpdatePointLabels();

		// バックアップ
		this.DoBackupPoint();

		// 表示
		mOpenFlg = true;

		// 演出
		ObjActiveEffector oae = this.GetComponent<ObjActiveEffector>();
		if (oae != null)
		{
			// The open animation plays when an ObjActiveEffector is attached; otherwise the object
			// is simply activated.
			oae.ToActive(ObjActiveEffector.TYPE.SCALE_XY_NYON, 1.0f, 0.0f, 0.3f);
		}
		else
		{
			this.gameObject.SetActive(true);
		}
	}

	/* 閉じる */
	public void CloseStPtAssignmentBoard()
	{
		// ポイントロールバック
		this.DoRollbackPoint();

		// 表示を破棄
		mOpenFlg = false;
				
		// 演出
		ObjActiveEffector oae = this.GetComponent<ObjActiveEffector>();
		if (oae != null)
		{
			oae.ToDisable(ObjActiveEffector.TYPE.SCALE_X, 1.0f, 0.0f, 0.1f);
		}
		else
		{
			this.gameObject.SetActive(false);
		}

	}

	/* ステータスポイント割り振りボタン 力 */
	public void BtnStPtPow(bool plus)
	{
		this.BtnStPt(StPointId.ID.POW, plus);
	}

	/* ステータスポイント割り振りボタン 体 */
	public void BtnStPtVit(bool plus)
	{
		this.BtnStPt(StPointId.ID.VIT, plus);
	}

	/* ステータスポイント割り振りボタン 知 */
	public void BtnStPtInt(bool plus)
	{
		this.BtnStPt(StPointId.ID.INT, plus);
	}

	/* ステータスポイント割り振りボタン 速 */
	public void BtnStPtSpd(bool plus)
	{
		this.BtnStPt(StPointId.ID.SPD, plus);
	}

	/* ステータスポイント割り振りボタン 運 */
	public void BtnStPtLuk(bool plus)
	{
		this.BtnStPt(StPointId.ID.LUK, plus);
	}

	/* ステータスポイント割り振りボタン */
	private void BtnStPt(StPointId.ID id, bool plus)
	{
		// OpenしていなかったらNG
		if (!mOpenFlg)
		{
			// Presses while closed are ignored silently, unlike BtnOk, which plays the NG sound.
			return;
		}

		// ヘルプ表示
		this.UpdateMessage(id, false);

		// 足し引きの判定が先です

		// 足すとき
		if (plus)
		{
			// 残りポイントなければ無反応
			if (mMaxPoint <= this.CalcUsePoint())
			{
				// The session total caps additions: with 3 points available and POW 2 plus VIT 1
				// assigned, every plus is rejected.
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
				return;
			}
		}
		// 引くとき
		else
		{
			// そのStではゼロ振りしていたら無反応
			if (mUsePointArray[(int)id] <= 0)
			{
				// 未割り振りポイントが０だったらヘルプ非表示にする
				if (this.CalcUsePoint() == 0)
				{
					// The help is cleared only when nothing is assigned anywhere. A minus on an
					// empty stat while points sit elsewhere leaves that stat's help shown.
					this.UpdateMessage(StPointId.ID.NUM, false);
				}
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
				return;
			}
		}

		// ステータスポイント割り振るのトライ
		int point = (plus) ? 1 : -1;
		// AddStPt on the hero's status data decides the change. The local count moves only on
		// success, which keeps mUsePointArray in step with the hero's points.
		if (UNIT_HERO.GetStatusData().AddStPt(id, point))
		{
			// 割り振り成功時：割り振りポイント増減を加算
			UNIT_HERO.GetStatusData().UpdateStatusValues();
			// Stats are recomputed before the boards below read them.
			mUsePointArray[(int)id] += point;

			// 画面更新
			DATA_BOARD.UpdateLevelBoard(UNIT_HERO.GetStatusData());
			DATA_BOARD.UpdateStatusBoard(UNIT_HERO.GetStatusData());
			LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());

			// ポイント計算中
			this.UpdatePointLabels();

			// 未割り振りポイントが０だったらヘルプ非表示にする
			if (this.CalcUsePoint() == 0)
			{
				this.UpdateMessage(StPointId.ID.NUM, false);
			}

			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		}
		else
		{
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
		}
	}

	/* 確定ボタン */
	public void BtnOk()
	{
		// OpenしていなかったらNG
		if (!mOpenFlg)
		{
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
			return;
		}

		// 割り振りポイントバックアップ
		this.DoBackupPoint();

		// 生命力つき（ここはStatusDataにわたす）
		UNIT_HERO.GetStatusData().AddLife(mUsePointArray[(int)StPointId.ID.VIT] * 10 * Global.LIFE_SCALE);

		// プレイヤー能力情報を残す
		Global.Instance.ReserveSavePlayerSd();

		// The life added above is 10 * LIFE_SCALE per VIT point from this session, so 3 points
		// give 30 * LIFE_SCALE. The snapshot was retaken first, so the rollback inside
		// CloseStPtAssignmentBoard restores the accepted points and they are kept.
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);

		// 閉じる
		this.CloseStPtAssignmentBoard();
	}

	/* ポイント表示を更新 */
	private void UpdatePointLabels()
	{
		// 合計値から割り振り値を引いて
		int rest = mMaxPoint - this.CalcUsePoint();

		// 計算
		this.BSF_REST_PT.UpdateString(rest + "pt");
		// Rows with nothing assigned show blank instead of 0. The rest label is mMaxPoint minus
		// the session total: 5 available with 2 used shows 3pt.
		this.BSF_USE_PT_POW.UpdateString((mUsePointArray[(int)StPointId.ID.POW] > 0) ? mUsePointArray[(int)StPointId.ID.POW] + "" : "");
		this.BSF_USE_PT_VIT.UpdateString((mUsePointArray[(int)StPointId.ID.VIT] > 0) ? mUsePointArray[(int)StPointId.ID.VIT] + "" : "");
		this.BSF_USE_PT_INT.UpdateString((mUsePointArray[(int)StPointId.ID.INT] > 0) ? mUsePointArray[(int)StPointId.ID.INT] + "" : "");
		this.BSF_USE_PT_SPD.UpdateString((mUsePointArray[(int)StPointId.ID.SPD] > 0) ? mUsePointArray[(int)StPointId.ID.SPD] + "" : "");
		this.BSF_USE_PT_LUK.UpdateString((mUsePointArray[(int)StPointId.ID.LUK] > 0) ? mUsePointArray[(int)StPointId.ID.LUK] + "" : "");
	}

	/* 割り振ったポイントを計算 */
	private int CalcUsePoint()
	{
		// Sums this session's assignments. A minus is refused on a zero count, so no entry and no
		// total goes below 0.
		int point = 0;
		for (int i = 0; i < (int)StPointId.ID.NUM; ++i)
		{
			point += mUsePointArray[i];
		}
		return point;
	}

	/* メッセージ更新 */
	private void UpdateMessage(StPointId.ID id, bool init)
	{
		// 既に初期化されていたらブチ切り
		if (!init && mCurrentSt == id)
		{
			// Repeated presses on the same stat skip the rewrite; init forces it, as opening does
			// with NUM.
			return;
		}

		// 現在のヘルプキー更新
		mCurrentSt = id;

		// 英語かどうか
		bool eng = Global.Instance.IsEnglish();

		// ヘルプ文字列と、矢印座標
		string text = "";
		float arrow = 0.0f;

		// STごとの案内
		switch (id)
		{
		case StPointId.ID.POW:
			text = (eng) ? "> PHYSICAL ATK." : "物理攻撃力が上がる";
			arrow = this.BSF_USE_PT_POW.gameObject.transform.localPosition.y;
			break;
		case StPointId.ID.VIT:
			text = (eng) ? "> PHYSICAL DEF. MAX HP." : "最大ＨＰ、物理防御力が上がる";
			arrow = this.BSF_USE_PT_VIT.gameObject.transform.localPosition.y;
			break;
		case StPointId.ID.INT:
			text = (eng) ? "> ELEMENTAL ATK. DEF." : "属性攻撃力、属性防御力が上がる";
			arrow = this.BSF_USE_PT_INT.gameObject.transform.localPosition.y;
			break;
		case StPointId.ID.SPD:
			text = (eng) ? "> ENEMY SLOWS DOWN." : "会心率が上がる、敵の攻撃頻度が減る";
			arrow = this.BSF_USE_PT_SPD.gameObject.transform.localPosition.y;
			break;
		case StPointId.ID.LUK:
			text = (eng) ? "> DROP RATIO UP." : "お金や宝箱のドロップ率が上がる";
			arrow = this.BSF_USE_PT_LUK.gameObject.transform.localPosition.y;
			break;
		default:
			text = (eng) ? " SP CARRYOVER POSSIBLE." : "残ったPtは次回に繰り越します";
			// NUM and any other id show the carry-over note. In English the arrow's y is set to
			// 999.0 instead of the rest-points row.
			arrow = (eng) ? 999.0f : this.BSF_REST_PT.gameObject.transform.localPosition.y;
			break;
		}

		// 文字列と矢印表示を切り替える
		if (eng)
		{
			this.BSF_MESSAGE.UpdateString(text);
		}
		else
		{
			// In Japanese the bitmap font holds only the '>' marker, empty for NUM, and the Text
			// holds the sentence.
			this.BSF_MESSAGE.UpdateString((id == StPointId.ID.NUM) ? "" : ">");
			this.TXT_MESSAGE.text = text;
		}
		
		// 矢印移動
		Vector2 pos = this.BSF_ARROW.gameObject.transform.localPosition;
		// Only y is replaced. Because a Vector2 is assigned back to localPosition, z becomes 0.
		pos.y = arrow;
		this.BSF_ARROW.gameObject.transform.localPosition = pos;
	}

	/* バックアップ */
	private void DoBackupPoint()
	{
		// 生成
		if (mBackupPointArray == null)
		{
			mBackupPointArray = new int[(int)StPointId.ID.NUM];
		}

		// バックアップ
		for (int i = 0; i < (int)StPointId.ID.NUM; ++i)
		{
			StPointId.ID type = (StPointId.ID)i;
			// Captures the hero's total points per stat, not the session counts.
			mBackupPointArray[i] = UNIT_HERO.GetStatusData().GetStPt(type);
		}
	}

	/* ロールバック */
	private void DoRollbackPoint()
	{
		// チェック
		if (mBackupPointArray == null)
		{
			// There is nothing to restore before the first snapshot, which is taken on opening.
			return;
		}

		// バックアップ
		for (int i = 0; i < (int)StPointId.ID.NUM; ++i)
		{
			StPointId.ID type = (StPointId.ID)i;
			// Writes back every stat and then recomputes, undoing the presses made since the last
			// snapshot.
			UNIT_HERO.GetStatusData().SetStPt(type, mBackupPointArray[i]);
		}

		// 画面更新
		UNIT_HERO.GetStatusData().UpdateStatusValues();
		DATA_BOARD.UpdateLevelBoard(UNIT_HERO.GetStatusData());
		DATA_BOARD.UpdateStatusBoard(UNIT_HERO.GetStatusData());
		LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());
	}
}
