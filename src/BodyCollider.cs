/*
 * Turns 2D trigger contacts of the hero's body collider into WorldManager calls. Only a collider
 * with both USER_HERO and WORLD_MANAGER set reports anything. On entry it checks the other
 * collider for a live monster, then a building, then a gem. On exit it reports buildings only, so
 * WorldManager can tell when the hero leaves one.
 */
using UnityEngine;

//==========================================================================================
public class BodyCollider : MonoBehaviour
{
	//==========================================================================================
	// ワールド
	public WorldManager WORLD_MANAGER;

	//==========================================================================================
	// オブジェクト
	public UnitHero     USER_HERO;
	public UnitMonster  USER_MONSTER;
	public UnitBuilding USER_BUILDING;
	public UnitGem      USER_GEM;

	//==========================================================================================
	// 武器、防具などはコライダーが無いので、対象に含めない
	private void OnTriggerEnter2D(Collider2D collision)
	{
		// ユーザーが不正な場合、終了
		if (USER_HERO == null || WORLD_MANAGER == null) {
			return;
		}
		BodyCollider target = collision.GetComponent<BodyCollider>();
		if (target != null) {
			// A dead monster is skipped, and the building and gem checks on that same collider
			// still run.
			if (target.USER_MONSTER != null && target.USER_MONSTER.GetStatusData().IsLive()) {	// オブジェクトは生きているかチェックする
				WORLD_MANAGER.PlayerHit2Monster(target.USER_MONSTER);
			} else if (target.USER_BUILDING != null) {
				WORLD_MANAGER.PlayerHit2Building(target.USER_BUILDING, true);
			}
			else if (target.USER_GEM != null) {
				WORLD_MANAGER.PlayerHit2Gem(target.USER_GEM, true);
			}
		}
	}
	private void OnTriggerExit2D(Collider2D collision)	// 建物から離れたら通知する
	{
		if (USER_HERO == null || WORLD_MANAGER == null) {
			return;
		}
		BodyCollider target = collision.GetComponent<BodyCollider>();
		if (target != null && target.USER_BUILDING != null) {
			WORLD_MANAGER.PlayerHit2Building(target.USER_BUILDING, false);
		}
	}
}
