using System.IO;
using Xunit;

/// <summary>The save rule every job rests on: Global's own Save* calls, read back by a new Global.</summary>
public class SaveTests : GameTest
{
	[Fact]
	public void SavedSlotAndSystemDataReadBackAfterRestart_AndBackupIsReadWhenMainFileIsMissing()
	{
		Global.Instance.LoadGameSaveData(2);
		var hero = new HeroStatusData();
		hero.DataCopyFromPlayerSaveData(Global.Instance.GetPlayerSD());
		hero.AddExp(1000);
		Global.Instance.GetPlayerSD().mPlayerName = "TARO";
		Global.Instance.ReserveSavePlayerSd();
		Global.Instance.SavePlayerSD(hero);
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel(WeaponId.ID.STAFF, 7);
		Global.Instance.SaveAllBoxSD();
		Global.Instance.GetSetSD().SetWeaponArmorShield(0, WeaponId.ID.STAFF, ArmorId.ID.ROBE, ShieldId.ID.BUCKLER);
		Global.Instance.SaveSetSD();
		Global.Instance.GetSystemSD().mVolumeSe = 3;
		Global.Instance.GetSystemSD().mLastPlaySaveIndex = 2;
		Global.Instance.SaveSystemSD();
		int level = hero.GetLevel();
		Assert.True(level > 1);

		GameHost.Shutdown();
		Global.Instance.LoadGameSaveData(2);
		Assert.Equal(3, Global.Instance.GetSystemSD().mVolumeSe);
		Assert.Equal(level, Global.Instance.GetPlayerSD().mLevel);
		Assert.Equal("TARO", Global.Instance.GetPlayerSD().mPlayerName);
		Assert.Equal(7, Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(WeaponId.ID.STAFF));
		Assert.Equal(ArmorId.ID.ROBE, Global.Instance.GetSetSD().GetArmor(0));

		// A second save moves the first to _bk; with the main file gone, the _bk copy is read.
		Global.Instance.GetPlayerSD().mPlayerName = "JIRO";
		Global.Instance.ReserveSavePlayerSd();
		Global.Instance.SavePlayerSD(hero);
		File.Delete(Path.Combine(DIR, "minsla2_psd.bytes"));
		GameHost.Shutdown();
		Global.Instance.LoadGameSaveData(2);
		Assert.Equal("TARO", Global.Instance.GetPlayerSD().mPlayerName);
		// Another slot was never written.
		Global.Instance.LoadGameSaveData(0);
		Assert.Equal("PLAYER1", Global.Instance.GetPlayerSD().mPlayerName);
	}
}
