/*
 * Drives one selectable entry in an equipment list, storing what the entry stands for and passing
 * the choice to an EquipChangeBoard when it is pressed. Each part-specific Init method calls
 * InitCommon first to set language visibility, records the part id and level plus the matching
 * item id, reads master data and fills the picture, level, name, stat rows, description, weight
 * and elemental icons through private setters. Empty accessory and pet slots, ZERO, skip the
 * master lookup and blank the entry through InitNone. BtnAction plays a sound and forwards the
 * stored id and level to the board method matching the stored part. The elemental icon sprites
 * live in a static array shared by every button.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipSelectButton : MonoBehaviour
{
	/// <summary>
	/// Receives the stored id and level when this button is pressed.
	/// </summary>
	public EquipChangeBoard	EQUIP_CHANGE_BOARD;

	public Image IMG_FRAME;			// 背景枠牌
	public Image IMG_PIC;			// イメージ画像

	public BitmapFont	BSF_LEVEL;	// レベル(BitmapFont)
	public BitmapFont	BSF_NAME;	// 名前(BitmapFont)
	public Text			TXT_NAME;	// 名前(Unity)

	/// <summary>
	/// Rows 1 and 2 hold stat lines. The weight row holds weight for most parts and a third stat
	/// for pets, written through SetItem3.
	/// </summary>
	public BitmapFont	BSF_ITEM1_LAVEL;	// 項目名１(BitmapFont)
	public Text			TXT_ITEM1_LABEL;	// 項目名１(Unity)
	public BitmapFont	BSF_ITEM1_VALUE;	// 項目値１(BitmapFont)
	public BitmapFont	BSF_ITEM2_LAVEL;	// 項目名２(BitmapFont)
	public Text			TXT_ITEM2_LABEL;	// 項目名２(Unity)
	public BitmapFont	BSF_ITEM2_VALUE;	// 項目値２(BitmapFont)
	public BitmapFont	BSF_WEIGHT_LABEL;	// 重さ名(BitmapFont)
	public Text			TXT_WEIGHT_LABEL;	// 重さ名(Unity)
	public BitmapFont	BSF_WEIGHT_VALUE;	// 重さ値(BitmapFont)

	public Image 		IMG_ELM1_ICON;		// 属性１アイコン
	public BitmapFont	BSF_ELM1_VALUE;		// 属性１値
	public Image 		IMG_ELM2_ICON;		// 属性２アイコン
	public BitmapFont	BSF_ELM2_VALUE;		// 属性２値
	public Image 		IMG_ELM3_ICON;		// 属性３アイコン
	public BitmapFont	BSF_ELM3_VALUE;		// 属性３値

	/// <summary>
	/// Description line; it is left empty for every part except accessories.
	/// </summary>
	public BitmapFont	BSF_INFO;			// 説明(BitmapFont)
	public Text			TXT_INFO;			// 説明(Unity)

	/// <summary>
	/// Static, so it is loaded once by whichever button first shows an elemental, then shared by
	/// all instances.
	/// </summary>
	private static Sprite[]		mElementalIconArray = null;		// 属性アイコン配列

	/// <summary>
	/// Stays NUM until an Init method runs, and BtnAction does nothing for NUM apart from playing
	/// its sound.
	/// </summary>
	private EquipPartId.ID	mEquipPartId = EquipPartId.ID.NUM;	// 装備部位ID
	/// <summary>
	/// Set to 0 for empty ZERO slots, and that 0 is what BtnAction passes on.
	/// </summary>
	private int				mLevel = 1;							// レベル
	private string			mName = string.Empty;				// 名前
	/// <summary>
	/// Only the id matching mEquipPartId is meaningful; the other ids keep whatever they held
	/// before.
	/// </summary>
	private WeaponId.ID		mWeaponId;							// 武器ID
	private ArmorId.ID		mArmorId;							// 鎧ID
	private ShieldId.ID		mShieldId;							// 盾ID
	private AccessoryId.ID	mAccessoryId;						// 装飾品ID
	private MonsterId.ID	mPetId;								// スーパーペットID


	//=========================================================================
	//
	//=========================================================================
	//==============================================================
	// 取得
	//==============================================================
	public int GetLevel()
	{
		return( mLevel );
	}
	public string GetName()
	{
		return( mName );
	}
	public WeaponId.ID GetWeaponId()
	{
		return( mWeaponId );
	}
	public ArmorId.ID GetArmorId()
	{
		return( mArmorId );
	}
	public ShieldId.ID GetShieldId()
	{
		return( mShieldId );
	}
	public AccessoryId.ID GetAccessoryId()
	{
		return( mAccessoryId );
	}
	public MonsterId.ID GetPetId()
	{
		return( mPetId );
	}


	//==============================================================
	// 初期化
	//==============================================================
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	public void InitWeaponSelectButton( int level, WeaponId.ID id )
	{
		// Each Init method runs InitCommon, stores the state, reads master data, and then fills
		// every widget.
		bool	isEng;

		// 初期化
		InitCommon();

		// データ保存
		mEquipPartId = EquipPartId.ID.WEAPON;
		mLevel		 = level;
		mWeaponId	 = id;

		// マスターデータ取得
		isEng = Global.Instance.IsEnglish();
		// The master record supplies the names, picture number, ratios, weight and elementals.
		WeaponParamData	param = WeaponParamMaster.GetParam( id );

		// 名前
		mName = ( isEng == true ) ? param.mNameEng : param.mNameJpn;

		// 画像
		ChangePic( WeaponId.GetFilePath(), 20f, param.mPicNo );

		// レベルと名前
		SetLevel( level );
		// The displayed name is the same string just stored in mName.
		SetName( ( isEng == true ) ? param.mNameEng : param.mNameJpn );

		// 固有パラメータ
		SetItem1( StatusId.GetName(StatusId.ID.ATK, isEng),
				  GameCalcUtil.CalcWeaponAttackValue(level,param.GetPhysicalAttackRatio()));
		// The INT row uses the same level-scaled attack formula, fed with the elemental attack
		// ratio.
		SetItem2( StatusId.GetName(StatusId.ID.INT, isEng),
				  GameCalcUtil.CalcWeaponAttackValue(level,param.GetElementalAttackRatio()) );

		// 説明は無し
		SetInfo( string.Empty );

		// 重さ
		SetWeight( param.GetWeight() );

		// 属性
		for( int i=0; i<3; i++ ){
			// Ranks 0 to 2 fill the three elemental slots in order; a NONE id hides its slot.
			SetElemental( i, param.GetElementalIdByRank(i), param.GetElementalValueByRank(i) );
		}
	}
	//--------------------------------------------------------------
	// 鎧
	//--------------------------------------------------------------
	public void InitArmorSelectButton( int level, ArmorId.ID id )
	{
		bool	isEng;

		// 初期化
		InitCommon();

		// データ保存
		mEquipPartId = EquipPartId.ID.ARMOR;
		mLevel		 = level;
		mArmorId	 = id;

		// マスターデータ取得
		isEng = Global.Instance.IsEnglish();
		// Armor follows the weapon layout, with defense rows in place of attack rows.
		ArmorParamData	param = ArmorParamMaster.GetParam( id );

		// 名前
		mName = ( isEng == true ) ? param.mNameEng : param.mNameJpn;

		// 画像
		ChangePic( ArmorId.GetFilePath(), 20f, param.mPicNo );

		// レベルと名前
		SetLevel( level );
		SetName( ( isEng == true ) ? param.mNameEng : param.mNameJpn );

		// 固有パラメータ
		SetItem1( StatusId.GetName(StatusId.ID.DEF, isEng),
				  GameCalcUtil.CalcArmorDefenseValue( level,param.GetPhysicalDefenseRatio()) );
		// MEN comes from the elemental defense ratio, using the same armor formula as DEF.
		SetItem2( StatusId.GetName(StatusId.ID.MEN, isEng),
				  GameCalcUtil.CalcArmorDefenseValue( level,param.GetElementalDefenseRatio()) );

		// 説明は無し
		SetInfo( string.Empty );

		// 重さ
		SetWeight( param.GetWeight() );

		// 属性
		for( int i=0; i<3; i++ ){
			// Armor elementals, rank by rank.
			SetElemental( i, param.GetElementalIdByRank(i), param.GetElementalValueByRank(i) );
		}
	}
	//--------------------------------------------------------------
	// 盾
	//--------------------------------------------------------------
	public void InitShieldSelectButton( int level, ShieldId.ID id )
	{
		bool	isEng;

		// 初期化
		InitCommon();

		// データ保存
		mEquipPartId = EquipPartId.ID.SHIELD;
		mLevel		 = level;
		mShieldId	 = id;

		// マスターデータ取得
		isEng = Global.Instance.IsEnglish();
		// Shield master data; its defense rows use the shield-specific formula.
		ShieldParamData	param = ShieldParamMaster.GetParam( id );

		// 名前
		mName = ( isEng == true ) ? param.mNameEng : param.mNameJpn;

		// 画像
		ChangePic( ShieldId.GetFilePath(), 20f, param.mPicNo );

		// レベルと名前
		SetLevel( level );
		SetName( ( isEng == true ) ? param.mNameEng : param.mNameJpn );

		// 固有パラメータ
		SetItem1( StatusId.GetName(StatusId.ID.DEF, isEng),
				  GameCalcUtil.CalcShieldDefenseValue(level,param.GetPhysicalDefenseRatio()));
		// MEN for a shield is derived from the elemental defense ratio.
		SetItem2( StatusId.GetName(StatusId.ID.MEN, isEng),
				  GameCalcUtil.CalcShieldDefenseValue(level,param.GetElementalDefenseRatio()));

		// 説明は無し
		SetInfo( string.Empty );

		// 重さ
		SetWeight( param.GetWeight() );

		// 属性
		for( int i=0; i<3; i++ ){
			SetElemental( i, param.GetElementalIdByRank(i), param.GetElementalValueByRank(i) );
		}
	}
	//--------------------------------------------------------------
	// 装飾品
	//--------------------------------------------------------------
	public void InitAccessorySelectButton( int level, AccessoryId.ID id )
	{
		bool	isEng;

		// 初期化
		InitCommon();

		// データ保存
		mEquipPartId = EquipPartId.ID.ACCESSORY;
		mLevel		 = level;
		mAccessoryId = id;

		// なしの場合は
		if( id == AccessoryId.ID.ZERO ){
			// An empty accessory slot is stored with level 0 so that choosing it passes level 0 to
			// the change board, and no master data is read for ZERO.
			mLevel = 0;
			mName  = string.Empty;
			InitNone();
			return;
		}

		// マスターデータ取得
		isEng = Global.Instance.IsEnglish();
		// Looked up only for a non-ZERO id, since the ZERO path returned earlier.
		AccessoryParamData	param = AccessoryParamMaster.GetParam( id );

		// 名前
		mName = ( isEng == true ) ? param.mNameEng : param.mNameJpn;

		// 画像
		ChangePic( AccessoryId.GetFilePath(), 20f, param.mPicNo );

		// レベルと名前
		SetLevel( level );
		SetName( ( isEng == true ) ? param.mNameEng : param.mNameJpn );

		// 固有パラメータ
		StatusId.ID	stid = param.GetAddStatusIdByRank(0);
		// Accessory stats are chosen by rank; the HP flag lets the bonus calculation treat HP
		// differently.
		SetItem1( StatusId.GetName(stid, isEng),
				  GameCalcUtil.CalcAccessoryAddStatusValue(level,param.GetAddStatusRatio(stid),stid==StatusId.ID.HP));
		stid = param.GetAddStatusIdByRank(1);
		// The second-ranked stat fills row 2.
		SetItem2( StatusId.GetName(stid, isEng),
				  GameCalcUtil.CalcAccessoryAddStatusValue(level,param.GetAddStatusRatio(stid),stid==StatusId.ID.HP));

		// 説明
		SetInfo( ( isEng == true ) ? param.mInfoEng : param.mInfoJpn );

		// 重さ
		SetWeight( param.GetWeight() );

		// 属性
		for( int i=0; i<3; i++ ){
			// Accessory elementals, rank by rank.
			SetElemental( i, param.GetElementalIdByRank(i), param.GetElementalValueByRank(i) );
		}
	}
	//--------------------------------------------------------------
	// スーパーペット
	//--------------------------------------------------------------
	public void InitPetSelectButton( int level, MonsterId.ID id )
	{
		bool	isEng;

		// 初期化
		InitCommon();

		// データ保存
		mEquipPartId = EquipPartId.ID.PET;
		mLevel		 = level;
		mPetId		 = id;

		// なしの場合は
		if( id == MonsterId.ID.ZERO ){
			// Same as the accessory case: level 0, empty name, and no master data lookup for ZERO.
			mLevel = 0;
			mName  = string.Empty;
			InitNone();
			return;
		}

		// マスターデータ取得
		isEng = Global.Instance.IsEnglish();
		// Pets read from the monster master table, not an equipment table.
		MonsterParamData	param = MonsterParamMaster.GetParam( id );

		// 名前
		mName = ( isEng == true ) ? param.mNameEng : param.mNameJpn;

		// 画像
		ChangePic( MonsterSizeId.GetFilePath(param.mSizeId), MonsterSizeId.GetImageSize(param.mSizeId), param.mPicNo );

		// レベルと名前
		SetLevel( level );
		// As with the other parts, the displayed name matches mName.
		SetName( ( isEng == true ) ? param.mNameEng : param.mNameJpn );

		// 固有パラメータ
		StatusId.ID		stid = param.GetPetStatusIdByRank(0);
		// The first-ranked pet stat fills row 1.
		SetItem1( StatusId.GetName(stid, isEng),
				  GameCalcUtil.CalcPetAddStatusValue(level,param.GetPetStatusRatio(stid),stid==StatusId.ID.HP) );

			  // The second-ranked pet stat fills row 2.
			  stid = param.GetPetStatusIdByRank(1);
		SetItem2( StatusId.GetName(stid, isEng),
				  GameCalcUtil.CalcPetAddStatusValue(level,param.GetPetStatusRatio(stid),stid==StatusId.ID.HP) );

		      	  // The third-ranked stat is written into the weight row through SetItem3.
		      	  // SetWeight is not called for pets, so the row shows this stat, or nothing when
		      	  // its value is not positive.
		      	  stid = param.GetPetStatusIdByRank(2);
		SetItem3( StatusId.GetName(stid, isEng),
				  GameCalcUtil.CalcPetAddStatusValue(level,param.GetPetStatusRatio(stid),stid==StatusId.ID.HP));

		// 説明
		SetInfo( string.Empty );

		// 属性
		for( int i=0; i<3; i++ ){
			// Pet elementals come from their own pet-specific rank getters.
			SetElemental( i, param.GetPetElementalIdByRank(i), param.GetPetElementalValueByRank(i) );
		}
	}
	//--------------------------------------------------------------
	// イベント
	//--------------------------------------------------------------
	public void BtnAction()
	{
		// The sound plays before the dispatch, even when no part has been set.
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_EQUIP );

		// Forwards the stored id and level; an empty ZERO accessory or pet slot passes level 0.
		switch( mEquipPartId ){
		case EquipPartId.ID.WEAPON:		EQUIP_CHANGE_BOARD.ChangeWeapon   ( mWeaponId, mLevel );	break;
		case EquipPartId.ID.ARMOR:		EQUIP_CHANGE_BOARD.ChangeArmor    ( mArmorId,  mLevel );	break;
		case EquipPartId.ID.SHIELD:		EQUIP_CHANGE_BOARD.ChangeShield   ( mShieldId, mLevel );	break;
		case EquipPartId.ID.ACCESSORY:	EQUIP_CHANGE_BOARD.ChangeAccessory( mAccessoryId, mLevel );	break;
		case EquipPartId.ID.PET:		EQUIP_CHANGE_BOARD.ChangePet      ( mPetId, mLevel );		break;
		default:						break;
		}
	}
	//==============================================================
	//
	//==============================================================
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	public void SetBlinkPanel( BlinkPanel panel )
	{
		// Moves the shared highlight panel under this button's frame.
		panel.transform.SetParent( IMG_FRAME.transform );

		// After reparenting, the local scale and Y position are reset so the panel lines up with
		// the frame.
		MyGameobjectUtil.SetLocalScaleXY( panel.gameObject, 1f, 1f );
		MyGameobjectUtil.SetLocalPositionY( panel.gameObject, 0f );
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	public bool HasBlinkPanel()
	{
		// True when the frame or one of its active descendants holds a BlinkPanel, for example
		// after SetBlinkPanel moved one there.
		return( IMG_FRAME.GetComponentInChildren<BlinkPanel>() != null );
	}

	//==============================================================
	//
	//==============================================================
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void InitCommon()
	{
		// Only the name, labels and description switch language here; the level and value bitmap
		// fonts stay visible in both languages.
		bool	isEng = Global.Instance.IsEnglish();

		BSF_NAME.gameObject.SetActive( isEng );
		TXT_NAME.gameObject.SetActive( !isEng );
		BSF_ITEM1_LAVEL.gameObject.SetActive( isEng );
		BSF_ITEM2_LAVEL.gameObject.SetActive( isEng );
		TXT_ITEM1_LABEL.gameObject.SetActive( !isEng );
		TXT_ITEM2_LABEL.gameObject.SetActive( !isEng );
		BSF_WEIGHT_LABEL.gameObject.SetActive( isEng );
		TXT_WEIGHT_LABEL.gameObject.SetActive( !isEng );
		BSF_INFO.gameObject.SetActive( isEng );
		TXT_INFO.gameObject.SetActive( !isEng );
	}
	//--------------------------------------------------------------
	// ”なし”のとき
	//--------------------------------------------------------------
	private void InitNone()
	{
		// Used for empty accessory and pet slots alike: it shows picture 0 of the accessory sheet
		// at size 20 and blanks every text.
		ChangePic( AccessoryId.GetFilePath(), 20f, 0 );
		SetLevel( 0 );
		SetName( string.Empty );

		SetItem1( string.Empty, 0L );
		SetItem2( string.Empty, 0L );
		// Passing 0 to SetItem3 clears the weight row as well, because SetWeight is not called for
		// empty slots.
		SetItem3( string.Empty, 0L );

		SetInfo( string.Empty );

		for( int i=0; i<3; i++ ){
			// NONE hides all three elemental slots.
			SetElemental( i, ElementalId.ID.NONE, 0 );
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void ChangePic( string path, float size, int picNo )
	{
		// The whole sprite set is loaded on each call, and picNo must be a valid index into it.
		Sprite[]	spriteArray = Resources.LoadAll<Sprite>( path );

		IMG_PIC.sprite = spriteArray[picNo];
		RectTransform	rt = IMG_PIC.GetComponent<RectTransform>();
		// The picture is resized to a square, for example 20 by 20 when size is 20.
		if( rt != null ){
			Vector2	delta = rt.sizeDelta;
			delta.x = size;
			delta.y = size;
			rt.sizeDelta = delta;
		}
	}
	//--------------------------------------------------------------
	// レベルあり、ありません、別途対応
	//--------------------------------------------------------------
	private void SetLevel( int level )
	{
		// Level 7 shows "Lv7"; 0 or less shows nothing, as it does for empty slots.
		if( level > 0 ){
			BSF_LEVEL.UpdateString( "Lv" + level );
		}else{
			BSF_LEVEL.UpdateString( string.Empty );
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void SetName( string name )
	{
		// Writes into whichever name widget InitCommon made visible.
		if( Global.Instance.IsEnglish() == true ){
			BSF_NAME.UpdateString( name );
		}else{
			TXT_NAME.text = name;
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void SetItem1( string label, long value )
	{
		bool	isEng = Global.Instance.IsEnglish();
		// The label and value appear only for a positive value; otherwise both are cleared.
		if( value > 0 ){
			if( isEng == true ){
				BSF_ITEM1_LAVEL.UpdateString( label );
			}else{
				TXT_ITEM1_LABEL.text = label;
			}
			BSF_ITEM1_VALUE.UpdateString( "+" + MyLongUtil.Long2Str(value) );
		}else{
			if( isEng == true ){
				BSF_ITEM1_LAVEL.UpdateString( string.Empty );
			}else{
				TXT_ITEM1_LABEL.text = string.Empty;
			}
			BSF_ITEM1_VALUE.UpdateString( string.Empty );
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void SetItem2( string label, long value )
	{
		bool	isEng = Global.Instance.IsEnglish();
		// Same rule as SetItem1, applied to row 2.
		if( value > 0 ){
			if( isEng == true ){
				BSF_ITEM2_LAVEL.UpdateString( label );
			}else{
				TXT_ITEM2_LABEL.text = label;
			}
			BSF_ITEM2_VALUE.UpdateString( "+" + MyLongUtil.Long2Str(value) );
		}else{
			if( isEng == true ){
				BSF_ITEM2_LAVEL.UpdateString( string.Empty );
			}else{
				TXT_ITEM2_LABEL.text = string.Empty;
			}
			BSF_ITEM2_VALUE.UpdateString( string.Empty );
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void SetInfo( string text )
	{
		// Accessories pass their description here; every other part passes an empty string.
		if( Global.Instance.IsEnglish() == true ){
			BSF_INFO.UpdateString( text );
		}else{
			TXT_INFO.text = text;
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void SetItem3( string label, long value )
	{
		bool	isEng = Global.Instance.IsEnglish();
		// Reuses the weight-row widgets for a third stat, so calling this overwrites any weight
		// shown there.
		if( value > 0 ){
			if( isEng == true ){
				BSF_WEIGHT_LABEL.UpdateString( label );
			}else{
				TXT_WEIGHT_LABEL.text = label;
			}
			BSF_WEIGHT_VALUE.UpdateString( "+" + MyLongUtil.Long2Str(value) );
		}else{
			if( isEng == true ){
				BSF_WEIGHT_LABEL.UpdateString( string.Empty );
			}else{
				TXT_WEIGHT_LABEL.text = string.Empty;
			}
			BSF_WEIGHT_VALUE.UpdateString( string.Empty );
		}
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void SetWeight( int value )
	{
		// Unlike SetItem3, this writes "+value" even for 0, which gives "+0", and it uses the
		// label "WGT".
		if( Global.Instance.IsEnglish() == true ){
			BSF_WEIGHT_LABEL.UpdateString( "WGT" );
		}else{
			TXT_WEIGHT_LABEL.text = "重さ";
		}
		BSF_WEIGHT_VALUE.UpdateString( "+"+value );
	}
	//--------------------------------------------------------------
	//
	//--------------------------------------------------------------
	private void	SetElemental( int rank, ElementalId.ID id, int value )
	{
		// まだ未初期化ならここでする
		if( mElementalIconArray == null ){
			// Loaded into the static array only once for all buttons.
			mElementalIconArray = Resources.LoadAll<Sprite>( ElementalId.GetIconFilePath() );
		}

		// Ranks outside 0 to 2 are ignored.
		switch( rank ){
		//----------------------------------
		// 属性０
		//----------------------------------
		case 0:
			if( id == ElementalId.ID.NONE ){
				IMG_ELM1_ICON.gameObject.SetActive( false );
				BSF_ELM1_VALUE.gameObject.SetActive( false );
			}else{
				IMG_ELM1_ICON.gameObject.SetActive( true );
				BSF_ELM1_VALUE.gameObject.SetActive( true );
				// The sprite is indexed by the enum's integer value, so the sprite order must
				// match ElementalId.ID.
				IMG_ELM1_ICON.sprite = mElementalIconArray[(int)id];
				BSF_ELM1_VALUE.UpdateString( string.Empty+value );
			}
			break;
		//----------------------------------
		// 属性１
		//----------------------------------
		case 1:
			if( id == ElementalId.ID.NONE ){
				IMG_ELM2_ICON.gameObject.SetActive( false );
				BSF_ELM2_VALUE.gameObject.SetActive( false );
			}else{
				IMG_ELM2_ICON.gameObject.SetActive( true );
				BSF_ELM2_VALUE.gameObject.SetActive( true );
				IMG_ELM2_ICON.sprite = mElementalIconArray[(int)id];
				BSF_ELM2_VALUE.UpdateString( string.Empty+value );
			}
			break;
		//----------------------------------
		// 属性２
		//----------------------------------
		case 2:
			if( id == ElementalId.ID.NONE ){
				IMG_ELM3_ICON.gameObject.SetActive( false );
				BSF_ELM3_VALUE.gameObject.SetActive( false );
			}else{
				IMG_ELM3_ICON.gameObject.SetActive( true );
				BSF_ELM3_VALUE.gameObject.SetActive( true );
				IMG_ELM3_ICON.sprite = mElementalIconArray[(int)id];
				BSF_ELM3_VALUE.UpdateString( string.Empty+value );
			}
			break;
		}
	}
}
