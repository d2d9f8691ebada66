/*
 * Base for scene controllers; it turns Unity lifecycle calls into overridable hooks. Update drives
 * a per-frame hook and a once-per-second hook, which also adds to the player's total play time. A
 * fresh Escape press fires the back-key hook, and application pause or resume fires its own hook.
 */
using UnityEngine;

public class BaseSceneManager : UnityEngine.MonoBehaviour {

	private float mTimeMeter = 0.0f;
	private bool mEscapeKeyFlg;

    // ========================================
    protected virtual void SubAwake () {}
    // ========================================
    protected virtual void SubStart () {}
    // ========================================
    protected virtual void SubUpdate (float deltaTime) {}
    // ========================================
    protected virtual void SubUpdateBySec () {}
    // ========================================
    protected virtual void SubOnPauseAction () {}
    // ========================================
    protected virtual void SubOnResumeAction () {}
    // ========================================
    protected virtual void SubBackKeyAction () {}

    // ========================================
    void Awake () {
		SubAwake();
	}
    // ========================================
    void Start () {
		mTimeMeter = 0;
		mEscapeKeyFlg = false;

		SubStart ();
		// Runs the per-second hook once at start, so subclasses don't wait a second for it.
		SubUpdateBySec();
	}
    // ========================================
    void Update () {
		mTimeMeter += UnityEngine.Time.deltaTime;
		if (mTimeMeter >= 1.0f) {
			SubUpdateBySec();
			// Resets to zero instead of subtracting a second, so time past the second is dropped:
			// 1.03 restarts at 0.
			mTimeMeter = 0;
			Global.Instance.GetPlayerSD().AddTotalPlayTime();
		}
		SubUpdate(UnityEngine.Time.deltaTime);

		// Androidの場合、バックキーはEscapeで受け取れる
		bool nowEscapeKeyFlg = UnityEngine.Input.GetKey(KeyCode.Escape);
		// Fires only on the frame the key goes down, so a held key triggers the hook once.
		if (!mEscapeKeyFlg && nowEscapeKeyFlg) {
			SubBackKeyAction();
		}
		mEscapeKeyFlg = nowEscapeKeyFlg;
	}
    // ========================================
    protected virtual void OnApplicationPause (bool pauseStatus) {
		if(pauseStatus) {
			SubOnPauseAction ();
		} else {
			SubOnResumeAction ();
		}
	}
}
