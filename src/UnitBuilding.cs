/*
 * Sets up a building sprite from a level, a building ID and a picture index, and shows, hides or
 * re-skins a billboard icon chosen from the ID. InitBuilding resets the base object, stores level
 * and ID, loads the building sheet, picks an icon slot through a switch and finally enables the
 * object; GetLevel and GetBuildingId only read back what InitBuilding stored.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitBuilding : BaseObj
{
	public bool BLOCK_FLG;

	public SpriteRenderer SPRITE_BODY;
	public GameObject BILLBOARD;
	public SpriteRenderer SPRITE_BILLBOARD_ICON;
	/// <summary>
	/// Indexed by the slot InitBuilding picks: 0 to 4, 6, 7 or 8; no case picks slot 5.
	/// </summary>
	public List<Sprite> LIST_PIC_ICON;

	private BuildingId.ID mBuildingId;
	private int mLevel = 1;



	public void InitBuilding( int level,
	                          BuildingId.ID id, 
	                          int picIndex )
	{
		InitBaseObj();

		mLevel = level;
		mBuildingId = id;

		SPRITE_BODY.color = Color.white;
		Sprite[] resArray = Resources.LoadAll<Sprite>( BuildingId.GetFilePath() );
		// picIndex must be a valid index into the loaded sheet; nothing here clamps it.
		SPRITE_BODY.sprite = resArray[picIndex];

		switch( id )
		{
		case BuildingId.ID.WEAPON_SHOP:
			SetBillboard( 0 );
			break;

		case BuildingId.ID.SHIELD_SHOP:
			SetBillboard( 1 );
			break;

		case BuildingId.ID.ARMOR_SHOP:
			SetBillboard( 2 );
			break;

		case BuildingId.ID.ACCESSORY_SHOP:
			SetBillboard( 3 );
			break;

		case BuildingId.ID.PET_SHOP:
			SetBillboard( 4 );
			break;

		case BuildingId.ID.WARP_POINT:
			SetBillboard( 6 );
			break;

		case BuildingId.ID.KINGS_CASTLE:
			SetBillboard( 7 );
			break;

		case BuildingId.ID.APOLOGY_HOUSE:
			SetBillboard( 8 );
			break;

		// Every other ID passes -1, which hides the billboard.
		default:
			SetBillboard( -1 );
			break;
		}

		SetObjEnable( true );
	}



	public int GetLevel()
	{
		return mLevel;
	}

	public BuildingId.ID GetBuildingId()
	{
		return mBuildingId;
	}



	private void SetBillboard( int iconIndex )
	{
		// With either reference unset the billboard is left exactly as it was.
		if( BILLBOARD == null || SPRITE_BILLBOARD_ICON == null ){ return; }

		if( iconIndex < 0 )
		{
			BILLBOARD.SetActive( false );
		}
		else
		{
			BILLBOARD.SetActive( true );

			// An index past the list end keeps the billboard active but leaves its previous icon
			// sprite in place.
			if( iconIndex < LIST_PIC_ICON.Count )
			{
				SPRITE_BILLBOARD_ICON.sprite = LIST_PIC_ICON[iconIndex];
			}
		}
	}
}
