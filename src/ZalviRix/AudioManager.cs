/*
 * Pauses or plays the AudioSource on its own object, which Awake stores as music and exposes
 * through the singleton.
 */
using UnityEngine;

namespace ZalviRix
{
	public class AudioManager : MonoBehaviour
	{
		public static AudioManager Instance { get; private set; }

		public AudioSource music;

		void Awake()
		{
			Instance = this;
			music = GetComponent<AudioSource>();
		}

		public void UpdateMusicState(bool pause)
		{
			if (pause)
				music.Pause();
			else
				music.Play();
		}
	}
}
