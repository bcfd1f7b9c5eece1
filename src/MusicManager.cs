/*
 * Plays a looping playlist of clips on this object's AudioSource and moves on to another track
 * when playback stops. The index is clamped at start and on every change, and an index past the
 * end becomes 1, or 0 for a single-track list. Update records the last time audio was playing. It
 * advances only after more than a second passes without playback while time runs, so a brief gap
 * does not skip a track.
 */
using UnityEngine;

[System.Serializable]
public class MusicManager : MonoBehaviour
{
    public string[] playlistItems;

    public AudioClip[] playlistTracks;
	
	public int currentplaylistIndex;
	
	private float lastWasPlayingTime;

    public virtual void Start()
    {
        this.currentplaylistIndex = Mathf.Max(0, this.currentplaylistIndex);
        if (this.currentplaylistIndex > this.playlistTracks.Length - 1)
        {
            // Example: with three tracks, index 5 becomes min(1, 2) = 1. An empty list gives -1,
            // and the length check below then plays nothing.
            this.currentplaylistIndex = Mathf.Min(1, this.playlistTracks.Length - 1);
        }
        if (this.playlistTracks.Length > 0)
        {
            this.audio.clip = this.playlistTracks[this.currentplaylistIndex];
            this.audio.Play();
            this.audio.loop = true;
        }
    }

    public virtual void OnMusicVolumeChangeTriggered(float targetVolume)
    {
        this.audio.volume = targetVolume;
    }

    public virtual void setLoopingEnabled(bool shouldLoop)
    {
        this.audio.loop = shouldLoop;
    }
	
	public virtual void playTrackWithIndex(int index)
    {
        this.currentplaylistIndex = index;
        if (this.currentplaylistIndex > this.playlistTracks.Length - 1)
        {
            this.currentplaylistIndex = Mathf.Min(1, this.playlistTracks.Length - 1);
        }
        this.audio.clip = this.playlistTracks[this.currentplaylistIndex];
        this.audio.Play();
        this.audio.loop = true;
    }

    public virtual void Update()
    {
        if (this.audio.isPlaying)
        {
            this.lastWasPlayingTime=Time.time;
        }
        
        // Time.timeScale of zero pauses advancing even while audio is stopped.
        if (!this.audio.isPlaying && Time.timeScale > 0f && !(Time.time <= (lastWasPlayingTime + 1f)))
        {
            this.currentplaylistIndex++;
            if (this.currentplaylistIndex > this.playlistTracks.Length - 1)
            {
                this.currentplaylistIndex = Mathf.Min(1, this.playlistTracks.Length - 1);
            }
            this.audio.clip = this.playlistTracks[this.currentplaylistIndex];
            this.audio.Play();
            this.audio.loop = true;
        }
    }

}
