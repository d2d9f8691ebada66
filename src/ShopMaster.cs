/*
 * Looks up the item a shop offers for a given roopNum and slot index, separately for weapons,
 * armor, shields and accessories. Each category has a fixed ordered list, and each roopNum takes
 * the next run of four consecutive entries from it, so slot i of roopNum r reads entry r*4+i. A
 * negative roopNum, a slot outside 0..3, or an entry past the end of the list returns that
 * category's ZERO id. All members are static and read only constant data, so calls can come in any
 * order.
 */
using UnityEngine;

public class ShopMaster {

	/// <summary>
	/// The list order is the stock order: entries 0-3 fill roopNum 0, entries 4-7 fill roopNum 1,
	/// and so on. Inserting or removing an entry shifts the stock of every later roopNum.
	/// </summary>
	private static readonly WeaponId.ID[] WEAPON_LIST = new WeaponId.ID[] {WeaponId.ID.DAGGER, WeaponId.ID.HAMMER, WeaponId.ID.DICE, WeaponId.ID.FIREROD, WeaponId.ID.AXE, WeaponId.ID.SPEAR, WeaponId.ID.FLAIL, WeaponId.ID.SHURIKEN, WeaponId.ID.IRONCLAW, WeaponId.ID.DEFENDER, WeaponId.ID.POLESWORD, WeaponId.ID.MAGICALROD, WeaponId.ID.BUSTERSWORD, WeaponId.ID.KUNAI, WeaponId.ID.HALBERD, WeaponId.ID.STAFF, WeaponId.ID.CARROT, WeaponId.ID.EARTHBLADE, WeaponId.ID.LEAFLANCE, WeaponId.ID.LEAFROD, WeaponId.ID.SILVERAXE, WeaponId.ID.STUNKNIFE, WeaponId.ID.STUNGUN, WeaponId.ID.MICROPHONE, WeaponId.ID.ASSASSINDAGGER, WeaponId.ID.DARKSWORD, WeaponId.ID.SCROLL, WeaponId.ID.RUNESTAFF, WeaponId.ID.HEATDAGGER, WeaponId.ID.FLAMETAN, WeaponId.ID.HEATLANCE, WeaponId.ID.FIREROD, WeaponId.ID.GLOVE, WeaponId.ID.CUTLASS, WeaponId.ID.RAPIER, WeaponId.ID.RUYIBAR, WeaponId.ID.ICEDAGGER, WeaponId.ID.WATERSWORD, WeaponId.ID.AQUALANCE, WeaponId.ID.AQUAROD, WeaponId.ID.PICKEL, WeaponId.ID.SHOVEL, WeaponId.ID.BUGNET, WeaponId.ID.CRYSTAL, WeaponId.ID.BONEROD, WeaponId.ID.STRAWDOLL, WeaponId.ID.STUPA, WeaponId.ID.EYEBALL, WeaponId.ID.RATTLE, WeaponId.ID.MARACA, WeaponId.ID.GOLDAXE, WeaponId.ID.CANE, WeaponId.ID.CROSS, WeaponId.ID.HOLYKNIFE, WeaponId.ID.EXORCISMSTAFF, WeaponId.ID.MONKSTAFF, WeaponId.ID.BLOODSWORD, WeaponId.ID.GAIBOLGA, WeaponId.ID.BLACKROD, WeaponId.ID.BLACKDICE};
	/// <summary>
	/// Read by GetArmorId with the same four-per-roopNum stride as the weapon list, so here too the
	/// position of each entry decides which shop shows it.
	/// </summary>
	private static readonly ArmorId.ID[] ARMOR_LIST = new ArmorId.ID[] {ArmorId.ID.DWARFARMOR, ArmorId.ID.THIEFROBE, ArmorId.ID.ROBE, ArmorId.ID.IDOLDRESS, ArmorId.ID.IRONARMOR, ArmorId.ID.NINJA, ArmorId.ID.HOLYROBE, ArmorId.ID.TWINTAILS, ArmorId.ID.HUNTERROBE, ArmorId.ID.BLACKROBE, ArmorId.ID.SHOGUN, ArmorId.ID.FIGHTERPANTS, ArmorId.ID.RIBBON, ArmorId.ID.REGENT, ArmorId.ID.AFRO, ArmorId.ID.PARTYHAT, ArmorId.ID.THELEAF, ArmorId.ID.SUGEGASA, ArmorId.ID.CHINADRESS, ArmorId.ID.STRAWHAT, ArmorId.ID.ROBOTARMOR, ArmorId.ID.VENOMSUIT, ArmorId.ID.SCHOOLUNIFORM, ArmorId.ID.ALIENSUIT, ArmorId.ID.TOWEL, ArmorId.ID.MOLER, ArmorId.ID.EXPLORER, ArmorId.ID.ANIMALPANTS, ArmorId.ID.FIGHTERSUIT, ArmorId.ID.DRAGONSUIT, ArmorId.ID.COCKHAT, ArmorId.ID.HEATARMOR, ArmorId.ID.ARABIAN, ArmorId.ID.PIRATES, ArmorId.ID.HORSE, ArmorId.ID.FEATHERHAT, ArmorId.ID.KAPPASUIT, ArmorId.ID.FENGSHUIROBE, ArmorId.ID.SQUIDDRESS, ArmorId.ID.MERTAIL, ArmorId.ID.BERSERKERPANTS, ArmorId.ID.ASSASSINROBE, ArmorId.ID.PRISONER, ArmorId.ID.GAMBLINGCOAT, ArmorId.ID.HOCKEYMASK, ArmorId.ID.ICEDRESS, ArmorId.ID.NIGHTWEAR, ArmorId.ID.CARDBOARD, ArmorId.ID.EBOSHI, ArmorId.ID.MIKO, ArmorId.ID.TAOIST, ArmorId.ID.PRIEST, ArmorId.ID.GHOSTROBE, ArmorId.ID.FRENCHMAID, ArmorId.ID.TUXEDO, ArmorId.ID.VAMPIREROBE, ArmorId.ID.SAMURAI, ArmorId.ID.CAMOSUIT, ArmorId.ID.CLOWN, ArmorId.ID.SUPERCAPE};
	/// <summary>
	/// Read by GetShieldId with the same stride. Reordering entries moves shields between shops.
	/// </summary>
	private static readonly ShieldId.ID[] SHIELD_LIST = new ShieldId.ID[] {ShieldId.ID.BEGINNERSHIELD, ShieldId.ID.BUCKLER, ShieldId.ID.HEAVYSHIELD, ShieldId.ID.FIRESHIELD, ShieldId.ID.MINIMUMSHIELD, ShieldId.ID.DIAMONDSHIELD, ShieldId.ID.FLOWERSHIELD, ShieldId.ID.REFLECTGUARD, ShieldId.ID.SILVERSHIELD, ShieldId.ID.BIGSHIELD, ShieldId.ID.SONICSHIELD, ShieldId.ID.MIRRORSHIELD, ShieldId.ID.FAN, ShieldId.ID.WINGSHIELD, ShieldId.ID.CHICK, ShieldId.ID.FLUFFYGUARD, ShieldId.ID.GREENSHIELD, ShieldId.ID.LEAFSHIELD, ShieldId.ID.LEAFGUARD, ShieldId.ID.SEEDSHIELD, ShieldId.ID.NETGUARD, ShieldId.ID.TIRE, ShieldId.ID.BAG, ShieldId.ID.LADDER, ShieldId.ID.BEER, ShieldId.ID.GRAVESTONE, ShieldId.ID.SLIMESHIELD, ShieldId.ID.BONESHIELD, ShieldId.ID.RABBITFACE, ShieldId.ID.LIONHEAD, ShieldId.ID.OCTOPUS, ShieldId.ID.BEETLESHIELD, ShieldId.ID.SEAURCHIN, ShieldId.ID.SALMONROE, ShieldId.ID.CAKEGUARD, ShieldId.ID.APPLEGUARD, ShieldId.ID.BLUESHIELD, ShieldId.ID.ICESHIELD, ShieldId.ID.AQUAGUARD, ShieldId.ID.SHELL, ShieldId.ID.IRONSHIELD, ShieldId.ID.EARTHGUARD, ShieldId.ID.SHELLGUARD, ShieldId.ID.CRABHAND, ShieldId.ID.BALLSHIELD, ShieldId.ID.FIRSTAIDKIT, ShieldId.ID.BELLGUARD, ShieldId.ID.MUSHSHIELD, ShieldId.ID.CROSSSHIELD, ShieldId.ID.HOLYGUARD, ShieldId.ID.GOLDSHIELD, ShieldId.ID.ANCIENTSHIELD, ShieldId.ID.BLACKSHIELD, ShieldId.ID.DARKGUARD, ShieldId.ID.SKULLGUARD, ShieldId.ID.MOONGUARD, ShieldId.ID.RIOTSHIELD, ShieldId.ID.METALSHIELD, ShieldId.ID.HARDSHIELD, ShieldId.ID.BLOCKSHIELD};
	/// <summary>
	/// Read by GetAccessoryId with the same stride. Shops past the end of this list get ZERO in
	/// every slot.
	/// </summary>
	private static readonly AccessoryId.ID[] ACCESSORY_LIST = new AccessoryId.ID[] {AccessoryId.ID.LIFERING, AccessoryId.ID.POWERRING, AccessoryId.ID.MAGICALRING, AccessoryId.ID.RECOVERYRING, AccessoryId.ID.GUARDRING, AccessoryId.ID.BARRIERRING, AccessoryId.ID.QUICKRING, AccessoryId.ID.LUCKYRING, AccessoryId.ID.THIEFBANGLE, AccessoryId.ID.GAUNTLET, AccessoryId.ID.DASHSHOES, AccessoryId.ID.ELEMENTALRING, AccessoryId.ID.HEARTRING, AccessoryId.ID.FEATHERRING, AccessoryId.ID.SPIKESHOES, AccessoryId.ID.LUCKYSTONE, AccessoryId.ID.EARTHBANGLE, AccessoryId.ID.LEAFMEDAL, AccessoryId.ID.ACORN, AccessoryId.ID.STONE, AccessoryId.ID.GIANTBANGLE, AccessoryId.ID.TALISMAN, AccessoryId.ID.FLYINGBOOTS, AccessoryId.ID.BLESSBANGLE, AccessoryId.ID.HEATBANGLE, AccessoryId.ID.FIREMEDAL, AccessoryId.ID.LANTERN, AccessoryId.ID.FRIEDCHICKEN, AccessoryId.ID.RICEBALL, AccessoryId.ID.EGG, AccessoryId.ID.SOFTSERVE, AccessoryId.ID.GOLDRING, AccessoryId.ID.RADAR, AccessoryId.ID.LOUPE, AccessoryId.ID.POISONMUSH, AccessoryId.ID.SCORPIONTAIL, AccessoryId.ID.AQUABANGLE, AccessoryId.ID.WATERMEDAL, AccessoryId.ID.HOLYWATER, AccessoryId.ID.POT, AccessoryId.ID.PROTECTOR, AccessoryId.ID.DUMBBELL, AccessoryId.ID.WRISTBAND, AccessoryId.ID.MOUTHPIECE, AccessoryId.ID.BRIGHTBANGLE, AccessoryId.ID.LIGHTMEDAL, AccessoryId.ID.ANGELWING, AccessoryId.ID.MEDICINE, AccessoryId.ID.CRYSTALRING, AccessoryId.ID.EYEBALL, AccessoryId.ID.AMULET, AccessoryId.ID.BLOODRING, AccessoryId.ID.DARKNESSBANGLE, AccessoryId.ID.DARKMEDAL, AccessoryId.ID.DEVILSHORN, AccessoryId.ID.SKULLRING, AccessoryId.ID.FIRERING, AccessoryId.ID.LIGHTRING, AccessoryId.ID.DARKRING, AccessoryId.ID.CHARM};
	/// <summary>
	/// Serves as both the upper bound for a valid slot index and the stride between roopNums.
	/// Changing it changes how many slots each shop has and which entries every roopNum maps to.
	/// </summary>
	private const int SHOP_ITEM_NUM = 4;

	/// <summary>
	/// Returns the constant 22 whatever the state of the game, so every caller gets the same value.
	/// </summary>
	public static int GetFirstAccessoryShopDistance() {
		return 22;
	}

	public static WeaponId.ID GetWeaponId(int roopNum, int index){
		// Rejects a slot outside 0..3 and a negative roopNum before any indexing. Without this
		// check, index 4 of roopNum 0 would read the first item of roopNum 1.
		if (index < 0 || index >= SHOP_ITEM_NUM || roopNum < 0) {
			return WeaponId.ID.ZERO;
		}
            
        // Example: roopNum 2, index 1 gives 2*4+1 = 9, which is DEFENDER, the tenth entry.
        int listNum = (roopNum * SHOP_ITEM_NUM) + index;

		// The weapon list holds 60 entries. roopNum 14, index 3 gives 59, which is BLACKDICE, the
		// last entry. Any slot of roopNum 15 gives 60 or more, so it returns ZERO instead of
		// throwing.
		if (listNum >= WEAPON_LIST.Length) {
			return WeaponId.ID.ZERO;
		} else {
            return WEAPON_LIST[listNum];
        }
	}

	/// <summary>
	/// Uses the same guard, stride and end-of-list fallback as GetWeaponId, but reads the armor
	/// list.
	/// </summary>
	public static ArmorId.ID GetArmorId(int roopNum, int index){
        if (index < 0 || index >= SHOP_ITEM_NUM || roopNum < 0)
        {
            return ArmorId.ID.ZERO;
        }
        // For example, roopNum 1, index 0 gives 4, which is IRONARMOR.
        int listNum = (roopNum * SHOP_ITEM_NUM) + index;

        if (listNum >= ARMOR_LIST.Length)
        {
            return ArmorId.ID.ZERO;
        }
        else
        {
            return ARMOR_LIST[listNum];
        }
    }

	/// <summary>
	/// Uses the same scheme as GetWeaponId over the shield list. An out-of-range roopNum or slot
	/// returns ShieldId.ID.ZERO.
	/// </summary>
	public static ShieldId.ID GetShieldId(int roopNum, int index){
        if (index < 0 || index >= SHOP_ITEM_NUM || roopNum < 0)
        {
            return ShieldId.ID.ZERO;
        }
        
        // For example, roopNum 0, index 2 gives 2, which is HEAVYSHIELD.
        int listNum = (roopNum * SHOP_ITEM_NUM) + index;

        if (listNum >= SHIELD_LIST.Length)
        {
            return ShieldId.ID.ZERO;
        }
        else
        {
            return SHIELD_LIST[listNum];
        }
    }

	/// <summary>
	/// Uses the same scheme as GetWeaponId over the accessory list. ZERO is returned for bad input
	/// and for any roopNum past the end of the list.
	/// </summary>
	public static AccessoryId.ID GetAccessoryId(int roopNum, int index){
        if (index < 0 || index >= SHOP_ITEM_NUM || roopNum < 0)
        {
            return AccessoryId.ID.ZERO;
        }
            
        // For example, roopNum 3, index 3 gives 15, which is LUCKYSTONE.
        int listNum = (roopNum * SHOP_ITEM_NUM) + index;

        if (listNum >= ACCESSORY_LIST.Length)
        {
            return AccessoryId.ID.ZERO;
        }
        else
        {
            return ACCESSORY_LIST[listNum];
        }
	}
}
