using UnityEngine;

/// <summary>
/// Plays the game's sound clips. Sits on the kept GameManager object; the instance is found
/// lazily, as BGSound's is.
/// </summary>
public class MySound : MonoBehaviour {

	private static MySound _instance = null;
	public static MySound SharedInstance 
	{ 
		get 
		{
			if (_instance == null) 
			{
				_instance = FindObjectOfType(typeof(MySound)) as MySound;
			}
			return _instance;
		}
	} 

	public bool soundON = true;

	public void setSoundMode(bool mode)
	{
		soundON = mode;
		AudioListener.volume = mode ? 1f : 0f;
	}

	/// <summary>
	/// Plays Resources/Sounds/<clip> on an AudioSource of the given object, while sound is on.
	/// </summary>
	public static void playSound(SOUND_CLIP clip, Transform target, bool loop)
	{
		if (!SharedInstance.soundON)
		{
			return;
		}
		AudioSource source = target.GetComponent<AudioSource>();
		if (source == null)
		{
			source = target.gameObject.AddComponent<AudioSource>();
		}
		source.clip = Resources.Load("Sounds/" + clip) as AudioClip;
		source.loop = loop;
		source.Play();
	}
}
