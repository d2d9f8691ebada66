/*
 * Plays the field with taps, drags and frame waits, and checks movement, area changes, fights,
 * drops, level-ups, the boss, death and the pause save. Most tests first write a slot with
 * PlayedSlot, where 300 stat points win the fights and 1 point loses them. They enter with ToField
 * and walk with WalkRight. Until and ReachDistance advance time in waits of 0.1 seconds until the
 * save data or the screen text reaches a state, and fail with the given reason if it is not
 * reached in time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The field's jobs: the hero meets monsters, gems and buildings only through the
/// stand-in's trigger overlaps, as in the game.</summary>
public class FieldTests : PlayTest
{
	[Fact]
	public void TapsMoveTheHeroEachWayAndTheSlideBarMovesTheCentre()
	{
		ToField();
		float x = Hero.GetPosX();
		// A tap right of the screen's centre walks the hero right.
		Run("InputPanel.OnInputStartTap 600 480", "wait 0.3");
		Assert.True(Hero.GetPosX() > x);
		Run("InputPanel.OnInputEnd", "wait 1");
		x = Hero.GetPosX();
		Run("wait 1");
		// After release the hero settles, so a further second leaves its position unchanged.
		Assert.Equal(x, Hero.GetPosX());

		Run("set InputPanel.SLIDER.value 0.95", "InputPanel.MoveSlideBar");
		// Set to 0.95 and applied, the slider reads back 0.85.
		Assert.Equal(0.85f, GameHost.Find<InputPanel>().SLIDER.value);
		// Right of the screen's centre, but left of the moved one.
		Run("InputPanel.OnInputStartTap 400 480", "wait 0.3");
		Assert.True(Hero.GetPosX() < x);
	}

	[Fact]
	public void WalkingOutAtTheEdgesChangesArea()
	{
		PlayedSlot(300);
		ToField();
		// Reaching area 1 sets the shown distance and the record and starts BGM195.
		ReachDistance(1);
		Assert.Equal("1km", Shown("GemBoard/BSF_DISTANCE"));
		Assert.Equal("1KM", Shown("BSF_RECORD_DISTANCE"));
		Assert.Contains("[BGM] Sounds/BGM195", Out.ToString());
		ReachDistance(2);
		Assert.Equal("1KM", Shown("BSF_SUM_DISTANCE"));

		Run("InputPanel.OnInputEnd", "InputPanel.OnInputStartDrag 40 480");
		// Releasing and then dragging at the left edge walks back. The hero has 120 seconds to
		// reach area 0.
		Until(() => Psd.mCurrentPosition == 0, 120, "back at the base");
		WorldManager world = GameHost.Find<WorldManager>();
		Assert.True(world.UNIT_BUILDING.gameObject.activeSelf);
		Assert.Equal(BuildingId.ID.KINGS_CASTLE, world.UNIT_BUILDING.GetBuildingId());
		Assert.True(world.FLOOR_EDGE.gameObject.activeSelf);
		// The record now shows the furthest area reached, 2.
		Assert.Equal("2KM", Shown("BSF_RECORD_DISTANCE"));
	}

	[Fact]
	public void ContactGivesAnExchangeWithLabelsEnemyBoardAndLifeBar()
	{
		PlayedSlot(1);
		ToField();
		// With 1 stat point the hero meets a monster and loses the exchange.
		WalkRight();
		EnemyBoard enemy = GameHost.Find<EnemyBoard>();
		Until(() => enemy.IsOpenEnemyBoard(), 30, "enemy board opened");
		Assert.NotEmpty(Shown("EnemyBoard/BSF_LIFE"));
		// At least one damage label is active and has children.
		Assert.Contains(GameHost.Find<WorldManager>().LIST_DMG_LBL, l => l.gameObject.activeInHierarchy && l.transform.Cast<Transform>().Any());
		Until(() => Shown("LifeBoard_main/BSF_VALUE") != "HP:50", 60, "the hero was hit");

		WorldManager world = GameHost.Find<WorldManager>();
		// mBattleTarget is private, so it is read by reflection. It must hold the first enabled,
		// live monster in the list.
		object target = typeof(WorldManager).GetField("mBattleTarget", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(world);
		Assert.Same(world.LIST_UNIT_MNS.FirstOrDefault(m => m.IsObjEnable() && m.GetStatusData().IsLive()), ((BattleTargetData)target).GetTarget());
	}

	[Fact]
	public void KillingGivesExpGoldAndCountsTheKill()
	{
		PlayedSlot(300);
		ToField();
		WalkRight();
		Until(() => Psd.mTotalKillNum > 0, 30, "a monster killed");
		Assert.Equal("1", Shown("BSF_KILL_NUM"));
		Assert.NotEqual("20EXP", Shown("BSF_NEXT_LEVEL"));
		// The gold shown changes only once a drop is picked up, which needs its own wait.
		Until(() => Shown("BSF_GOLD") != "0G", 30, "gold picked up");
	}

	[Fact]
	public void DropsPutEquipmentIntoTheBoxWithALogLine()
	{
		// Luck is also 300 here.
		PlayedSlot(300, 300);
		ToField();
		WalkRight();
		// Counts items over all five boxes. The slot starts with three, so a higher count means
		// something dropped.
		Func<int> owned = () => Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).CountHasWeaponNum() + Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).CountHasArmorNum()
			+ Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).CountHasShieldNum() + Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).CountHasAccessoryNum()
			+ Global.Instance.GetBoxSD(EquipPartId.ID.PET).CountHasPetNum();
		// Back and forth over the near areas, where this hero wins every fight.
		for (int t = 0; t < 900 && owned() == 3; t++) {
			Run("wait 1");
			// The hero turns back at area 4 and forward again at area 1, for up to 900 seconds.
			if (Psd.mCurrentPosition >= 4) Run("InputPanel.OnInputEnd", "InputPanel.OnInputStartDrag 40 480");
			if (Psd.mCurrentPosition <= 1) WalkRight();
		}
		Assert.True(owned() > 3, "an equipment dropped");
		Assert.Contains(GameHost.Find<LogBoard>().LIST_TXT_LINE, l => l.text.Contains(" from ") || l.text.Contains("becomes a pet"));
	}

	[Fact]
	public void LevelUpOpensTheBoardWhosePointsStayInRange()
	{
		// The board opens with 7 points, and POW stands at 10.
		StPtAssignmentBoard board = PlayToLevelUpBoard();
		Assert.Equal("7pt", Shown("BSF_REST_PT"));
		// Lowering POW below its given 10 is refused.
		Run("StPtAssignmentBoard.BtnStPtPow false");
		Assert.Equal("10", Shown("DataBoard/BSF_POW"));
		// Eight raises stop at 17 with 0 points left: the seventh raise spends the last point, and
		// the eighth is refused.
		for (int i = 0; i < 8; i++) Run("StPtAssignmentBoard.BtnStPtPow true");
		Assert.Equal("17", Shown("DataBoard/BSF_POW"));
		Assert.Equal("0pt", Shown("BSF_REST_PT"));
		Run("StPtAssignmentBoard.BtnOk", "wait 1", "pause");
		Assert.False(board.IsOpenStPtAssignmentBoard());
		Restart();
		// After pause and Restart, the saved POW is 17.
		Assert.Equal(17, Psd.mStPtPow);
	}

	[Fact]
	public void BossRoomShowsTheBossAndKillingItUnlocksTheNextDistance()
	{
		PlayedSlot(300);
		ToField();
		ReachDistance(8);
		WorldManager world = GameHost.Find<WorldManager>();
		// In area 8 the boss is at list index 8, and the monsters at 4 to 6 are also enabled.
		UnitMonster boss = world.LIST_UNIT_MNS[8];
		Assert.True(boss.GetStatusData().IsBoss() && boss.IsObjEnable());
		Assert.All(new[] { 4, 5, 6 }, i => Assert.True(world.LIST_UNIT_MNS[i].IsObjEnable()));
		// The field name changes to "VS " and the boss's name once the boss is fought.
		Until(() => (Shown("TXT_FIELD_NAME_MAIN") ?? "").StartsWith("VS "), 60, "the guardians fell and the boss is fought");
		Assert.Equal("VS " + boss.GetStatusData().GetParam().mNameEng, Shown("TXT_FIELD_NAME_MAIN"));
		Assert.Contains("[BGM] Sounds/BGM210", Out.ToString());
		// Killing the boss raises the furthest area to 9.
		Until(() => Psd.mMaxPosition == 9, 120, "boss killed");
		Run("wait 1");
		Assert.Contains("[SE] Sounds/ME046", Out.ToString());
	}

	[Fact]
	public void DeathPlaysTheJingleOpensTheLogAndReturnsToTheBase()
	{
		PlayedSlot(1);
		ToField();
		WalkRight();
		// With 1 stat point the hero dies within 300 seconds, and the jingle is played.
		Until(() => !Hero.GetStatusData().IsLive(), 300, "the hero died");
		Assert.Contains("[SE] Sounds/ME049", Out.ToString());
		LogBoard log = GameHost.Find<LogBoard>();
		Until(() => log.IsOpenLogBoard(true), 10, "log opened");
		// Once the log is open, a tap closes it and the hero is back at the castle.
		Run("InputPanel.OnInputEnd", "InputPanel.OnInputStartTap 600 480");
		Until(() => Psd.mCurrentPosition == 0 && GameHost.Find<RoomBoard>().IsOpenRoomBoard(), 10, "back at the castle");
	}

	[Fact]
	public void PauseWritesTheReservedSaveAndARestartContinuesThere()
	{
		PlayedSlot(300);
		ToField();
		ReachDistance(2);
		Run("InputPanel.OnInputEnd", "wait 1");
		// Gold, level and the pets and weapons owned are recorded before pause.
		string gold = Shown("BSF_GOLD");
		int level = Hero.GetStatusData().GetLevel();
		int owned = Global.Instance.GetBoxSD(EquipPartId.ID.PET).CountHasPetNum() + Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).CountHasWeaponNum();
		Run("pause");
		// Restart must bring back area 2 and the values recorded before pause.
		Restart();
		Run("wait 3");
		Assert.Equal("2km", Shown("GemBoard/BSF_DISTANCE"));
		Assert.Equal(gold, Shown("BSF_GOLD"));
		Assert.Equal(level, Hero.GetStatusData().GetLevel());
		Assert.Equal(owned, Global.Instance.GetBoxSD(EquipPartId.ID.PET).CountHasPetNum() + Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).CountHasWeaponNum());
	}
}
