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
				Material[] fart = renderer.materials;
				fart[materialIndex] = materialToChange;
				renderer.materials = fart;
				didMaterial = true;
			}
		}
	}
}
