/*
 * Holds a fixed table that maps each listed skill id to its parameter record, and returns those
 * records by id. A static collection initializer builds the table once, when the class is first
 * used. Nothing in this class adds, removes or replaces entries after that. Each record holds a
 * type category, an English short name, a Japanese name, four integers, and an English and a
 * Japanese description. Callers use GetParam, which returns the matching record, or the ZERO
 * record for an id with no entry.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every member is static, so the table and the lookup are shared by all callers rather than held
/// per instance.
/// </summary>
public class SkillParamMaster {
	/// <summary>
	/// Each entry repeats its key as the first constructor argument, so a new or changed row must
	/// keep the two ids the same. The initializer calls Dictionary.Add for every pair, so a
	/// duplicate key throws ArgumentException while the type is being initialized. Callers would
	/// then see a TypeInitializationException on first use instead of a clear error here. The
	/// integer columns follow patterns by type. The stat rows of ADD_PERCENT use 2,1,5,6, and the
	/// elemental ADD_VALUE rows use 2,1,10,4. The remaining ADD_PERCENT rows use 2,2,5,6, and every
	/// SPECIAL row ends in 0,0,1 with a first value of 2, 3 or 4. The ZERO row, with "-" names,
	/// type ZERO and integers 1,0,0,1, is the record GetParam falls back to, so it must stay in the
	/// table.
	/// </summary>
	private static readonly Dictionary<SkillId.ID, SkillParamData> PARAM_MAP = new Dictionary<SkillId.ID, SkillParamData>() {
		{ SkillId.ID.ZERO, new SkillParamData(
			SkillId.ID.ZERO, SkillTypeId.ID.ZERO,
			"-", "－", 1, 0, 0, 1,
			"-", "－"
		) },
		{ SkillId.ID.ADD_HP, new SkillParamData(
			SkillId.ID.ADD_HP, SkillTypeId.ID.ADD_PERCENT,
			"HP", "最大HP", 2, 1, 5, 6,
			"MAX HP UP", "最大HPが上がる"
		) },
		{ SkillId.ID.ADD_ATK, new SkillParamData(
			SkillId.ID.ADD_ATK, SkillTypeId.ID.ADD_PERCENT,
			"ATK", "物攻", 2, 1, 5, 6,
			"PHYSICAL ATTACK UP", "物理攻撃力が上がる"
		) },
		{ SkillId.ID.ADD_DEF, new SkillParamData(
			SkillId.ID.ADD_DEF, SkillTypeId.ID.ADD_PERCENT,
			"DEF", "物防", 2, 1, 5, 6,
			"PHYSICAL DEFENSE UP", "物理防御力が上がる"
		) },
		{ SkillId.ID.ADD_INT, new SkillParamData(
			SkillId.ID.ADD_INT, SkillTypeId.ID.ADD_PERCENT,
			"INT", "属攻", 2, 1, 5, 6,
			"ELEMENTAL ATTACK UP", "属性攻撃力が上がる"
		) },
		{ SkillId.ID.ADD_MEN, new SkillParamData(
			SkillId.ID.ADD_MEN, SkillTypeId.ID.ADD_PERCENT,
			"MEN", "属防", 2, 1, 5, 6,
			"ELEMENTAL DEFENSE UP", "属性防御力が上がる"
		) },
		{ SkillId.ID.ADD_SPD, new SkillParamData(
			SkillId.ID.ADD_SPD, SkillTypeId.ID.ADD_PERCENT,
			"SPD", "速さ", 2, 1, 5, 6,
			"SPEED UP", "速さが上がる"
		) },
		{ SkillId.ID.ADD_LUK, new SkillParamData(
			SkillId.ID.ADD_LUK, SkillTypeId.ID.ADD_PERCENT,
			"LUK", "運気", 2, 1, 5, 6,
			"LUCKY UP", "運気が上がる"
		) },
		{ SkillId.ID.ADD_FIRE, new SkillParamData(
			SkillId.ID.ADD_FIRE, SkillTypeId.ID.ADD_VALUE,
			"FIRE", "火属性", 2, 1, 10, 4,
			"FIRE ELEMENTAL UP", "火属性値が上がる"
		) },
		{ SkillId.ID.ADD_WATER, new SkillParamData(
			SkillId.ID.ADD_WATER, SkillTypeId.ID.ADD_VALUE,
			"WATER", "水属性", 2, 1, 10, 4,
			"WATER ELEMENTAL UP", "水属性値が上がる"
		) },
		{ SkillId.ID.ADD_LEAF, new SkillParamData(
			SkillId.ID.ADD_LEAF, SkillTypeId.ID.ADD_VALUE,
			"LEAF", "木属性", 2, 1, 10, 4,
			"LEAF ELEMENTAL UP", "木属性値が上がる"
		) },
		{ SkillId.ID.ADD_LIGHT, new SkillParamData(
			SkillId.ID.ADD_LIGHT, SkillTypeId.ID.ADD_VALUE,
			"LIGHT", "光属性", 2, 1, 10, 4,
			"LIGHT ELEMENTAL UP", "光属性値が上がる"
		) },
		{ SkillId.ID.ADD_DARK, new SkillParamData(
			SkillId.ID.ADD_DARK, SkillTypeId.ID.ADD_VALUE,
			"DARK", "闇属性", 2, 1, 10, 4,
			"DARK ELEMENTAL UP", "闇属性値が上がる"
		) },
		{ SkillId.ID.ADD_MOVE, new SkillParamData(
			SkillId.ID.ADD_MOVE, SkillTypeId.ID.ADD_LEVEL,
			"MOVE", "移動速度", 2, 1, 5, 6,
			"MOVE SPEED LV UP", "移動速度Lvが上がる"
		) },
		{ SkillId.ID.ADD_TACKLE, new SkillParamData(
			SkillId.ID.ADD_TACKLE, SkillTypeId.ID.ADD_LEVEL,
			"TACKLE", "衝突耐性", 2, 1, 5, 6,
			"TACKLE LV UP", "衝突耐性Lvが上がる"
		) },
		{ SkillId.ID.LUCKY_PUNCH, new SkillParamData(
			SkillId.ID.LUCKY_PUNCH, SkillTypeId.ID.LEVEL,
			"LUCKY PUNCH", "ラッキーパンチ", 2, 1, 1, 4,
			"ENHANCEMENT OF ATK BY LUK", "幸運が物攻に影響する"
		) },
		{ SkillId.ID.ACROBAT, new SkillParamData(
			SkillId.ID.ACROBAT, SkillTypeId.ID.LEVEL,
			"ACROBAT", "曲芸", 2, 1, 1, 4,
			"ENHANCEMENT OF ATK BY SPD", "敏捷が物攻に影響する"
		) },
		{ SkillId.ID.BODYSLAM, new SkillParamData(
			SkillId.ID.BODYSLAM, SkillTypeId.ID.LEVEL,
			"BODYSLAM", "体当たり", 2, 1, 1, 4,
			"ENHANCEMENT OF ATK BY VIT", "体力が物攻に影響する"
		) },
		{ SkillId.ID.TACTICS, new SkillParamData(
			SkillId.ID.TACTICS, SkillTypeId.ID.LEVEL,
			"TACTICS", "戦術", 2, 1, 1, 4,
			"ENHANCEMENT OF ATK BY INT", "知力が物攻に影響する"
		) },
		{ SkillId.ID.FENG_SHUI, new SkillParamData(
			SkillId.ID.FENG_SHUI, SkillTypeId.ID.LEVEL,
			"FENG SHUI", "風水術", 2, 1, 1, 4,
			"ENHANCEMENT OF LUK BY INT", "知力が運気に影響する"
		) },
		{ SkillId.ID.HEAT_SABER, new SkillParamData(
			SkillId.ID.HEAT_SABER, SkillTypeId.ID.LEVEL,
			"HEAT SABER", "ヒートセイバー", 2, 1, 1, 3,
			"ENHANCEMENT OF ATK BY FIRE", "火属性値が物攻に影響する"
		) },
		{ SkillId.ID.AQUA_SABER, new SkillParamData(
			SkillId.ID.AQUA_SABER, SkillTypeId.ID.LEVEL,
			"AQUA SABER", "アクアセイバー", 2, 1, 1, 3,
			"ENHANCEMENT OF ATK BY WATER", "水属性値が物攻に影響する"
		) },
		{ SkillId.ID.EARTH_SABER, new SkillParamData(
			SkillId.ID.EARTH_SABER, SkillTypeId.ID.LEVEL,
			"EARTH SABER", "アースセイバー", 2, 1, 1, 3,
			"ENHANCEMENT OF ATK BY LEAF", "地属性値が物攻に影響する"
		) },
		{ SkillId.ID.HOLY_SABER, new SkillParamData(
			SkillId.ID.HOLY_SABER, SkillTypeId.ID.LEVEL,
			"HOLY SABER", "ホーリーセイバー", 2, 1, 1, 3,
			"ENHANCEMENT OF ATK BY LIGHT", "光属性値が物攻に影響する"
		) },
		{ SkillId.ID.BLACK_SABER, new SkillParamData(
			SkillId.ID.BLACK_SABER, SkillTypeId.ID.LEVEL,
			"BLACK SABER", "ブラックセイバー", 2, 1, 1, 3,
			"ENHANCEMENT OF ATK BY DARK", "闇属性値が物攻に影響する"
		) },
		{ SkillId.ID.COUNTER, new SkillParamData(
			SkillId.ID.COUNTER, SkillTypeId.ID.LEVEL,
			"COUNTER", "カウンター", 2, 1, 1, 5,
			"DAMAGE TO EACH OTHER", "ダメージ時敵にもダメージを与える"
		) },
		{ SkillId.ID.REFLECTION, new SkillParamData(
			SkillId.ID.REFLECTION, SkillTypeId.ID.LEVEL,
			"REFLECTION", "ダメージ反射", 2, 1, 1, 5,
			"REFLECT DAMAGE", "受けたダメージを相手にも与える"
		) },
		{ SkillId.ID.POISON_ATTACK, new SkillParamData(
			SkillId.ID.POISON_ATTACK, SkillTypeId.ID.PERCENT,
			"POISON ATTACK", "毒攻撃", 2, 2, 5, 6,
			"REDUCE THE DEF & MEN", "敵の防御力を下げる"
		) },
		{ SkillId.ID.STUN_ATTACK, new SkillParamData(
			SkillId.ID.STUN_ATTACK, SkillTypeId.ID.PERCENT,
			"STUN ATTACK", "麻痺攻撃", 2, 2, 5, 6,
			"DELAY THE ENEMYS ATTACK", "敵の攻撃待機時間をリセットする"
		) },
		{ SkillId.ID.CRITICAL_UP, new SkillParamData(
			SkillId.ID.CRITICAL_UP, SkillTypeId.ID.ADD_PERCENT,
			"CRITICAL", "クリティカル率", 2, 2, 5, 6,
			"INCREASE CRITICAL HIT", "クリティカルヒット率が上がる"
		) },
		{ SkillId.ID.EXP_UP, new SkillParamData(
			SkillId.ID.EXP_UP, SkillTypeId.ID.ADD_PERCENT,
			"EXP", "経験値", 2, 2, 5, 6,
			"EXP UP", "獲得経験値が上がる"
		) },
		{ SkillId.ID.DROP_UP, new SkillParamData(
			SkillId.ID.DROP_UP, SkillTypeId.ID.ADD_PERCENT,
			"DROP RATIO", "ドロップ確率", 2, 2, 5, 6,
			"INCREASE DROP PROBABILITY", "宝箱のドロップ確率が上がる"
		) },
		{ SkillId.ID.GOLD_UP, new SkillParamData(
			SkillId.ID.GOLD_UP, SkillTypeId.ID.ADD_VALUE,
			"GOLD DROP", "お金ドロップ", 2, 2, 1, 5,
			"INCREASE DROP GOLD", "倒した敵から得られるＧが上がる"
		) },
		{ SkillId.ID.DEATH_MARCH, new SkillParamData(
			SkillId.ID.DEATH_MARCH, SkillTypeId.ID.SPECIAL,
			"DEATH MARCH", "デスマーチ", 2, 0, 0, 1,
			"AUTO MOVE", "進行方向に軽く入力すると自動移動"
		) },
		{ SkillId.ID.PROVOKE, new SkillParamData(
			SkillId.ID.PROVOKE, SkillTypeId.ID.SPECIAL,
			"PROVOKE", "挑発", 2, 0, 0, 1,
			"ENEMIES EVERYWHERE", "敵の出現率が上がる"
		) },
		{ SkillId.ID.RUSH, new SkillParamData(
			SkillId.ID.RUSH, SkillTypeId.ID.SPECIAL,
			"RUSH", "突進", 3, 0, 0, 1,
			"POWER UP BY KEEP ON MOVING", "前進し続けることで攻撃力が上がる"
		) },
		{ SkillId.ID.ESCAPE, new SkillParamData(
			SkillId.ID.ESCAPE, SkillTypeId.ID.SPECIAL,
			"ESCAPE", "逃げ腰", 2, 0, 0, 1,
			"KNOCKBACK AT ATK IS LARGE", "攻撃時のノックバックが大きくなる"
		) },
		{ SkillId.ID.GUTS, new SkillParamData(
			SkillId.ID.GUTS, SkillTypeId.ID.SPECIAL,
			"GUTS", "根性", 2, 0, 0, 1,
			"MAY AVOID DEATH", "確率で即死を回避する"
		) },
		{ SkillId.ID.FULL_GUARD, new SkillParamData(
			SkillId.ID.FULL_GUARD, SkillTypeId.ID.SPECIAL,
			"FULL GUARD", "フルガード", 3, 0, 0, 1,
			"DEF UP & ATK DOWN", "物攻を犠牲にして物防が上がる"
		) },
		{ SkillId.ID.NO_GUARD, new SkillParamData(
			SkillId.ID.NO_GUARD, SkillTypeId.ID.SPECIAL,
			"NO GUARD", "ノーガード", 3, 0, 0, 1,
			"ATK UP & DEF DOWN", "物防を犠牲にして物攻が上がる"
		) },
		{ SkillId.ID.WALL, new SkillParamData(
			SkillId.ID.WALL, SkillTypeId.ID.SPECIAL,
			"WALL", "ウォール", 3, 0, 0, 1,
			"DEF UP & MEN DOWN", "属防を犠牲にして物防が上がる"
		) },
		{ SkillId.ID.MAGIC_BARRIER, new SkillParamData(
			SkillId.ID.MAGIC_BARRIER, SkillTypeId.ID.SPECIAL,
			"MAGIC BARRIER", "マジックバリア", 3, 0, 0, 1,
			"MEN UP & DEF DOWN", "物防を犠牲にして属防が上がる"
		) },
		{ SkillId.ID.MINDLESSLY, new SkillParamData(
			SkillId.ID.MINDLESSLY, SkillTypeId.ID.SPECIAL,
			"MINDLESSLY", "必死", 3, 0, 0, 1,
			"SPD UP & INT MEN DOWN", "属攻・防を犠牲にして速さが上がる"
		) },
		{ SkillId.ID.LUK_ASSIGNMENT, new SkillParamData(
			SkillId.ID.LUK_ASSIGNMENT, SkillTypeId.ID.SPECIAL,
			"LUK ASSIGNMENT", "運も実力", 4, 0, 0, 1,
			"LUK DOWN & OTHER UP", "運気を他のステータス値に変換する"
		) },
		{ SkillId.ID.WEAK_UP, new SkillParamData(
			SkillId.ID.WEAK_UP, SkillTypeId.ID.SPECIAL,
			"WEAK UP", "弱点特効", 2, 0, 0, 1,
			"STRONG AGAINST WEAKNESS", "弱点属性に与えるダメージが増える"
		) },
		{ SkillId.ID.RESISTANCE_UP, new SkillParamData(
			SkillId.ID.RESISTANCE_UP, SkillTypeId.ID.SPECIAL,
			"RESISTANCE UP", "耐性強化", 2, 0, 0, 1,
			"OVERCOME THE WEAKNESSES", "弱点属性から受けるダメージが減る"
		) },
		{ SkillId.ID.SURPRISE_ATTACK, new SkillParamData(
			SkillId.ID.SURPRISE_ATTACK, SkillTypeId.ID.SPECIAL,
			"SURPRISE ATTACK", "不意打ち", 2, 0, 0, 1,
			"POWERFUL FIRST HIT", "初撃で与える物理ダメージが増える"
		) },
		{ SkillId.ID.FINISH_ATTACK, new SkillParamData(
			SkillId.ID.FINISH_ATTACK, SkillTypeId.ID.SPECIAL,
			"FINISH ATTACK", "とどめ", 2, 0, 0, 1,
			"POWERFUL LAST HIT", "あと2発で倒せる敵を仕留める"
		) },
		{ SkillId.ID.RANDOM_ATTACK, new SkillParamData(
			SkillId.ID.RANDOM_ATTACK, SkillTypeId.ID.SPECIAL,
			"RANDOM ATTACK", "ランダムアタック", 2, 0, 0, 1,
			"RANDOM ATTACK DAMAGE", "物理ダメージがランダムにばらつく"
		) },
		{ SkillId.ID.POWER_STEP, new SkillParamData(
			SkillId.ID.POWER_STEP, SkillTypeId.ID.SPECIAL,
			"POWER STEP", "パワーステップ", 2, 0, 0, 1,
			"STEP ATTACK DAMAGE UP", "移動開始時の攻撃力が高くなる"
		) },
		{ SkillId.ID.SPEED_STEP, new SkillParamData(
			SkillId.ID.SPEED_STEP, SkillTypeId.ID.SPECIAL,
			"SPEED STEP", "スピードステップ", 2, 0, 0, 1,
			"STEP MOVE SPEED UP", "移動開始時の移動性能が上がる"
		) },
		{ SkillId.ID.VERVE, new SkillParamData(
			SkillId.ID.VERVE, SkillTypeId.ID.SPECIAL,
			"VERVE", "元気", 2, 0, 0, 1,
			"POWER UP NEAR MAX HP", "残りＨＰが多いほど攻撃力が上がる"
		) },
		{ SkillId.ID.RAGE, new SkillParamData(
			SkillId.ID.RAGE, SkillTypeId.ID.SPECIAL,
			"RAGE", "怒り", 2, 0, 0, 1,
			"POWER UP NEAR DEATH", "ＨＰが減るほど攻撃力が増える"
		) },
		{ SkillId.ID.GUARD_POSE, new SkillParamData(
			SkillId.ID.GUARD_POSE, SkillTypeId.ID.SPECIAL,
			"GUARD POSE", "ガードポーズ", 3, 0, 0, 1,
			"GUARD STATE AT NEUTRAL", "未入力時にガード体制をとる"
		) },
		{ SkillId.ID.LOVELY, new SkillParamData(
			SkillId.ID.LOVELY, SkillTypeId.ID.SPECIAL,
			"LOVELY", "甘えん坊", 3, 0, 0, 1,
			"KING SPOILS YOU", "王様が優しくしてくれる"
		) },
	};
	
	
	/// <summary>
	/// Looks up the record for an id and never returns null, because every stored value is a
	/// freshly constructed record and any miss falls back to ZERO. For example,
	/// GetParam(SkillId.ID.RUSH) returns the SPECIAL record named "RUSH" with integers 3,0,0,1. An
	/// id value that has no row, such as one cast from an unlisted integer, returns the ZERO record
	/// instead of throwing. Callers that need to tell "unknown" from a real skill can check whether
	/// the returned record is the ZERO one.
	/// </summary>
	public static SkillParamData GetParam( SkillId.ID id ) {
		// The Dictionary indexer throws KeyNotFoundException for a missing key, so this check is
		// what turns a miss into the fallback below. It costs a second hash lookup on a hit;
		// TryGetValue would combine the check and the fetch into one lookup.
		if( PARAM_MAP.ContainsKey( id ) ) {
			// The key is known to be present at this point, so this indexer access cannot throw.
			return PARAM_MAP[id];
		}
		// This reached-on-miss path itself uses the indexer with no guard. If the ZERO row were
		// removed from the table, every unknown id would throw KeyNotFoundException here instead
		// of returning a placeholder. With the table as written, an unknown id yields the record
		// whose names are "-" and "－" and whose type is SkillTypeId.ID.ZERO.
		return PARAM_MAP[SkillId.ID.ZERO];
	}
}
