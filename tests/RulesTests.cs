/*
 * Checks game rules directly on save-data and calculation classes, without running scenes. It
 * covers levelling and stat points, equipment prices and the weapon box, which building stands at
 * each distance, caps on gems and records, equipment sets and colour slots, and the interstitial
 * ad's skip count. Each test builds fresh objects through their Init methods, except the ad test,
 * which uses the AdMobManager singleton.
 */
using Xunit;

/// <summary>The rules the jobs rest on, through the game's own classes.</summary>
public class RulesTests : GameTest
{
	[Fact]
	public void ExpCarriesOverLevelsAndPointsStayWithinWhatTheLevelGives()
	{
		var psd = new PlayerSaveData();
		psd.InitPlayerSaveData();
		var hero = new HeroStatusData();
		hero.DataCopyFromPlayerSaveData(psd);
		// 80 exp from a new save gives exactly one level up, and the carried exp leaves 40 to the
		// next level.
		Assert.Equal(1, hero.AddExp(80));
		Assert.Equal(2, hero.GetLevel());
		Assert.Equal(100 - 60, hero.GetNextLevelExp());
		// Level 2 gives 5 free points, and removing a POW point it does not have fails.
		Assert.Equal(5, hero.CalcRestStPt());
		Assert.False(hero.AddStPt(StPointId.ID.POW, -1));

		// Automatic points go in only when all of them fit.
		hero.SetAutoPt(StPointId.ID.POW, 3);
		hero.SetAutoPt(StPointId.ID.VIT, 3);
		Assert.True(hero.DoAutoPtAssignment());
		Assert.Equal(1, hero.GetStPt(StPointId.ID.POW));
		hero.SetAutoPt(StPointId.ID.VIT, 2);
		Assert.True(hero.DoAutoPtAssignment());
		Assert.Equal(4, hero.GetStPt(StPointId.ID.POW));
		Assert.Equal(0, hero.CalcRestStPt());
	}

	[Fact]
	public void PricesAndTheBoxFollowOwnedLevels()
	{
		// The price falls as the first argument rises toward the second: 400 at 0 and 160 at 3,
		// both against 5. It is 999999 × 80 when the first exceeds the second.
		Assert.Equal(400, GameCalcUtil.CalcEquipPrice(0, 5));
		Assert.Equal(160, GameCalcUtil.CalcEquipPrice(3, 5));
		Assert.Equal(999999 * 80, GameCalcUtil.CalcEquipPrice(5, 3));

		var box = new BoxSaveData();
		box.InitBoxSaveData();
		box.SetWeaponLevel(WeaponId.ID.STAFF, 4);
		// A later -1 does not lower the stored level, so HasWeapon still holds at 4 but not at 5.
		box.SetWeaponLevel(WeaponId.ID.STAFF, -1);
		Assert.True(box.HasWeapon(WeaponId.ID.STAFF, 4));
		Assert.False(box.HasWeapon(WeaponId.ID.STAFF, 5));
		Assert.Equal(1, box.CountHasWeaponNum());
		// The ZERO accessory reads level 1 on a fresh box, and NUM reads 0.
		Assert.Equal(1, box.GetAccessoryLevel(AccessoryId.ID.ZERO));
		Assert.Equal(0, box.GetAccessoryLevel(AccessoryId.ID.NUM));
	}

	[Fact]
	public void BuildingsStandEveryThirdDistanceInARepeatingOrder()
	{
		// Distances 1, 4 and 7 give warp point, weapon shop and house, and 34 gives the warp point
		// again, so the order repeats every 33. The apology distance gives its own building.
		Assert.Equal(BuildingId.ID.KINGS_CASTLE, BuildingId.GetBuildingByDistance(0));
		Assert.Equal(BuildingId.ID.WARP_POINT, BuildingId.GetBuildingByDistance(1));
		Assert.Equal(BuildingId.ID.ZERO, BuildingId.GetBuildingByDistance(2));
		Assert.Equal(BuildingId.ID.WEAPON_SHOP, BuildingId.GetBuildingByDistance(4));
		Assert.Equal(BuildingId.ID.HOUSE, BuildingId.GetBuildingByDistance(7));
		Assert.Equal(BuildingId.ID.WARP_POINT, BuildingId.GetBuildingByDistance(34));
		Assert.Equal(BuildingId.ID.APOLOGY_HOUSE, BuildingId.GetBuildingByDistance(FieldParamMaster.GetApologyDistance()));
	}

	[Fact]
	public void GemsAreCappedAndRecordsOnlyRise()
	{
		var psd = new PlayerSaveData();
		psd.InitPlayerSaveData();
		// Adding past the caps stops ruby at 9999 and gold at 999999999.
		psd.AddGemValue(GemId.ID.RUBY, 10000);
		psd.AddGemValue(GemId.ID.GOLD, 2000000000);
		Assert.Equal(9999, psd.GetGemValue(GemId.ID.RUBY));
		Assert.Equal(999999999, psd.GetGemValue(GemId.ID.GOLD));
		// A lower position returns false and leaves both record and max at 5.
		Assert.True(psd.UpdateRecordPosition(5));
		Assert.False(psd.UpdateRecordPosition(3));
		Assert.Equal(5, psd.mRecordPosition);
		Assert.Equal(5, psd.mMaxPosition);
	}

	[Fact]
	public void SetsKeepAllFivePartsInTenSlotsAndColoursDefaultPerSlot()
	{
		var sets = new SetSaveData();
		sets.InitSetSaveData();
		sets.UpdateEquipSet(3, WeaponId.ID.STAFF, ArmorId.ID.VENOMSUIT, ShieldId.ID.BUCKLER, AccessoryId.ID.ZERO + 1, MonsterId.ID.RAT);
		// Index 10 is outside the ten slots, so the set count stays 4 after slot 3 was written.
		sets.UpdateEquipSet(10, WeaponId.ID.STAFF, ArmorId.ID.ROBE, ShieldId.ID.BUCKLER, AccessoryId.ID.ZERO, MonsterId.ID.RAT);
		Assert.Equal(4, sets.mEquipSetNum);
		Assert.Equal(ArmorId.ID.VENOMSUIT, sets.GetArmor(3));
		Assert.Equal(MonsterId.ID.RAT, sets.GetPet(3));
		Assert.Equal(WeaponId.ID.ZERO, sets.GetWeapon(0));

		var system = new SystemSaveData();
		system.InitSystemSaveData();
		// Slot 9 reads back a different value from the one written, while slot 4 keeps it.
		system.SetColorValueFont(9, 1255000000);
		system.SetColorValueFont(4, 1255000000);
		Assert.Equal(1255255255, system.GetColorValueFont(9));
		Assert.Equal(1255000000, system.GetColorValueFont(4));
		Assert.Equal(1000000000, system.GetColorValueBoard(0));
	}

	[Fact]
	public void InterstitialIsShownOnlyAfterItsSkipCount()
	{
		// With a skip count of 2, the first two Show calls return false. The third shows the ad
		// and uses up the loaded one.
		AdMobManager.Instance.LoadInterstitial(2);
		Assert.False(AdMobManager.Instance.ShowInterstitial());
		Assert.False(AdMobManager.Instance.ShowInterstitial());
		Assert.True(AdMobManager.Instance.ShowInterstitial());
		Assert.False(AdMobManager.Instance.IsLoadedInterstitial());
	}
}
