/** long ユーティリティ */
public static class MyLongUtil
{
	/// <summary>
	/// Units for long values; the damage-label font has only 0-9 + ? E x p K M G T.
	/// </summary>
	private static readonly string[] UNITS = { "", "K", "M", "G", "T" };

	/// <summary>
	/// Values under 100000 are written in full; larger ones are divided by 1000 per unit, e.g.
	/// 1234567 gives "1234K".
	/// </summary>
	public static string Long2Str(long value)
	{
		string sign = (value < 0) ? "-" : string.Empty;
		long abs = (value < 0) ? -value : value;
		int unit = 0;
		while (abs >= 100000 && unit < UNITS.Length - 1) {
			abs /= 1000;
			unit++;
		}
		return sign + abs + UNITS[unit];
	}
}
