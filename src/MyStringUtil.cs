using System.Text;

/** 文字列ユーティリティ */
public static class MyStringUtil
{
	/* 半角を全角に変換（ASCII の ! から ~ と空白） */
	public static string ConvertHalf2Full(string str)
	{
		StringBuilder sb = new StringBuilder(str.Length);
		foreach (char c in str) {
			if ('!' <= c && c <= '~') {
				// Fullwidth forms keep ASCII order, so one offset maps ! to ~.
				sb.Append((char)(c - '!' + '！'));
			} else if (c == ' ') {
				sb.Append('　');
			} else {
				sb.Append(c);
			}
		}
		return sb.ToString();
	}
}
