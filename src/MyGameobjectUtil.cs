using UnityEngine;

/** ゲームオブジェクトユーティリティ：transform のローカル値を設定する */
public static class MyGameobjectUtil
{
	public static void SetLocalPositionX(GameObject go, float x)
	{
		// localPosition gives a copy of the struct, so the changed copy must be assigned back, and
		// editing it alone would move nothing. The other setters here follow the same rule.
		Vector3 v = go.transform.localPosition;
		v.x = x;
		go.transform.localPosition = v;
	}

	public static void SetLocalPositionY(GameObject go, float y)
	{
		Vector3 v = go.transform.localPosition;
		v.y = y;
		go.transform.localPosition = v;
	}

	public static void SetLocalPositionXY(GameObject go, float x, float y)
	{
		Vector3 v = go.transform.localPosition;
		v.x = x;
		v.y = y;
		go.transform.localPosition = v;
	}

	public static void SetLocalPosition(GameObject go, float x, float y, float z)
	{
		go.transform.localPosition = new Vector3(x, y, z);
	}

	public static void SetLocalScaleX(GameObject go, float x)
	{
		Vector3 v = go.transform.localScale;
		v.x = x;
		go.transform.localScale = v;
	}

	public static void SetLocalScaleY(GameObject go, float y)
	{
		Vector3 v = go.transform.localScale;
		v.y = y;
		go.transform.localScale = v;
	}

	public static void SetLocalScaleXY(GameObject go, float x, float y)
	{
		Vector3 v = go.transform.localScale;
		v.x = x;
		v.y = y;
		go.transform.localScale = v;
	}

	public static void SetLocalScale(GameObject go, float x, float y, float z)
	{
		go.transform.localScale = new Vector3(x, y, z);
	}

	public static void SetLocalEulerZ(GameObject go, float z)
	{
		// Replaces the whole rotation, so any x or y tilt is lost.
		go.transform.localRotation = Quaternion.Euler(0f, 0f, z);
	}
}
