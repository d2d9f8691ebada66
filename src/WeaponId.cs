/// <summary>
/// Lists weapon identifiers, with ZERO ahead of the weapons and NUM closing the list as a bound.
/// ZERO is left out of both the count and the random draw. The comments inside the enum group some
/// of the entries by weapon type.
/// </summary>
public class WeaponId {
	
	public enum ID {
		ZERO,
		//--------------
		// 剣
		LONGSWORD,
		// 杖
		STAFF,
		// ハンマー
		HAMMER,
		FIREROD,
		AQUAROD,
		LEAFROD,
		MAGICALROD,
		BONEROD,
		FISH,
		BOUQUET,
		// 槍
		SPEAR,
		HALBERD,
		PARTISAN,
		FORK,
		POLESWORD,
		MOONBLADE,
		RUYIBAR,
		BROOM,
		HEATLANCE,
		AQUALANCE,
		LEAFLANCE,
		MONKSTAFF,
		GAIBOLGA,
		LONGINUS,
		BUSTERSWORD,
		DEFENDER,
		IRONSWORD,
		SAWTOOTH,
		CUTLASS,
		RAPIER,
		OLDBLADE,
		FLAMETAN,
		WATERSWORD,
		EARTHBLADE,
		EXCALIBUR,
		DARKSWORD,
		LIGHTNINGBLADE,
		BLOODSWORD,
		// 斧
		AXE,
		SILVERAXE,
		GOLDAXE,

		// 短剣
		DAGGER,
		HEATDAGGER,
		ICEDAGGER,
		CARROT,
		HOLYKNIFE,
		ASSASSINDAGGER,
		STUNKNIFE,
		POISONKNIFE,
		GLOVE,
		TOOTHBRUSH,
		FATSIA,

		// 特殊攻
		STUNGUN,
		STRAWDOLL,
		RATTLE,
		ELEMENTALROD,
		FLOWERCANE,
		STONEROD,
		SUNROD,
		RUNESTAFF,
		BLACKROD,
		CROSS,
		DICE,
		BLACKDICE,
		GOLDDICE,
		CHEATDICE,
		CARD,
		GOLDCARD,
		BRANCH,
		DUCK,
		MICROPHONE,
		GIRAFFE,
		TEDDYBEAR,

		SLIMEBLADE,
		KUNAI,
		IRONCLAW,
		SHURIKEN,
		CHAKRAM,
		SCROLL,
		EYEBALL,
		HATCHET,
		STUPA,

		DEATHSCYTHE,
		LEEK,
		BUGNET,
		CANDY,
		FOXTAIL,
		PICKEL,
		EXORCISMSTAFF,
		MARACA,
		FLAG,
		PARASOL,
		FRYINGPAN,
		STONEAXE,
		FLAIL,
		CRYSTAL,
		DICTIONARY,
		SHOVEL,
		TRIANGLE,
		HARP,
		PENCIL,
		CANE,
		KOTETSU,
		//--------------
		NUM,
	}

	public static int GetWeaponNum () {
		// ZERO is not a weapon, so the count is NUM minus one.
		return (int)ID.NUM - 1;
	}

	public static string GetFilePath () {
		// One fixed sprite path, shared by all weapon ids.
		return "Sprites/Unit/weapon";
	}

	public static WeaponId.ID GetRandomWeapon () {
		// Draws from ZERO + 1 so ZERO is never picked; this assumes GetIntRand excludes its upper
		// bound, so NUM itself never comes back.
		WeaponId.ID id = (WeaponId.ID)RandomManager.Instance.GetIntRand((int)WeaponId.ID.ZERO + 1, (int)WeaponId.ID.NUM);

		return id;
	}
}
