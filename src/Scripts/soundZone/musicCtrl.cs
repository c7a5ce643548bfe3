/*
 * Plays looping background music from static flags shared by every instance. Any script can set
 * music_numb and changeMusic, and the next Update swaps the clip. special does the same after
 * specialMusicTime seconds.
 */
using UnityEngine;
using System.Collections;

public class musicCtrl : MonoBehaviour
{
	public static int music_numb = 1;
	public AudioClip[] musicArray;
	public AudioClip musicCombat;
	
	public static bool changeMusic = false;
	
	public static int specialMusicTime = 0;
	public static bool enableSpecialMusic = false;
	
	public void Update ()
	{
		if (changeMusic)
		{
			audio.Stop();
			ChangeMusic();
		}
	}
	
	public void ChangeMusic ()
	{
		// music_numb is 1-based, so 1 plays musicArray[0]. The value -1 selects musicCombat
		// instead.
		if (music_numb != -1)
		{
			audio.Stop();
			audio.loop = true;
			audio.clip = musicArray[music_numb-1];
			audio.Play();
		}
		else
		{
			audio.Stop();
			audio.loop = true;
			audio.clip = musicCombat;
			audio.Play();
		}
		
		changeMusic = false;
	}
	
	public IEnumerator special ()
	{
		yield return new WaitForSeconds (specialMusicTime);
		specialMusicTime = 0;
		changeMusic = true;
	}
}
