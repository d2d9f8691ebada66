/// <summary>
/// Lists every sound as an enum value, with effects first, then music tracks, then jingles, and NUM
/// last as the count and as a "no sound" marker that AudioManager uses. GetResourcePath maps each
/// id to a Resources path for loading its AudioClip. SE_ZERO and NUM have no case and fall through
/// to the default.
/// </summary>
public class SoundId {

	public enum ID {
		SE_ZERO,
		SE_BTN_CANCEL,
		SE_BTN_OK,
		SE_BTN_NG,
		SE_GEM,
		SE_COIN,
		SE_PAY,
		SE_EQUIP,
		SE_ATK_SLASH,
		SE_ATK_BLOW,
		SE_ATK_SHOCK,
		SE_MONSTER_DEATH,
		SE_DOOR_OPEN,
		SE_DOOR_CLOSE,
		SE_KING_VOICE,
		SE_RECOVERY,
		SE_COLLIDE,
		BGM_TITLE,
		BGM_FIELD,
		BGM_CAVE,
		BGM_BOSS,
		BGM_BUILDING,
		BGM_MAP,
		BGM_CASTLE,
		JINGLE_GAME_START,
		JINGLE_DROP,
		JINGLE_DEATH,
		JINGLE_LEVELUP,
		JINGLE_CLEAR,

		NUM,
	}

	public static string GetResourcePath (SoundId.ID id) {
		switch (id) {
		case ID.SE_BTN_CANCEL:			return "Sounds/se_maoudamashii_system42";
		case ID.SE_BTN_OK:				return "Sounds/pp_system_cancel2";
		case ID.SE_BTN_NG:				return "Sounds/pp_off_extinction";
		case ID.SE_GEM:					return "Sounds/pp_chuushou_item_item2";
		case ID.SE_COIN:				return "Sounds/pp_decide_small_coin";
		case ID.SE_PAY:					return "Sounds/pp_mono_trap_fall";
		case ID.SE_EQUIP:				return "Sounds/pp_move_hand_dig";
		case ID.SE_ATK_SLASH:			return "Sounds/pp_hit_normal2";
		case ID.SE_ATK_BLOW:			return "Sounds/pp_hit_normal5";
		case ID.SE_ATK_SHOCK:			return "Sounds/pp_hit_normal";
		case ID.SE_MONSTER_DEATH:		return "Sounds/se_maoudamashii_retro12";
		case ID.SE_DOOR_OPEN:			return "Sounds/se_maoudamashii_se_door04";
		case ID.SE_DOOR_CLOSE:			return "Sounds/se_maoudamashii_se_door06";
		case ID.SE_KING_VOICE:			return "Sounds/pp_cursor_hard";
		case ID.SE_RECOVERY:			return "Sounds/pp_recovery_recovery";
		case ID.SE_COLLIDE:				return "Sounds/pp_move_collide2";
		case ID.BGM_TITLE:				return "Sounds/BGM033-070505-toridenookite-mp3";
		case ID.BGM_FIELD:				return "Sounds/BGM195-161031-samidarecannonball-mp3";
		case ID.BGM_CAVE:				return "Sounds/BGM022-070217-kazegakirisaku-mp3";
		case ID.BGM_BOSS:				return "Sounds/BGM210-171031-imasuguketsudannwo-mp3";
		case ID.BGM_BUILDING:			return "Sounds/BGM037-070602-sentakubiyori-mp3";
		case ID.BGM_MAP:				return "Sounds/bgm_map";
		case ID.BGM_CASTLE:				return "Sounds/bgm_castle";
		case ID.JINGLE_GAME_START:		return "Sounds/ME017-100125-logo02-wav";
		case ID.JINGLE_DROP:			return "Sounds/ME013-090610-get01-wav";
		case ID.JINGLE_DEATH:			return "Sounds/ME049-151031-gameover08-wav";
		case ID.JINGLE_LEVELUP:			return "Sounds/ME010-090610-fanfare01-wav";
		case ID.JINGLE_CLEAR:			return "Sounds/ME046-151031-get05-wav";

		default:						break;
		}

		// An empty path comes back for SE_ZERO, NUM, or any value without a case.
		// AudioManager.PlayOneShotSe returns before it looks up SE_ZERO.
		return string.Empty;
	}

}
