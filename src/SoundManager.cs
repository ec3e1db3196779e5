/*
 * Keeps the horn and music volumes in step with PlayManager's effect and music sliders on every
 * physics step, and plays the horn on request.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
    {

    public AudioSource Horn;
    public AudioSource BGMusic;

    void FixedUpdate()
        {
        if (Horn)
            {
            Horn.volume = PlayManager.instance.EffectSlider.value;
            }

        if(BGMusic)
            {
            BGMusic.volume = PlayManager.instance.MusicSlider.value;
            }

        }

    public void PlayHorn()
        {
        Horn.Play();
        }

    /// <summary>
    /// Only flips playOnAwake; it neither starts nor stops the music itself.
    /// </summary>
    public void PlayMusic()
        {
        if (!BGMusic.playOnAwake)
            {
            BGMusic.playOnAwake = true;
            }
        else
            {
            BGMusic.playOnAwake = false;
            }
        }

    }
