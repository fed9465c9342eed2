/*
 * Plays background music and three kinds of effects on separate AudioSources, picking clips from
 * serialized arrays by index. Spin and "NO" effects have their own sources, so they can play over
 * an ordinary effect instead of cutting it off.
 */
using UnityEngine;

public class SpinToWin_SounManager_Grand : MonoBehaviour
{
    public static SpinToWin_SounManager_Grand Inst;

    [SerializeField] public AudioClip[] BG;
    [SerializeField] AudioClip[] SFX;
    [SerializeField] AudioClip[] SFX_NO;
    [SerializeField] public AudioSource BGAudio, SFXAudio, SFXAdio_spin, SFXAudio_NO;

    bool isStopBg = false;

    private void Awake()
    {
        // Only the first instance becomes Inst; later copies stay in the scene but cannot be
        // reached through it.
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
        SFXAudio_NO.Stop();
    }

    internal void PlaySFX(int clipID)
    {
        SFXAudio.clip = SFX[clipID];
        SFXAudio.Play();
    }

    internal void PlaySFX_NO(int clipID)
    {
        SFXAudio_NO.clip = SFX_NO[clipID];
        SFXAudio_NO.Play();
    }

    internal void PlaySFX_SPIN(int clipID)
    {
        // Takes its clip from the same SFX array as PlaySFX but plays it on the spin source.
        SFXAdio_spin.clip = SFX[clipID];
        SFXAdio_spin.Play();
    }
    internal void MuteUnmuteAudio(bool tag)
    {
        BGAudio.mute = tag;
        SFXAudio.mute = tag;
        SFXAudio_NO.mute = tag;
        SFXAdio_spin.mute = tag;
    }

}
