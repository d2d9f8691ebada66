/*
 * Fills the hero information screen from a HeroStatusData and from play records: level and stat
 * points, status and elemental values, equipment with levels, three skills, and a results block.
 * InitDataBoard shows either the Japanese or the English label group. For names, it shows either
 * the bitmap-font rows (English) or the Text fields. The Set methods read the language again on
 * each call and write only the matching element, so what shows depends on InitDataBoard having
 * been run for the same language. Numbers go through BitmapFont.UpdateString, which reuses glyphs
 * when the length stays the same.
 */
using UnityEngine;


using UnityEngine.UI;


public class DataBoard : MonoBehaviour {

	// ------------------------------------------------------
	// Properties...

	public GameObject LABELS_JPN;
	public GameObject LABELS_ENG;

	// ------------------------------------------------------
	// Level Board...
	public Image IMG_LEEL_BACK;
	public BitmapFont BSF_LEVEL;

	public BitmapFont BSF_POW;
	public BitmapFont BSF_VIT;
	public BitmapFont BSF_INT;
	public BitmapFont BSF_SPD;
	public BitmapFont BSF_LUK;


	// ------------------------------------------------------
	// Status Board...

	public BitmapFont BSF_ATK_VALUE;
	public BitmapFont BSF_DEF_VALUE;
	public BitmapFont BSF_INT_VALUE;
	public BitmapFont BSF_MEN_VALUE;
	public BitmapFont BSF_SPD_VALUE;
	public BitmapFont BSF_LUK_VALUE;

	public BitmapFont BSF_FIRE_VALUE;
	public BitmapFont BSF_WATER_VALUE;
	public BitmapFont BSF_LEAF_VALUE;
	public BitmapFont BSF_LIGHT_VALUE;
	public BitmapFont BSF_DARK_VALUE;


	// ------------------------------------------------------
	// Equip Board...
	public BitmapFont BSF_WEAPON;
	public BitmapFont BSF_SHIELD;
	public BitmapFont BSF_ARMOR;
	public BitmapFont BSF_ACCESSORY;
	public BitmapFont BSF_PET;

	public Text TXT_WEAPON;
	public Text TXT_SHIELD;
	public Text TXT_ARMOR;
	public Text TXT_ACCESSORY;
	public Text TXT_PET;

	public BitmapFont BSF_LV_WEAPON;
	public BitmapFont BSF_LV_SHIELD;
	public BitmapFont BSF_LV_ARMOR;
	public BitmapFont BSF_LV_ACCESSORY;
	public BitmapFont BSF_LV_PET;

	// ------------------------------------------------------
	// Skill Board...
	public BitmapFont BSF_SKILL1;
	public BitmapFont BSF_SKILL2;
	public BitmapFont BSF_SKILL3;

	public Text TXT_SKILL1;
	public Text TXT_SKILL2;
	public Text TXT_SKILL3;

	// ------------------------------------------------------
	// Result Board...
	public Text TXT_PLAYER_NAME;
	public BitmapFont BSF_PLAY_TIME;
	public BitmapFont BSF_KILL_NUM;
	public BitmapFont BSF_RECORD_DISTANCE;
	public BitmapFont BSF_SUM_DISTANCE;
	public BitmapFont BSF_LIBRARY;
	public BitmapFont BSF_NEXT_LEVEL;

	// ------------------------------------------------------

	public void InitDataBoard() {
		bool eng = Global.Instance.IsEnglish();

		LABELS_JPN.SetActive(!eng);
		LABELS_ENG.SetActive(eng);

		BSF_WEAPON.gameObject.SetActive(eng);
		BSF_SHIELD.gameObject.SetActive(eng);
		BSF_ARMOR.gameObject.SetActive(eng);
		BSF_ACCESSORY.gameObject.SetActive(eng);
		BSF_PET.gameObject.SetActive(eng);

		TXT_WEAPON.gameObject.SetActive(!eng);
		TXT_SHIELD.gameObject.SetActive(!eng);
		TXT_ARMOR.gameObject.SetActive(!eng);
		TXT_ACCESSORY.gameObject.SetActive(!eng);
		TXT_PET.gameObject.SetActive(!eng);

		BSF_SKILL1.gameObject.SetActive(eng);
		BSF_SKILL2.gameObject.SetActive(eng);
		BSF_SKILL3.gameObject.SetActive(eng);

		TXT_SKILL1.gameObject.SetActive(!eng);
		TXT_SKILL2.gameObject.SetActive(!eng);
		TXT_SKILL3.gameObject.SetActive(!eng);
	}

	public void UpdateLevelBoard(HeroStatusData heroSt) {
		SetLevel( heroSt.GetLevel() );

		SetStPoint(StPointId.ID.POW, heroSt.GetStPt(StPointId.ID.POW) );
		SetStPoint(StPointId.ID.VIT, heroSt.GetStPt(StPointId.ID.VIT) );
		SetStPoint(StPointId.ID.INT, heroSt.GetStPt(StPointId.ID.INT) );
		SetStPoint(StPointId.ID.SPD, heroSt.GetStPt(StPointId.ID.SPD) );
		SetStPoint(StPointId.ID.LUK, heroSt.GetStPt(StPointId.ID.LUK) );
	}


	/// <summary>
	/// Refreshes the status, equipment and skill boards from the same hero data, in that order; no
	/// board reads another board's output.
	/// </summary>
	public void UpdateHeroStatusBoardsByEquipChange( HeroStatusData heroSt ) {
		UpdateStatusBoard( heroSt );
		UpdateEquipBoard( heroSt );
		UpdateSkillBoard( heroSt );
	}


	public void UpdateStatusBoard(HeroStatusData heroSt) {
		// Every StatusId below NUM is read, and SetStatus ignores any id that has no label.
		for( int i=0; i<(int)StatusId.ID.NUM; i++ ){
			StatusId.ID id = (StatusId.ID)i;
			SetStatus( id, heroSt.GetStatusValue(id) );
		}

		// The loop starts at 1, so ElementalId value 0 is never read; SetEquip's sibling
		// SetElemental only has labels for FIRE through DARK.
		for( int i=1; i<(int)ElementalId.ID.NUM; i++ ){
			ElementalId.ID id = (ElementalId.ID)i;
			SetElemental( id, heroSt.GetElementalValue(id) );
		}
	}

	public void UpdateEquipBoard(HeroStatusData heroSt) {
		bool eng = Global.Instance.IsEnglish();

		// The name is picked in the current language here, and SetEquip checks the language again
		// to choose which element receives it.
		SetEquip(EquipPartId.ID.WEAPON,    eng ? heroSt.GetWeaponParam().mNameEng : heroSt.GetWeaponParam().mNameJpn, heroSt.GetWeaponLevel() );
		SetEquip(EquipPartId.ID.ARMOR,     eng ? heroSt.GetArmorParam().mNameEng : heroSt.GetArmorParam().mNameJpn, heroSt.GetArmorLevel()      );
		SetEquip(EquipPartId.ID.SHIELD,    eng ? heroSt.GetShieldParam().mNameEng : heroSt.GetShieldParam().mNameJpn, heroSt.GetShieldLevel()    );
		// Accessory and pet levels are forced to 0 when the slot holds the ZERO id. SetEquip
		// treats 0 as an empty slot: the name is blanked and the level label is hidden.
		SetEquip(EquipPartId.ID.ACCESSORY, eng ? heroSt.GetAccessoryParam().mNameEng : heroSt.GetAccessoryParam().mNameJpn, heroSt.GetAccessoryParam().mAccessoryId == AccessoryId.ID.ZERO ? 0 : heroSt.GetAccessoryLevel() );
		SetEquip(EquipPartId.ID.PET,       eng ? heroSt.GetPetParam().mNameEng : heroSt.GetPetParam().mNameJpn, heroSt.GetPetParam().mMonsterId == MonsterId.ID.ZERO ? 0 : heroSt.GetPetLevel());
	}

	public void UpdateSkillBoard(HeroStatusData heroSt) {
		bool eng = Global.Instance.IsEnglish();

		// There are exactly three skill slots, matching the three cases in SetSkill.
		for( int i=0; i<3; i++ ){
			SetSkill(i,  heroSt.GetSkillParam(i).CreateNameStr( eng, heroSt.GetSkillLevel(i) ) );
		}
	}


	public void UpdatePlayerName( string name ) {
		SetPlayerName( name );
	}

	public void UpdatePlayTime( int playTime ){
		SetPlayTime( playTime );
	}
	public void UpdateTotalKillNum( int num ){
		SetKillNum(num);
	}
	public void UpdateRecordDistance( int distance ) {
		SetRecordDistance(distance);
	}
	public void UpdateTotalDistance( int distance ) {
		SetSumDistance(distance);
	}

	public void UpdateLibrary( float ratio ){
		SetLibrary( ratio );
	}

	public void UpdateNextExp( int value ) {
		SetNextLevel( value );
	}




	// ------------------------------------------------------
	// Level...


	private void SetLevel(int level) {
		// The background's X scale is 2 plus the value from MyCalcUtil.CalcDigit, so the plate
		// grows along with the "Lv"+level text. For example, the scale is 3 when CalcDigit returns
		// 1.
		MyGameobjectUtil.SetLocalScaleX( IMG_LEEL_BACK.gameObject, 2 + MyCalcUtil.CalcDigit( level ) );

		BSF_LEVEL.UpdateString("Lv" + level);
	}

	private void SetStPoint(StPointId.ID id, int value) {
		string valueStr = "" + value;


		switch( id ) {
		case StPointId.ID.POW : BSF_POW.UpdateString( valueStr );    break;
		case StPointId.ID.VIT : BSF_VIT.UpdateString( valueStr );    break;
		case StPointId.ID.INT : BSF_INT.UpdateString( valueStr );    break;
		case StPointId.ID.SPD : BSF_SPD.UpdateString( valueStr );    break;
		case StPointId.ID.LUK : BSF_LUK.UpdateString( valueStr );    break;
		}
	}


	// ------------------------------------------------------
	// Status, Elemental...

	private void SetStatus(StatusId.ID id, long value) {
		// Status values are long, so they are formatted by MyLongUtil.Long2Str rather than by
		// string concatenation like the int fields.
		string valueStr = MyLongUtil.Long2Str( value );

		switch( id ) {
		case StatusId.ID.ATK : BSF_ATK_VALUE.UpdateString( valueStr );    break;
		case StatusId.ID.DEF : BSF_DEF_VALUE.UpdateString( valueStr );    break;
		case StatusId.ID.INT : BSF_INT_VALUE.UpdateString( valueStr );    break;
		case StatusId.ID.MEN : BSF_MEN_VALUE.UpdateString( valueStr );    break;
		case StatusId.ID.SPD : BSF_SPD_VALUE.UpdateString( valueStr );    break;
		case StatusId.ID.LUK : BSF_LUK_VALUE.UpdateString( valueStr );    break;
		}
	}

	private void SetElemental(ElementalId.ID id, int value) {
		string valueStr = "" + value;

		switch( id ) {
		case ElementalId.ID.FIRE  : BSF_FIRE_VALUE .UpdateString( valueStr );    break;
		case ElementalId.ID.WATER : BSF_WATER_VALUE.UpdateString( valueStr );    break;
		case ElementalId.ID.LEAF  : BSF_LEAF_VALUE .UpdateString( valueStr );    break;
		case ElementalId.ID.LIGHT : BSF_LIGHT_VALUE.UpdateString( valueStr );    break;
		case ElementalId.ID.DARK  : BSF_DARK_VALUE .UpdateString( valueStr );    break;
		}
	}

	// ------------------------------------------------------
	// Equips...

	private void SetEquip(EquipPartId.ID id, string name, int level) {
		// The language is read again on each call, not passed in from the caller.
		bool eng = Global.Instance.IsEnglish();

		switch( id ) {
		case EquipPartId.ID.WEAPON :
			if( eng ){
				BSF_WEAPON   .UpdateString( name );
			}else{
				TXT_WEAPON.text = name;
			}
			BSF_LV_WEAPON.UpdateString("Lv" + level);
			break;


		case EquipPartId.ID.SHIELD :
			if( eng ){
				BSF_SHIELD   .UpdateString( name );
			}else{
				TXT_SHIELD.text = name;
			}
			BSF_LV_SHIELD.UpdateString("Lv" + level);
			break;

		case EquipPartId.ID.ARMOR :
			if( eng ){
				BSF_ARMOR   .UpdateString( name );
			}else{
				TXT_ARMOR.text = name;
			}
			BSF_LV_ARMOR.UpdateString("Lv" + level);
			break;

		case EquipPartId.ID.ACCESSORY :
			// A level of 0 or less marks an empty slot. If the row already has glyphs, the empty
			// name makes UpdateString rebuild with length 0, which clears the row.
			if( level <= 0 ) {
				name = string.Empty;
			}
			if( eng ){
				BSF_ACCESSORY   .UpdateString( name );
			}else{
				TXT_ACCESSORY.text = name;
			}
			// The level label is hidden for an empty slot but still receives "Lv0".
			BSF_LV_ACCESSORY.gameObject.SetActive( level > 0 );
			BSF_LV_ACCESSORY.UpdateString("Lv" + level);
			break;

		case EquipPartId.ID.PET :
			if( level <= 0 ) {
				name = string.Empty;
			}
			if( eng ){
				BSF_PET   .UpdateString( name );
			}else{
				TXT_PET.text = name;
			}
			BSF_LV_PET.gameObject.SetActive( level > 0 );
			BSF_LV_PET.UpdateString("Lv" + level);
			break;
		}
	}

	private void SetSkill(int index, string name) {
		bool eng = Global.Instance.IsEnglish();

		// Indices outside 0 to 2 match no case and are ignored.
		switch( index ) {
		case 0:
			if( eng ){
				BSF_SKILL1.UpdateString( name );
			}else{
				TXT_SKILL1.text = name;
			}
			break;
		case 1:
			if( eng ){
				BSF_SKILL2.UpdateString( name );
			}else{
				TXT_SKILL2.text = name;
			}
			break;
		case 2:
			if( eng ){
				BSF_SKILL3.UpdateString( name );
			}else{
				TXT_SKILL3.text = name;
			}
			break;
		}
	}


	// ------------------------------------------------------
	// Result Board ...

	private void SetPlayerName( string name ) {
		TXT_PLAYER_NAME.text = name;
	}

	private void SetPlayTime( int sec ) {
		// Under one day the time is shown as HH:MM:SS, e.g. 3725 s gives 01:02:05. From 86400 s
		// on, an unpadded day count is added in front, e.g. 90061 s gives "1 01:01:01". In both
		// branches hours stay between 0 and 23.
		if( sec < 3600*24 ) {
			BSF_PLAY_TIME.UpdateString(string.Format( "{0,0:D2}:{1,0:D2}:{2,0:D2}", sec/3600, (sec/60)%60, sec%60 ));
		}
		else {
			BSF_PLAY_TIME.UpdateString(string.Format( "{0} {1,0:D2}:{2,0:D2}:{3,0:D2}", sec/(3600*24), (sec/3600)%24, (sec/60)%60, sec%60 ));
		}
	}


	private void SetKillNum(int value) {
		BSF_KILL_NUM.UpdateString( "" + value );
	}

	private void SetRecordDistance(int value) {
		BSF_RECORD_DISTANCE.UpdateString( "" + value + "KM" );
	}

	private void SetSumDistance(int value) {
		BSF_SUM_DISTANCE.UpdateString( "" + value + "KM" );
	}

	private void SetLibrary( float ratio ) {
		// A ratio from 0 to 1 becomes a percentage with one decimal place, truncated rather than
		// rounded. For example, 0.1234 gives v = 123 and "12.3%", and 1.0 gives "100.0%".
		int v = (int)(ratio*1000);
		BSF_LIBRARY.UpdateString( (v/10) + "." + (v%10) + "%"  );
	}

	private void SetNextLevel( int value ) {
		BSF_NEXT_LEVEL.UpdateString( "" + value + "EXP" );
	}

}
