/*
 * Fills one equipment detail panel from a hero's status data for a single equipment slot,
 * switching the widgets between bitmap-font English text and Unity Japanese text. InitEquipInfo is
 * the only public entry point. It first toggles which label widgets are visible for the current
 * language. It then picks the slot's master data and level, works out up to three stat lines with
 * GameCalcUtil, and passes each line to the private setters. Those setters ask Global for the
 * language again on every call, so the visibility chosen at the start and the text written later
 * stay in step only while the language setting does not change.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipInfoBoard : MonoBehaviour
{
	/// <summary>
	/// Never toggled: in English it holds level and name together, and in Japanese it holds only
	/// the level, with TXT_NAME placed just after it.
	/// </summary>
	public BitmapFont	BF_NAME_AND_LEVEL;			// 名前＆レベル(英語版)
	public Text			TXT_NAME;					// 名前(日本語版)

	/// <summary>
	/// For each of the three info lines, InitEquipInfo activates exactly one of the bitmap label
	/// and the Text label, depending on the language.
	/// </summary>
	public BitmapFont	BF_INFO_1_LABEL;			// 情報１ラベル(英語版)
	public BitmapFont	BF_INFO_2_LABEL;			// 情報２ラベル(英語版)
	public BitmapFont	BF_INFO_3_LABEL;			// 情報３ラベル(英語版)
	public Text			TXT_INFO_1_LABEL;			// 情報１ラベル(日本語版)
	public Text			TXT_INFO_2_LABEL;			// 情報２ラベル(日本語版)
	public Text			TXT_INFO_3_LABEL;			// 情報３ラベル(日本語版)

	/// <summary>
	/// The value fonts are shared by both languages; each shows "+value", or nothing when the value
	/// is not positive.
	/// </summary>
	public BitmapFont	BF_INFO_1_VALUE;			// 情報１値
	public BitmapFont	BF_INFO_2_VALUE;			// 情報２値
	public BitmapFont	BF_INFO_3_VALUE;			// 情報３値

	/// <summary>
	/// Icon and value pairs for up to three elemental ranks; SetElemental hides a pair when its id
	/// is NONE.
	/// </summary>
	public Image 		IMG_ELM_1_ICON;				// 属性アイコン１
	public Image 		IMG_ELM_2_ICON;				// 属性アイコン２
	public Image 		IMG_ELM_3_ICON;				// 属性アイコン３
	public BitmapFont	BF_ELM_1_VALUE;				// 属性値１
	public BitmapFont	BF_ELM_2_VALUE;				// 属性値２
	public BitmapFont	BF_ELM_3_VALUE;				// 属性値３

	/// <summary>
	/// Loaded lazily by the first SetElemental call and then kept for this board's lifetime.
	/// </summary>
	private Sprite[]	mElementalIconArray = null;	// 属性アイコン配列


	//=========================================================================
	//
	//=========================================================================
	//==============================================================
	// 装備品情報を初期化
	//==============================================================
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	public void InitEquipInfo( EquipPartId.ID partId, HeroStatusData heroSt )
	{
		// Read once here to set widget visibility; the helpers below query the language again on
		// their own.
		bool	isEng = (Global.Instance.IsEnglish() == true);

		// 名前
		TXT_NAME.gameObject.SetActive( isEng == false );

		// 情報項目名
		BF_INFO_1_LABEL.gameObject.SetActive( isEng == true );
		BF_INFO_2_LABEL.gameObject.SetActive( isEng == true );
		BF_INFO_3_LABEL.gameObject.SetActive( isEng == true );
		TXT_INFO_1_LABEL.gameObject.SetActive( isEng == false );
		TXT_INFO_2_LABEL.gameObject.SetActive( isEng == false );
		TXT_INFO_3_LABEL.gameObject.SetActive( isEng == false );

		// A part id with no matching case changes only the label visibility, so text from an
		// earlier call stays on screen.
		switch( partId ){
		//---------------------------------------
		// 武器
		//---------------------------------------
		case EquipPartId.ID.WEAPON:
			// Level and parameters come from the hero's currently equipped weapon.
			WeaponParamData	weaponParam = heroSt.GetWeaponParam();
			int				weaponLv = heroSt.GetWeaponLevel();

			// SetName drops the "Lv" prefix when the level is 0 or less.
			SetName  ( isEng==true ? weaponParam.mNameEng : weaponParam.mNameJpn, weaponLv );

			// Both attack lines use the same level-scaled formula, fed with the physical ratio for
			// ATK and the elemental ratio for INT.
			SetInfo1( StatusId.GetName( StatusId.ID.ATK, isEng ),
						GameCalcUtil.CalcWeaponAttackValue( weaponLv, weaponParam.GetPhysicalAttackRatio() ) );
			SetInfo2( StatusId.GetName( StatusId.ID.INT, isEng ),
						GameCalcUtil.CalcWeaponAttackValue( weaponLv, weaponParam.GetElementalAttackRatio() ) );
			// Weight is not level-scaled; a weight of 0 or less blanks both label and value in
			// SetInfo3.
			SetInfo3( (isEng==true) ? "WEIGHT" : "重さ",
						weaponParam.GetWeight() );

			// Ranks 0 to 2 map onto the three elemental icon slots in order.
			for( int elmIdx=0; elmIdx<3; elmIdx++ ){
				SetElemental( elmIdx,
							  weaponParam.GetElementalIdByRank(elmIdx),
							  weaponParam.GetElementalValueByRank(elmIdx) );
			}
			break;

		//---------------------------------------
		// 鎧
		//---------------------------------------
		case EquipPartId.ID.ARMOR:
			// Armor keeps the weapon layout, with DEF and MEN lines computed from the physical and
			// elemental defense ratios.
			ArmorParamData	armorParam = heroSt.GetArmorParam();
			int				armorLv = heroSt.GetArmorLevel();

			SetName  ( isEng==true ? armorParam.mNameEng : armorParam.mNameJpn, armorLv );

			SetInfo1( StatusId.GetName( StatusId.ID.DEF, isEng ),
						GameCalcUtil.CalcArmorDefenseValue( armorLv, armorParam.GetPhysicalDefenseRatio() ) );
			SetInfo2( StatusId.GetName( StatusId.ID.MEN, isEng ),
						GameCalcUtil.CalcArmorDefenseValue( armorLv, armorParam.GetElementalDefenseRatio() ) );
			SetInfo3( (isEng==true) ? "WEIGHT" : "重さ",
						armorParam.GetWeight() );

			for( int elmIdx=0; elmIdx<3; elmIdx++ ){
				SetElemental( elmIdx,
							  armorParam.GetElementalIdByRank(elmIdx),
							  armorParam.GetElementalValueByRank(elmIdx) );
			}
			break;

		//---------------------------------------
		// 盾
		//---------------------------------------
		case EquipPartId.ID.SHIELD:
			// Shield uses its own defense formula but follows the same layout as armor.
			ShieldParamData	shieldParam = heroSt.GetShieldParam();
			int				shieldLv = heroSt.GetShieldLevel();

			SetName  ( isEng==true ? shieldParam.mNameEng : shieldParam.mNameJpn, shieldLv );

			SetInfo1( StatusId.GetName( StatusId.ID.DEF, isEng ),
						GameCalcUtil.CalcShieldDefenseValue( shieldLv, shieldParam.GetPhysicalDefenseRatio() ) );
			SetInfo2( StatusId.GetName( StatusId.ID.MEN, isEng ),
						GameCalcUtil.CalcShieldDefenseValue( shieldLv, shieldParam.GetElementalDefenseRatio() ) );
			SetInfo3( (isEng==true) ? "WEIGHT" : "重さ",
						shieldParam.GetWeight() );

			for( int elmIdx=0; elmIdx<3; elmIdx++ ){
				SetElemental( elmIdx,
							  shieldParam.GetElementalIdByRank(elmIdx),
							  shieldParam.GetElementalValueByRank(elmIdx) );
			}
			break;

		//---------------------------------------
		// 装飾品
		//---------------------------------------
		case EquipPartId.ID.ACCESSORY:
			// Accessories show two ranked status bonuses, a description and a weight.
			AccessoryParamData	accParam = heroSt.GetAccessoryParam();
			int					accLv = heroSt.GetAccessoryLevel();

			// The ZERO id stands for an empty slot: the name is cleared and level 0 is passed, so
			// no "Lv" text appears.
			if( accParam.mAccessoryId == AccessoryId.ID.ZERO ){
				SetName  ( string.Empty, 0 );
			}else{
				SetName  ( isEng==true ? accParam.mNameEng : accParam.mNameJpn, accLv );
			}
			// The stat shown in each line comes from the accessory's rank order; the HP flag lets
			// the calculation treat HP differently from the other stats.
			StatusId.ID	acc_stid = accParam.GetAddStatusIdByRank(0);
			SetInfo1( StatusId.GetName( acc_stid, isEng ),
						GameCalcUtil.CalcAccessoryAddStatusValue( accLv,accParam.GetAddStatusRatio(acc_stid),acc_stid==StatusId.ID.HP ) );

			acc_stid = accParam.GetAddStatusIdByRank(1);
			SetInfo2( StatusId.GetName( acc_stid, isEng ),
						GameCalcUtil.CalcAccessoryAddStatusValue( accLv,accParam.GetAddStatusRatio(acc_stid),acc_stid==StatusId.ID.HP ) );

			// This must run after SetInfo2, because a non-empty description replaces the second
			// line's label while the second value stays; an empty description leaves that label
			// alone.
			SetAccessoryInfo( isEng==true ? accParam.mInfoEng : accParam.mInfoJpn );

			// Unlike the stat lines, the weight label here is a fixed literal per language.
			SetInfo3( (isEng==true) ? "WEIGHT" : "重さ",
						accParam.GetWeight() );

			for( int elmIdx=0; elmIdx<3; elmIdx++ ){
				SetElemental( elmIdx,
							  accParam.GetElementalIdByRank(elmIdx),
							  accParam.GetElementalValueByRank(elmIdx) );
			}
			break;

		//---------------------------------------
		// スーパーペット
		//---------------------------------------
		case EquipPartId.ID.PET:
			// Pets fill all three info lines with ranked stat bonuses and show no weight.
			MonsterParamData	petParam = heroSt.GetPetParam();
			int					petLv = heroSt.GetPetLevel();

			// An empty pet slot, ZERO, clears the name and level in the same way as an empty
			// accessory slot.
			if( petParam.mMonsterId == MonsterId.ID.ZERO ){
				SetName  ( string.Empty, 0 );
			}else{
				SetName  ( isEng==true ? petParam.mNameEng : petParam.mNameJpn, petLv );
			}

			// Each rank picks a status id, and that id selects both the ratio and the label.
			StatusId.ID	stid = petParam.GetPetStatusIdByRank(0);
			SetInfo1( StatusId.GetName( stid, isEng ), 
						GameCalcUtil.CalcPetAddStatusValue( petLv, petParam.GetPetStatusRatio(stid), stid==StatusId.ID.HP ) );

			stid = petParam.GetPetStatusIdByRank(1);
			SetInfo2( StatusId.GetName( stid, isEng ),
						GameCalcUtil.CalcPetAddStatusValue( petLv, petParam.GetPetStatusRatio(stid),stid==StatusId.ID.HP ) );

			stid = petParam.GetPetStatusIdByRank(2);
			SetInfo3( StatusId.GetName( stid, isEng ),
						GameCalcUtil.CalcPetAddStatusValue( petLv, petParam.GetPetStatusRatio(stid),stid==StatusId.ID.HP ) );

			// Pet elementals come from their own pet-specific rank getters.
			for( int elmIdx=0; elmIdx<3; elmIdx++ ){
				SetElemental( elmIdx,
							  petParam.GetPetElementalIdByRank(elmIdx),
							  petParam.GetPetElementalValueByRank(elmIdx) );
			}
			break;
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void	SetName( string name, int level )
	{
		// Level 12 gives "Lv12"; a level of 0 or less gives an empty string.
		string	lvStr  = (level > 0) ? ("Lv"+level) : string.Empty;

		if( Global.Instance.IsEnglish() == true ){
			// English combines level and name in one bitmap string, for example "Lv12 " followed
			// by the name.
			BF_NAME_AND_LEVEL.UpdateString( lvStr + " " + name );
		}else{
			BF_NAME_AND_LEVEL.UpdateString( lvStr );
			TXT_NAME.text = name;
			// Moves the Japanese name 4 units right per level character: "Lv12" has 4 characters,
			// giving x = 16, while level 0 gives x = 0.
			MyGameobjectUtil.SetLocalPositionX( TXT_NAME.gameObject, (4f * lvStr.Length) );
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void	SetInfo1( string label, long value )
	{
		// When the value is 0 or less, the label is blanked as well, so the whole line looks
		// empty.
		if( value <= 0L ){
			label = string.Empty;
			BF_INFO_1_VALUE.UpdateString( string.Empty );
		}else{
			BF_INFO_1_VALUE.UpdateString( "+" + MyLongUtil.Long2Str(value) );
		}
		// The label goes to whichever widget InitEquipInfo made visible for the current language.
		if( Global.Instance.IsEnglish() == true ){
			BF_INFO_1_LABEL.UpdateString( label );
		}else{
			TXT_INFO_1_LABEL.text = label;
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void	SetInfo2( string label, long value )
	{
		// Same rule as SetInfo1, applied to the second line.
		if( value <= 0L ){
			label = string.Empty;
			BF_INFO_2_VALUE.UpdateString( string.Empty );
		}else{
			BF_INFO_2_VALUE.UpdateString( "+" + MyLongUtil.Long2Str(value) );
		}
		if( Global.Instance.IsEnglish() == true ){
			BF_INFO_2_LABEL.UpdateString( label );
		}else{
			TXT_INFO_2_LABEL.text = label;
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void	SetInfo3( string label, long value )
	{
		// Same rule as SetInfo1, applied to the third line, which shows weight for most parts and
		// a third stat for pets.
		if( value <= 0L ){
			label = string.Empty;
			BF_INFO_3_VALUE.UpdateString( string.Empty );
		}else{
			BF_INFO_3_VALUE.UpdateString( "+" + MyLongUtil.Long2Str(value) );
		}
		if( Global.Instance.IsEnglish() == true ){
			BF_INFO_3_LABEL.UpdateString( label );
		}else{
			TXT_INFO_3_LABEL.text = label;
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void	SetAccessoryInfo( string text )
	{
		// Only a non-empty description is written, so an empty one keeps the label SetInfo2
		// already set.
		if( text.Length > 0 ){
			if( Global.Instance.IsEnglish() == true ){
				BF_INFO_2_LABEL.UpdateString( text );
			}else{
				TXT_INFO_2_LABEL.text = text;
			}
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void	SetElemental( int rank, ElementalId.ID id, int value )
	{
		// まだ未初期化ならここでする
		if( mElementalIconArray == null ){
			// The sprite set is loaded once per board instance and reused for later refreshes.
			mElementalIconArray = Resources.LoadAll<Sprite>( ElementalId.GetIconFilePath() );
		}

		// Ranks outside 0 to 2 are ignored.
		switch( rank ){
		//----------------------------------
		// 属性０
		//----------------------------------
		case 0:
			if( id == ElementalId.ID.NONE ){
				IMG_ELM_1_ICON.gameObject.SetActive( false );
				BF_ELM_1_VALUE.gameObject.SetActive( false );
			}else{
				IMG_ELM_1_ICON.gameObject.SetActive( true );
				BF_ELM_1_VALUE.gameObject.SetActive( true );
				// The sprite is indexed by the enum's integer value, so the loaded sprites must be
				// ordered to match ElementalId.ID.
				IMG_ELM_1_ICON.sprite = mElementalIconArray[(int)id];
				// Concatenating with string.Empty turns the int into text.
				BF_ELM_1_VALUE.UpdateString( string.Empty+value );
			}
			break;
		//----------------------------------
		// 属性１
		//----------------------------------
		case 1:
			if( id == ElementalId.ID.NONE ){
				IMG_ELM_2_ICON.gameObject.SetActive( false );
				BF_ELM_2_VALUE.gameObject.SetActive( false );
			}else{
				IMG_ELM_2_ICON.gameObject.SetActive( true );
				BF_ELM_2_VALUE.gameObject.SetActive( true );
				IMG_ELM_2_ICON.sprite = mElementalIconArray[(int)id];
				BF_ELM_2_VALUE.UpdateString( string.Empty+value );
			}
			break;
		//----------------------------------
		// 属性２
		//----------------------------------
		case 2:
			if( id == ElementalId.ID.NONE ){
				IMG_ELM_3_ICON.gameObject.SetActive( false );
				BF_ELM_3_VALUE.gameObject.SetActive( false );
			}else{
				IMG_ELM_3_ICON.gameObject.SetActive( true );
				BF_ELM_3_VALUE.gameObject.SetActive( true );
				IMG_ELM_3_ICON.sprite = mElementalIconArray[(int)id];
				BF_ELM_3_VALUE.UpdateString( string.Empty+value );
			}
			break;
		}
	}
}
