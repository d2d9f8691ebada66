/*
 * Holds one skill's fixed master data and builds its display label, in English or Japanese, from
 * the skill type and level.
 */
using UnityEngine;

/**
 * スキルの固定データ.
 */
public class SkillParamData {
	// メンバー
	public SkillId.ID mSkillId;						// ID.
	public SkillTypeId.ID mSkillType;				// スキルタイプID.
	public string mNameEng;							// 名前(英語).
	public string mNameJpn;							// 名前(日本語).
	public int mNeedNum;							// 最大値.
	public int mLevelupInterval;					// レベルアップインターバル（スキルの獲得条件として使用.
	public int mLevelupValue;						// レベルアップ値（スキルのレベルアップに応じて効果時間が上がるものにつかう.
	public int mMaxLevel;							// スキルの最大レベル.
	public string mInfoEng;							// スキルの説明(英語).
	public string mInfoJpn;							// スキルの説明(日本語).
	


	/**
	 * 初期化.
	 */
	public SkillParamData(SkillId.ID skillId, SkillTypeId.ID skillType,
						string nameEng, string nameJpn,
						int needNum, int levelupInterval, int levelupValue, int maxLevel, 
						string infoEng, string infoJpn) {
		mSkillId = skillId;
		mSkillType = skillType;
		mNameEng = nameEng;
		mNameJpn = nameJpn;
		mNeedNum = needNum;
		mLevelupInterval = levelupInterval;
		mLevelupValue = levelupValue;
		mMaxLevel = maxLevel;
		mInfoEng = infoEng;
		mInfoJpn = infoJpn;
	}
	
	
	/**
	 * スキルの名前文字列を作成
	 */
	public string CreateNameStr(bool eng, int level) {
		// 名前入れるので、レベルと入れるときは+1しない.
		string str;
		// The number shown is level × mLevelupValue; an ADD_PERCENT skill named Power with value 5
		// at level 3 gives Power+15% in English, and uses a full-width ％ in Japanese.
		switch(mSkillType) {
		case SkillTypeId.ID.ADD_VALUE:		str = (eng ? "" + mNameEng + "+" + level*mLevelupValue : "" + mNameJpn + "+" + level*mLevelupValue);			break;
		case SkillTypeId.ID.ADD_PERCENT:	str = (eng ? "" + mNameEng + "+" + level*mLevelupValue + "%" : "" + mNameJpn + "+" + level*mLevelupValue + "％");			break;
		case SkillTypeId.ID.ADD_LEVEL:		str = (eng ? "" + mNameEng + "+Lv" + level*mLevelupValue : "" + mNameJpn + "+Lv" + level*mLevelupValue);		break;
		// PERCENT and LEVEL place the number straight after the name, with no plus sign.
		case SkillTypeId.ID.PERCENT:		str = (eng ? "" + mNameEng + level*mLevelupValue + "%" : "" + mNameJpn + level*mLevelupValue + "％");			break;
		case SkillTypeId.ID.LEVEL:			str = (eng ? "" + mNameEng + "Lv" + level*mLevelupValue : "" + mNameJpn + "Lv" + level*mLevelupValue);		break;
		// SPECIAL shows the name alone, and an unlisted type gives an empty string.
		case SkillTypeId.ID.SPECIAL:		str = (eng ? mNameEng : mNameJpn);										break;
		default:							str = "";																	break;
		}
		
		return str;
	}
}
