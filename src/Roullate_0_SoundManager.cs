/*
 * Holds the game's audio sources and plays clips by array index. BG clips go to BGAudio, SFX clips
 * go to either SFXAudio or the spin source, and SFX_NO clips go to their own source, so a spin
 * sound and an ordinary effect can overlap.
 */
using UnityEngine;

public class Roullate_0_SoundManager : MonoBehaviour
{
    public static Roullate_0_SoundManager Inst;

    [SerializeField] public AudioClip[] BG;
    [SerializeField] AudioClip[] SFX,SFX_NO;

    [SerializeField] public AudioSource BGAudio;
    [SerializeField] public AudioSource SFXAudio, SFXAdio_spin, SFXAudio_NO;



    bool isStopBg;

    void Awake()
    {
        // The first instance to wake keeps Inst, and any later instance leaves it unchanged.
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

    /// <summary>
    /// Stops all three effect sources but leaves background music playing.
    /// </summary>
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
