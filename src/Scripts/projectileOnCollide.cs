/*
 * On collision with Projectile-tagged objects, plays soundToPlay and swaps the material at
 * materialIndex, each effect at most once.
 */
using UnityEngine;

[System.Serializable]
public class projectileOnCollide : MonoBehaviour
{
	public Material materialToChange;
	public int materialIndex = 0;
	public AudioClip soundToPlay;
	public GameObject particleToGenerate;

	private bool didMaterial = false;
	private bool didSound = false;
	private bool didParticle = false;

	public void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Projectile") 
		{
			if(soundToPlay && !didSound)
			{
				audio.PlayOneShot(soundToPlay);
				didSound = true;
			}
			if(materialToChange && !didMaterial)
			{
				// renderer.materials returns a copy, so the edited array must be assigned back to
				// take effect.
				Material[] materials = renderer.materials;
				materials[materialIndex] = materialToChange;
				renderer.materials = materials;
				didMaterial = true;
			}
		}
	}
}
