/*
 * Shows the panel for entering a building. Opening it records the building id and writes the
 * building name either in bitmap font (English) or in a Text field (otherwise). The enter button
 * opens the room board for that building at the player's current position, or closes this panel at
 * once if the hero is not alive.
 */
using UnityEngine;

using UnityEngine.UI;

public class BuildingEnterBoard : MonoBehaviour {

	// ---------------------------------------------
	public UnitHero UNIT_HERO;
	public RoomBoard ROOM_BOARD;

	public BitmapFont BSF_NAME;
	public Text TXT_NAME;

	public BitmapFont BSF_BTN_LABEL;
	public Text TXT_BTN_LABEL;


	// ---------------------------------------------

	private BuildingId.ID mBuildingId;
	private bool mOpenFlg = false;

	// ---------------------------------------------


	public bool IsOpenBuildingEnterBoard() {
		return mOpenFlg;
	}

	public bool IsInTheRoom() {
		return ROOM_BOARD.IsOpenRoomBoard();
	}

	public void OpenBuildingEnterBoard( BuildingId.ID id ) {
		mOpenFlg = true;

		// Uses the animated scale transition when an ObjActiveEffector is attached; otherwise the
		// object is simply switched on.
		ObjActiveEffector objActiveEffector = GetComponent<ObjActiveEffector>();
		if( objActiveEffector != null ) {
			objActiveEffector.ToActive(ObjActiveEffector.TYPE.SCALE_XY_NYON, 1.0f, 0.0f, 0.3f);
		}else {
			gameObject.SetActive(true);
		}



		mBuildingId = id;


		bool eng = Global.Instance.IsEnglish();

		BSF_NAME      .gameObject.SetActive(eng);
		BSF_BTN_LABEL .gameObject.SetActive(eng);

		TXT_NAME      .gameObject.SetActive(!eng);
		TXT_BTN_LABEL .gameObject.SetActive(!eng);


		if( eng ) {
			BSF_NAME.UpdateString( BuildingId.GetName( eng, id ));
		}
		else {
			TXT_NAME.text = BuildingId.GetName( eng, id );
		}
	}

	public void CloseBuildEnterBoard( bool instant ) {
		mOpenFlg = false;

		ObjActiveEffector objActiveEffector = GetComponent<ObjActiveEffector>();
		if( objActiveEffector != null ) {
			// When instant is true the transition gets a duration of zero, so the panel closes
			// without animation.
			objActiveEffector.ToDisable(ObjActiveEffector.TYPE.SCALE_XY_NYON, 1.0f, 0.0f, instant ? 0.0f : 0.3f);
		}else {
			gameObject.SetActive(false);
		}
	}


	public void BtnEnter() {
		if( UNIT_HERO.GetStatusData().IsLive() ) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_DOOR_OPEN);

			UNIT_HERO.StopHeroWalk();

			ROOM_BOARD.OpenRoomBoard( mBuildingId, Global.Instance.GetPlayerSD().mCurrentPosition );
		}
		else {
			CloseBuildEnterBoard(true);
		}
	}
}
