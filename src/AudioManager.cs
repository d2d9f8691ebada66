/*
 * Plays sound effects and music through a lazily created singleton that hangs one AudioSource per
 * sound id on a single persistent scene object. Each source is created on first use, with its clip
 * loaded from the path SoundId gives, and is then reused from one of two dictionaries. Only one
 * music track counts as current; starting another stops the current one first. The last requested
 * track and the switched-from track are kept so that music can be resumed or restored later.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager {

	private static AudioManager mInstance = null;

	private GameObject mAudioManager;

	/// <summary>
	/// Each id gets its source once, so repeated Add calls create nothing new.
	/// </summary>
	private Dictionary<SoundId.ID, AudioSource> mSeDictionary = new Dictionary<SoundId.ID, AudioSource> ();
	private Dictionary<SoundId.ID, AudioSource> mBgmDictionary = new Dictionary<SoundId.ID, AudioSource> ();

	private float mSeVolume = 0.5f;
	private float mBgmVolume = 0.5f;

	/// <summary>
	/// NUM means no track. The current field holds what is playing now, the prev field holds the
	/// last track requested, and the switch field holds the track that SwitchBgm restores.
	/// </summary>
	private SoundId.ID mCurrentBGM = SoundId.ID.NUM;
	private SoundId.ID mPrevBGM = SoundId.ID.NUM;
	private SoundId.ID mSwitchBgm = SoundId.ID.NUM;

	public AudioManager () {
		mAudioManager = UnityEngine.GameObject.Find("AudioManager");
		if (mAudioManager == null) {
			mAudioManager = new UnityEngine.GameObject ();
			mAudioManager.name = "AudioManager";
			UnityEngine.Object.DontDestroyOnLoad (mAudioManager);
		}
	}

	public static AudioManager Instance {
		get {
			if (mInstance == null) {
				mInstance = new AudioManager ();
			}
			return mInstance;
		}
	}

	public void AddSe (SoundId.ID id) {
		if (!mSeDictionary.ContainsKey(id)) {
			AudioSource audioSource = mAudioManager.AddComponent<AudioSource>();
			AudioClip audioClip = Resources.Load (SoundId.GetResourcePath (id)) as AudioClip;
			audioSource.clip = audioClip;
			audioSource.volume = mSeVolume;
			mSeDictionary.Add (id, audioSource);
		}
	}

	public void AddBgm (SoundId.ID id) {
		if (!mBgmDictionary.ContainsKey(id)) {
			AudioSource audioSource = mAudioManager.AddComponent<AudioSource>();
			AudioClip audioClip = Resources.Load (SoundId.GetResourcePath (id)) as AudioClip;
			audioSource.clip = audioClip;
			audioSource.volume = mBgmVolume;
			mBgmDictionary.Add (id, audioSource);
		}
	}

	public void PlayOneShotSe (SoundId.ID id) {
		// SE_ZERO is never played, and a volume at or below zero mutes all effects by skipping
		// playback.
		if (id == SoundId.ID.SE_ZERO) {
			return;
		}
		if (mSeVolume <= 0) {
			return;
		}
		if (mSeDictionary.ContainsKey(id)) {
			AudioSource audioSource = mSeDictionary[id];
			audioSource.PlayOneShot(audioSource.clip);
		} else {
			AddSe (id);
			AudioSource audioSource = mSeDictionary[id];
			audioSource.PlayOneShot(audioSource.clip);
		}
	}

	public void PlayBgm () {
		if (mPrevBGM != SoundId.ID.NUM) {
			PlayBgm (mPrevBGM, true);
		}
	}

    public void PlayBgm(SoundId.ID id, bool loopFlg = true) {
		// A request for the track that is already playing does nothing, so it is not restarted.
		// PauseBgm clears current first to force a restart.
		if (mCurrentBGM == id) {
			return;
		}
		mPrevBGM = id;
		StopBgm (mCurrentBGM);
		if (mBgmDictionary.ContainsKey(id)) {
			AudioSource audioSource = mBgmDictionary [id];
			audioSource.loop = loopFlg;
			audioSource.Play ();
		} else {
			AddBgm (id);
			AudioSource audioSource = mBgmDictionary [id];
			audioSource.loop = loopFlg;
			audioSource.Play ();
		}
		mCurrentBGM = id;
	}

	public void StopSe (SoundId.ID id) {
		if (mSeDictionary.ContainsKey(id)) {
			AudioSource audioSource = mSeDictionary [id];
			audioSource.Stop ();
		}
	}

	public void StopBgm () {
		StopBgm (mCurrentBGM);
		// Clearing current lets the parameterless PlayBgm start the remembered prev track again.
		mCurrentBGM = SoundId.ID.NUM;
	}

	public void StopBgm (SoundId.ID id) {
		if (mBgmDictionary.ContainsKey(id)) {
			AudioSource audioSource = mBgmDictionary [id];
			audioSource.Stop ();
		}
	}

	public void PauseBgm (bool stop) {
		if (stop) {
			StopBgm (mCurrentBGM);
		} else {
			SoundId.ID backupBGM = mCurrentBGM;
			mCurrentBGM = SoundId.ID.NUM;
			PlayBgm (backupBGM);
		}
	}

    public void SwitchBgm(SoundId.ID id) {
		if (id == SoundId.ID.NUM) {
			PlayBgm (mSwitchBgm);
			mSwitchBgm = SoundId.ID.NUM;
		} else {
			// An id saves the playing track and starts the new one; NUM plays the saved track and
			// then clears it.
			mSwitchBgm = mCurrentBGM;
			PlayBgm (id);
		}
	}

	/// <summary>
	/// The stored value also sets the volume of sources created later by AddSe.
	/// </summary>
	public void SetSeVolume (float volume) {
		mSeVolume = volume;
		foreach (KeyValuePair<SoundId.ID, AudioSource> SE in mSeDictionary) {
			SE.Value.volume = volume;
		}
	}

	public void SetBgmVolume (float volume) {
		mBgmVolume = volume;
		foreach (KeyValuePair<SoundId.ID, AudioSource> BGM in mBgmDictionary) {
			BGM.Value.volume = volume;
		}
	}
}
