/*
 * Plays indexed background and effect clips for the coupon game. BG clips go to BGAudio, and both
 * the general and spin sources take clips from the one SFX array, so two effects can sound at
 * once. Inst keeps the first instance to wake.
 */
using UnityEngine;

public class SpinToWin_SounManager_Coupen : MonoBehaviour
{
	#region SINGLTON
	public static SpinToWin_SounManager_Coupen Inst;
	#endregion

	#region AUDIO VARIABLE
	[SerializeField]
	public AudioClip[] BG;

	[SerializeField]
	private AudioClip[] SFX;
	[SerializeField]
	public AudioSource BGAudio;

	[SerializeField]
	public AudioSource SFXAudio;

	[SerializeField]
	public AudioSource SFXAdio_spin;
	private bool isStopBg = false;
	#endregion

	void Awake()
	{
		if (Inst == null)
		{
			Inst = this;
		}
	}

	public void PlayBG(int clipID)
	{
		BGAudio.clip = BG[clipID];
		BGAudio.Play();
	}
	internal void StopBG()
	{
		BGAudio.Stop();
	}
	internal void StopSFX()
	{
		SFXAudio.Stop();
		SFXAdio_spin.Stop();
	}

	internal void PlaySFX(int clipID)
	{
		SFXAudio.clip = SFX[clipID];
		SFXAudio.Play();
	}
	internal void PlaySFX_SPIN(int clipID)
	{
		SFXAdio_spin.clip = SFX[clipID];
		SFXAdio_spin.Play();
	}
	internal void MuteUnmuteAudio(bool tag)
	{
		BGAudio.mute = tag;
		SFXAudio.mute = tag;
		SFXAdio_spin.mute = tag;
	}
}
