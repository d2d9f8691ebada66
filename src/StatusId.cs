/// <summary>
/// Seven status identifiers followed by NUM, whose value GetSize returns as the count. GetName
/// gives each status an English or Japanese label, and an empty string for NUM.
/// </summary>
public class StatusId {

	public enum ID {
		HP,
		ATK,
		DEF,
		INT,
		MEN,
		SPD,
		LUK,

		NUM,
	}

	public static int GetSize () {
		return (int)ID.NUM;
	}

	public static string GetName (StatusId.ID id, bool eng) {
		switch (id) {
		case ID.HP:			return eng ? "HP" : "ＨＰ";
		case ID.ATK:		return eng ? "ATK" : "物攻";
		case ID.DEF:		return eng ? "DEF" : "物防";
		case ID.INT:		return eng ? "INT" : "属攻";
		case ID.MEN:		return eng ? "MEN" : "属防";
		case ID.SPD:		return eng ? "SPD" : "速さ";
		case ID.LUK:		return eng ? "LUK" : "運気";

		default:			break;
		}

		return string.Empty;
	}
}
