/// <summary>
/// Index of a character in the font sheets, which hold the printable ASCII characters in order from
/// the space.
/// </summary>
public class AsciiMaster
{
	/// <summary>
	/// -1 for an empty string or a character outside space .. '~'.
	/// </summary>
	public static int GetCodeIndex(string ch)
	{
		if (string.IsNullOrEmpty(ch)) {
			return -1;
		}
		char c = ch[0];
		if (c < ' ' || '~' < c) {
			return -1;
		}
		return c - ' ';
	}
}
