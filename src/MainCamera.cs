/*
 * Locks the camera viewport to the ASPECT_X by ASPECT_Y ratio and can jitter the camera for a set
 * time. DoShake sets the duration and a symmetric offset range. Update then moves the camera to a
 * random local XY offset every SHAKE_INTERVAL seconds and recenters it at 0,0 when the time runs
 * out.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MainCamera : MonoBehaviour
{
	private const float SHAKE_POWER = 0.01f;
	private const float SHAKE_INTERVAL = 0.02f;
	public float ASPECT_X = 2f;
	public float ASPECT_Y = 3f;

	private float mShakeCount;
	private float mShakeWait;
	private float mShakePowerMin = 1f;
	private float mShakePowerMax = 1f;


	private void Awake()
	{
		// リソース解像度は２×３前提.

		// ２：３に固定表示.
		resetAspect();

		Camera cam = GetComponent<Camera>(); 
		if (cam != null)
		{
			cam.backgroundColor = Global.Instance.GetBoardColor();
		}
	}


	private void Update()
	{
		if (mShakeCount > 0f) {
			mShakeCount -= Time.deltaTime;
			if (mShakeCount <= 0f) {
				mShakeCount = 0f;
				// The shake ends by snapping back to the origin, so any other resting local XY is
				// lost.
				MyGameobjectUtil.SetLocalPositionXY(gameObject, 0f, 0f);
			} else {
				if (mShakeWait > 0f) {
					mShakeWait -= Time.deltaTime;
				} else {
					mShakeWait = SHAKE_INTERVAL;
					MyGameobjectUtil.SetLocalPositionXY(gameObject, RandomManager.Instance.GetFloatRand(mShakePowerMin, mShakePowerMax), RandomManager.Instance.GetFloatRand(mShakePowerMin, mShakePowerMax));
				}
			}
		}
	}


	public void DoShake(float time, float power)
	{
		mShakeCount = time;
		// A power of 2 gives offsets drawn between -0.02 and 0.02 on each axis.
		mShakePowerMax = SHAKE_POWER * power;
		mShakePowerMin = mShakePowerMax * -1f;
	}
	

	// アスペクトを再設定.
	private void resetAspect()
	{
		Camera cam = GetComponent<Camera>();
		Rect rect = calcAspect(ASPECT_X, ASPECT_Y);
		cam.rect = rect;
	}
	
	
	// アスペクトを計算して返す.
	private Rect calcAspect(float width, float height)
	{
		// アスペクト比を計算.
		float videoAspect = width / height;

		// 実際の縦横比とアスペクト比を計算し、相対的な幅と高さを割り出している.
		float screenAspect = (float)Screen.width / (float)Screen.height;
		// On a 1080x1920 screen, 0.5625 / 0.667 is about 0.84, so the viewport keeps the top 84%
		// of the height; when the value is above 1, the full screen is used.
		float heightScale = screenAspect / videoAspect;

		// 算出結果を、元のカメラのRectに代入.
		Rect rect = new Rect(0, 0, 1, 1);
		if (1.0f >= heightScale)
		{
			rect.x = 0;
			rect.y = 1.0f - heightScale;
			rect.width = 1.0f;
			rect.height = heightScale;
		}
		else
		{
			rect.x = 0;
			rect.y = 0;
			rect.width = 1.0f;
			rect.height = 1.0f;
		}
		return rect;
	}
}
