/*
 * Drives the game through scripted input commands to check the buildings the hero walks onto: the
 * warp point, the king's castle, the weapon shop, the house and the apology house. Each test
 * starts from PlayedSlot and ToField. It walks until the building's enter board opens, enters, and
 * presses room buttons through Run. It then checks player save data, hero status, shown text and
 * the sound and URL lines logged in Out. EnterBuilding holds the walk-and-enter steps that the
 * shop, house and warp tests share.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Buildings and their rooms, entered by walking onto them.</summary>
public class RoomTests : PlayTest
{
	/// <summary>
	/// The RoomBoard is looked up again on every read, so the property always gives whichever board
	/// the host finds at that moment.
	/// </summary>
	static RoomBoard Room { get { return GameHost.Find<RoomBoard>(); } }

	/// <summary>Walks right to the building at a distance and enters it.</summary>
	void EnterBuilding(int distance)
	{
		ReachDistance(distance);
		BuildingEnterBoard board = GameHost.Find<BuildingEnterBoard>();
		// The enter board opens only while the hero stands on the building, so the enter button
		// must wait for it.
		Until(() => board.IsOpenBuildingEnterBoard(), 30, "walked onto the building");
		// The one-second wait lets the room board open before it is asserted.
		Run("BuildingEnterBoard.BtnEnter", "wait 1");
		Assert.True(Room.IsOpenRoomBoard());
	}

	[Fact]
	public void PassingABuildingOpensItsBoardAndEnterOpensTheRoom()
	{
		PlayedSlot(300);
		ToField();
		// Distance 1 holds the warp point (see BuildingsStandEveryThirdDistanceInARepeatingOrder),
		// so its board is the first one met.
		ReachDistance(1);
		BuildingEnterBoard board = GameHost.Find<BuildingEnterBoard>();
		Until(() => board.IsOpenBuildingEnterBoard(), 30, "walked onto the warp point");
		Assert.Equal("WARP POINT", Shown("BuildingEnterBoard/BSF_NAME"));
		// The board closes again once the hero has walked past, so it is tied to standing on the
		// building.
		Until(() => !board.IsOpenBuildingEnterBoard(), 30, "walked past it");

		// This pair of commands sends the hero back the way it came, which the next wait depends
		// on.
		Run("InputPanel.OnInputEnd", "InputPanel.OnInputStartDrag 40 480");
		Until(() => board.IsOpenBuildingEnterBoard(), 30, "walked back onto it");
		Run("BuildingEnterBoard.BtnEnter", "wait 1");
		Assert.True(Room.IsOpenRoomBoard());
		// Only the last logged BGM line counts, so earlier music cannot satisfy the check;
		// entering leaves the map music looping at volume 0.4.
		Assert.EndsWith("[BGM] Sounds/bgm_map loop=True volume=0.4", Out.ToString().Trim().Split('\n').Last(l => l.StartsWith("[BGM]")));
		// While the room is open the hero must not move, so its x after a further second has to
		// match.
		float x = Hero.GetPosX();
		Run("wait 1");
		Assert.Equal(x, Hero.GetPosX());
	}

	[Fact]
	public void KingPagesHisLinesPaysHisGoldAndLeavingHeals()
	{
		PlayedSlot(300);
		ToField();
		WalkRight();
		// Both conditions are needed: the king's gold to be paid out, and the damage so that the
		// heal on leaving shows.
		Until(() => Psd.mKingsGold > 0 && Hero.GetStatusData().GetLifeRatio() < 1f, 120, "won gold for the king and got hurt");
		Run("InputPanel.OnInputEnd", "InputPanel.OnInputStartDrag 40 480");
		// Position 0 is the castle.
		Until(() => Psd.mCurrentPosition == 0 && GameHost.Find<BuildingEnterBoard>().IsOpenBuildingEnterBoard(), 60, "walked back to the castle");
		Run("BuildingEnterBoard.BtnEnter", "wait 1");
		// Both totals are read before the talk so the payout can be checked as their sum.
		long kingsGold = Psd.mKingsGold;
		int gold = Psd.mGemGold;
		Run("RoomBoard.BtnYes");
		Assert.StartsWith("ＷＥＬＣＯＭＥ", Shown("TXT_MOB_SERIF"));
		// Each Yes pages on; the loop stops when the Yes button hides and is capped at 20 presses.
		// For example, 100 gold held and 50 owed by the king must end as 150 and "150G".
		for (int i = 0; i < 20 && Room.BTN_YES.activeSelf; i++) Run("RoomBoard.BtnYes");
		Assert.Equal(gold + kingsGold, Psd.mGemGold);
		Assert.Equal(gold + kingsGold + "G", Shown("GemBoard/BSF_GOLD"));

		Run("RoomBoard.BtnOut", "wait 1");
		Assert.Equal(1f, Hero.GetStatusData().GetLifeRatio());
	}

	[Fact]
	public void ShopTriesOnSellsForGoldAndRefusesWithoutIt()
	{
		PlayedSlot(300);
		ToField();
		EnterBuilding(4);
		ShopSelectButton first = GameHost.Find<ShopSelectButton>(0);
		WeaponId.ID item = first.GetWeaponParam().mWeaponId;
		Assert.Equal(first.GetPrice() + "G", GameHost.ReadFont(first.BF_PRICE.gameObject));

		// Tapping an item tries it on before any purchase, so the hero's weapon, the data board
		// and the name line all switch to it.
		Run("ShopSelectButton[0].BtnAction");
		Assert.Equal(item, Hero.GetStatusData().GetWeaponParam().mWeaponId);
		Assert.Equal(first.GetWeaponParam().mNameEng, Shown("DataBoard/BSF_WEAPON"));
		Assert.EndsWith(first.GetWeaponParam().mNameEng, Shown("BF_NAME_AND_LEVEL"));
		// This first buy is refused: the refusal sound is the last logged line and the box still
		// holds the item at level 0.
		Run("ShopSelectBoard.BtnBuy");
		Assert.EndsWith("[SE] Sounds/pp_off_extinction volume=0.2", Out.ToString().Trim());
		Assert.Equal(0, Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(item));

		// Taking off the try-on gives back the LONGSWORD.
		Run("ShopSelectBoard.TakeOff true");
		Assert.Equal(WeaponId.ID.LONGSWORD, Hero.GetStatusData().GetWeaponParam().mWeaponId);

		// Gold is set to the price plus 5, so a successful buy leaves exactly 5.
		Psd.mGemGold = first.GetPrice() + 5;
		Run("ShopSelectButton[0].BtnAction", "ShopSelectBoard.BtnBuy");
		Assert.Equal(5, Psd.mGemGold);
		Assert.Equal(first.GetLevel(), Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(item));
		// Owned now: nothing more to buy.
		Psd.mGemGold = first.GetPrice();
		// With the item owned, a second buy leaves even exactly enough gold untouched.
		Run("ShopSelectBoard.BtnBuy");
		Assert.Equal(first.GetPrice(), Psd.mGemGold);
		// The purchase wrote slot 0's box file to disk.
		Assert.True(File.Exists(Path.Combine(DIR, "minsla0_bsd0.bytes")));

		Run("ShopSelectBoard.OpenEquipChange", "wait 1");
		Assert.True(GameHost.Find<EquipChangeBoard>().IsOpenEquipChangeBoard());
	}

	[Fact]
	public void HouseHealsForGoldOrAnAdAndRefusesWithoutGold()
	{
		PlayedSlot(300);
		ToField();
		EnterBuilding(7);
		// The hero must already be hurt, or a heal would change nothing.
		Assert.True(Hero.GetStatusData().GetLifeRatio() < 1f);
		Run("HouseServiceBoard.BtnRecovery", "wait 3");
		Assert.EndsWith("Ｇ！", Shown("TXT_MOB_SERIF"));
		long life = Hero.GetStatusData().GetNowLife();
		// The test prices healing as missing life divided by 5, truncated. For example, max 1000
		// and now 873 cost 127 / 5 = 25.
		int price = (int)((Hero.GetStatusData().GetMaxLife() - life) / 5);
		// One gold short must leave life unchanged.
		Psd.mGemGold = price - 1;
		Run("HouseServiceBoard.BtnPay");
		Assert.Equal(life, Hero.GetStatusData().GetNowLife());

		// Ten gold over the price must heal fully and leave exactly 10.
		Psd.mGemGold = price + 10;
		Run("HouseServiceBoard.BtnPay");
		Assert.Equal(1f, Hero.GetStatusData().GetLifeRatio());
		Assert.Equal(10, Psd.mGemGold);
	}

	[Fact]
	public void HouseHealsThroughARewardedAd()
	{
		PlayedSlot(300);
		ToField();
		EnterBuilding(7);
		Assert.True(Hero.GetStatusData().GetLifeRatio() < 1f);
		// The ad route heals without any gold being set.
		Run("HouseServiceBoard.BtnRecovery", "HouseServiceBoard.BtnAd");
		Assert.Contains("[Ads] rewarded video shown: Finished", Out.ToString());
		Assert.Equal(1f, Hero.GetStatusData().GetLifeRatio());
	}

	[Fact]
	public void ApologyHouseOpensTheStorePage()
	{
		int distance = FieldParamMaster.GetApologyDistance();
		// A large gold total and a record at the apology distance let the warp reach it.
		PlayedSlot(1000000, record: distance);
		ToField();
		EnterBuilding(1);
		// Max picks the record distance, and the warp is paid by ad.
		Run("WarpInputBoard.BtnMaxPos", "WarpInputBoard.BtnWarp", "WarpInputBoard.BtnAd", "wait 2");
		Assert.Equal(distance, Psd.mCurrentPosition);
		WalkRight();
		BuildingEnterBoard board = GameHost.Find<BuildingEnterBoard>();
		Until(() => board.IsOpenBuildingEnterBoard(), 60, "walked onto the apology house");
		// The review button's opened URL is logged, which is what the assertion checks.
		Run("BuildingEnterBoard.BtnEnter", "wait 1", "ApologyBoard.BtnReview");
		Assert.Contains("[OpenURL] https://play.google.com/store/apps/details?id=com.example.game", Out.ToString());
	}

	[Fact]
	public void LeavingByButtonOrBackKeyRestoresFieldMusicAndPlayAndWritesTheSave()
	{
		PlayedSlot(300);
		ToField();
		EnterBuilding(1);
		// The back key leaves the room like the out button does.
		Run("key Escape", "wait 1");
		Assert.False(Room.IsOpenRoomBoard());
		Assert.StartsWith("[BGM] Sounds/BGM195", Out.ToString().Trim().Split('\n').Last(l => l.StartsWith("[BGM]")));
		// Play has resumed only if the hero actually moves after walking right.
		float x = Hero.GetPosX();
		WalkRight();
		Run("wait 0.5");
		Assert.NotEqual(x, Hero.GetPosX());

		Run("InputPanel.OnInputEnd", "InputPanel.OnInputStartDrag 40 480");
		Until(() => GameHost.Find<BuildingEnterBoard>().IsOpenBuildingEnterBoard(), 30, "walked back onto the warp point");
		Run("BuildingEnterBoard.BtnEnter", "wait 1", "RoomBoard.BtnOut", "wait 1");
		Assert.False(Room.IsOpenRoomBoard());
		// Position 1 reads back after Restart, so leaving by the out button wrote the save.
		Restart();
		Assert.Equal(1, Psd.mCurrentPosition);
	}

	[Fact]
	public void WarpPointChoosesWithinTheRecordPaysAndWarps()
	{
		// With a record of 20 the warp range tops out at 20 km.
		PlayedSlot(300, gold: 1000, record: 20);
		ToField();
		EnterBuilding(1);
		Run("WarpInputBoard.BtnMaxPos");
		Assert.Equal("20 KM", Shown("BF_WARP_POS_VALUE"));
		// Stepping past the maximum stays at 20.
		Run("WarpInputBoard.BtnNextPos");
		Assert.Equal("20 KM", Shown("BF_WARP_POS_VALUE"));
		Run("WarpInputBoard.BtnMinPos", "WarpInputBoard.BtnNextPos", "WarpInputBoard.BtnNextPos", "WarpInputBoard.BtnPrevPos");
		Assert.Equal("1 KM", Shown("BF_WARP_POS_VALUE"));
		Run("WarpInputBoard.BtnResetPos", "WarpInputBoard.BtnMaxPos", "WarpInputBoard.BtnWarp", "wait 3");
		// Warping 20 km is priced at 380G.
		Assert.Equal("３８０Ｇ", Shown("TXT_MOB_SERIF"));
		int gold = Psd.mGemGold;
		// 379, one short of 380, must leave the hero at position 1.
		Psd.mGemGold = 379;
		Run("WarpInputBoard.BtnPay", "wait 1");
		Assert.Equal(1, Psd.mCurrentPosition);
		Psd.mGemGold = gold;
		// The total distance is read before the warp so it can be shown unchanged afterwards.
		int walked = Psd.mTotalDistance;
		Run("WarpInputBoard.BtnPay", "wait 1");
		Assert.Equal(gold - 380, Psd.mGemGold);
		Assert.Equal(20, Psd.mCurrentPosition);
		// A warp is no walk.
		Assert.Equal(walked, Psd.mTotalDistance);
		Assert.False(Room.IsOpenRoomBoard());
	}
}
