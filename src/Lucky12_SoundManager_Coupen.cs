/*
 * Plays background music and sound effects through three AudioSources, picking clips by index.
 * Spin effects use their own source so they don't cut off ordinary effects.
 */
using UnityEngine;

public class Lucky12_SoundManager_Coupen : MonoBehaviour
{
    public static Lucky12_SoundManager_Coupen Inst;

    [SerializeField] public AudioClip[] BG;
    [SerializeField] AudioClip[] SFX;

    [SerializeField] public AudioSource BGAudio;
    [SerializeField] public AudioSource SFXAudio;

    [SerializeField] public AudioSource SFXAdio_spin;
    private bool isStopBg;

    /// <summary>
    /// Only the first instance is kept as Inst; later ones leave the existing one in place.
    /// </summary>
    private void Awake()
    {
        if (Inst == null)
        {
            Inst = this;
        }
    }

    public void PlayBG(int clipID)
    {
        // An index outside BG throws before anything plays.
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
    /// <summary>
    /// Draws from the same SFX array as PlaySFX, on the separate spin source.
    /// </summary>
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
