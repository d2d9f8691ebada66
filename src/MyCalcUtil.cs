/*
 * Counts decimal digits by repeated division by 10. Zero gives 0, and negatives count their digits
 * without the sign.
 */
using UnityEngine;

/** 算術ユーティリティ */
public class MyCalcUtil 
{
	/* 桁数チェック：int型用 */
	public static int CalcDigit(int value)
	{
		int digit = 0;
		while(value != 0)
		{
			value /= 10;
			++digit;
		}
		return digit;
	}
	/* 桁数チェック：long型用　*/
	public static int CalcDigit(long value)
	{
		int digit = 0;
		while(value != 0)
		{
			value /= 10;
			++digit;
		}
		return digit;
	}
}
