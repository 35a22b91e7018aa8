/*
 * Keeps the sound object alive across scene loads and plays the background and win-popup clips
 * through MySound, reached through a lazily found singleton.
 */
using UnityEngine;

public class BGSound : MonoBehaviour {

	private static BGSound _instance = null;
	public static BGSound SharedInstance 
	{ 
		get 
		{
			if (_instance == null) 
			{
				_instance = FindObjectOfType(typeof(BGSound)) as BGSound;
			}
			return _instance;
		}
	} 

	void Start()
	{
		// Without this, loading a new scene would destroy the object that SharedInstance caches.
		DontDestroyOnLoad (gameObject);
	}

	public void PlayBGSound()
	{
		// The third argument, true, loops the background track.
		MySound.playSound(SOUND_CLIP.BG, transform, true);
	}
	
	public void PlayWinPopupSound()
	{
		MySound.playSound(SOUND_CLIP.WinPopup, transform, false);
	}
	
	public AudioClip[] clips;
	bool ingameSoundplaying = false;
}
