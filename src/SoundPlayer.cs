/*
 * Plays the assigned clip once on the AudioSource fetched in Start.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour
{
    public AudioClip sound;
    AudioSource source;

    void Start(){
       source =  GetComponent<AudioSource>();
    }

    public void PlaySound(){
        source.PlayOneShot(sound);
    }
}
