using System;
using Xunit;

/// <summary>Helpers for the jobs played on the field.</summary>
public abstract class PlayTest : GameTest
{
	protected static UnitHero Hero { get { return GameHost.Find<UnitHero>(); } }
	protected static PlayerSaveData Psd { get { return Global.Instance.GetPlayerSD(); } }

	/// <summary>Starts at the castle and leaves it.</summary>
	protected void ToField()
	{
		Host.Start();
		Run("wait 3", "RoomBoard.BtnOut", "wait 1");
	}

	/// <summary>A slot played before: the given stat points (300 wins its fights) and, unless
	/// auto is 0, an automatic point (no board at a level-up).</summary>
	protected static void PlayedSlot(int points, int luck = 1, int gold = 0, int record = 0, int level = 1, int auto = 1)
	{
		Global.Instance.LoadGameSaveData(0);
		Psd.mLevel = level;
		Psd.mGemGold = gold;
		Psd.mRecordPosition = record;
		Psd.mStPtPow = points;
		Psd.mStPtVit = points;
		Psd.mStPtLuk = luck;
		Psd.mAutoPtPow = auto;
		var hero = new HeroStatusData();
		hero.DataCopyFromPlayerSaveData(Psd);
		hero.ChangeWeapon(WeaponId.ID.LONGSWORD, 2);
		hero.ChangeArmor(ArmorId.ID.BRONZEARMOR, 2);
		hero.ChangeShield(ShieldId.ID.BRONZESHIELD, 2);
		Global.Instance.ReserveSavePlayerSd();
		Global.Instance.SavePlayerSD(hero);
		GameHost.Shutdown();
	}

	/// <summary>Runs frames until the condition holds; the test fails if it does not within the time.</summary>
	protected void Until(Func<bool> condition, float seconds, string why)
	{
		for (float t = 0; t < seconds && !condition(); t += 0.1f) Run("wait 0.1");
		Assert.True(condition(), why);
	}

	protected void WalkRight() { Run("InputPanel.OnInputStartDrag 600 480"); }

	protected void ReachDistance(int distance)
	{
		WalkRight();
		Until(() => Psd.mCurrentPosition == distance, 60 * distance, "reached " + distance);
	}

	/// <summary>Plays a level-5 slot (23 points given, no automatic points) until its level-up
	/// board opens, with 7 points to give.</summary>
	protected StPtAssignmentBoard PlayToLevelUpBoard()
	{
		PlayedSlot(10, level: 5, auto: 0);
		ToField();
		WalkRight();
		StPtAssignmentBoard board = GameHost.Find<StPtAssignmentBoard>();
		Until(() => board.IsOpenStPtAssignmentBoard(), 60, "level up");
		return board;
	}
}
