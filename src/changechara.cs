using System;
using Boo.Lang.Runtime;

[Serializable]
public class changechara : UnityEngine.MonoBehaviour
{
	public string whatAmI;

	private UnityEngine.MeshFilter currentHatMesh;

	private UnityEngine.Material currentHatMaterial;

	private UnityEngine.Material currentExtraDesign;

	private UnityEngine.MeshFilter currentExtraMesh;

	private UnityEngine.Texture currentTorsoDesign;

	private UnityEngine.Material currentTorsoMaterial;

	private UnityEngine.Material currentLeftLeg;

	private UnityEngine.Material currentRightLeg;

	private UnityEngine.Material currentLeftArm;

	private UnityEngine.Material currentRightArm;

	private UnityEngine.Material currentLeftHand;

	private UnityEngine.Material currentRightHand;

	private UnityEngine.Material currentHips;

	public UnityEngine.Mesh[] extraMeshArray;

	public UnityEngine.Texture[] torsoDesignArray;

	public UnityEngine.Material[] materialArray;

	public changechara()
	{
		whatAmI = string.Empty;
	}

	public virtual void Start()
	{
		currentExtraMesh = (((UnityEngine.MeshFilter)gameObject.GetComponent(typeof(UnityEngine.MeshFilter))) as UnityEngine.MeshFilter);
	}

	public virtual void headDesign(object idx)
	{
		UnityEngine.Material material = ((UnityEngine.Material)renderer.materials[(int)2]);
		UnityEngine.Material[] array = materialArray;
		material.CopyPropertiesFromMaterial(((UnityEngine.Material)array[RuntimeServices.NormalizeArrayIndex(array, RuntimeServices.UnboxInt32(idx))]));
	}

	public virtual void extraMesh(object idx, UnityEngine.Color colorful)
	{
		UnityEngine.MeshFilter meshFilter = ((UnityEngine.MeshFilter)currentExtraMesh);
		UnityEngine.Mesh[] array = extraMeshArray;
		meshFilter.mesh = ((UnityEngine.Mesh)array[RuntimeServices.NormalizeArrayIndex(array, RuntimeServices.UnboxInt32(idx))]);
		((UnityEngine.Material)renderer.materials[(int)0]).color = colorful;
		if (!(renderer.materials.Length == 1))
		{
			((UnityEngine.Material)renderer.materials[(int)1]).color = colorful;
		}
	}

	public virtual void swordMesh(object idx)
	{
		UnityEngine.MeshFilter meshFilter = ((UnityEngine.MeshFilter)currentExtraMesh);
		UnityEngine.Mesh[] array = extraMeshArray;
		meshFilter.mesh = ((UnityEngine.Mesh)array[RuntimeServices.NormalizeArrayIndex(array, RuntimeServices.UnboxInt32(idx))]);
	}

	public virtual void torsoDesign(object idx, UnityEngine.Color clr)
	{
		UnityEngine.Material material = ((UnityEngine.Material)renderer.materials[(int)1]);
		UnityEngine.Texture[] array = torsoDesignArray;
		material.mainTexture = ((UnityEngine.Texture)array[RuntimeServices.NormalizeArrayIndex(array, RuntimeServices.UnboxInt32(idx))]);
		((UnityEngine.Material)renderer.materials[(int)0]).color = clr;
		if (RuntimeServices.EqualityOperator(idx, 0))
		{
			((UnityEngine.Material)renderer.materials[(int)1]).color = clr;
		}
		else
		{
			((UnityEngine.Material)renderer.materials[(int)1]).color = UnityEngine.Color.white;
		}
	}

	public virtual void changeMaterialLegs(object idx)
	{
		changechara changechara = this;
		UnityEngine.Material[] array = materialArray;
		changechara.currentLeftLeg = ((UnityEngine.Material)array[RuntimeServices.NormalizeArrayIndex(array, RuntimeServices.UnboxInt32(idx))]);
		changechara changechara2 = this;
		UnityEngine.Material[] array2 = materialArray;
		changechara2.currentRightLeg = ((UnityEngine.Material)array2[RuntimeServices.NormalizeArrayIndex(array2, RuntimeServices.UnboxInt32(idx))]);
	}

	public virtual void ChangeChara(string chara)
	{
		changechara changechara = this;
		if (RuntimeServices.EqualityOperator(whatAmI, "Torso"))
		{
			changechara.torso(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Head"))
		{
			changechara.head(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Extra"))
		{
			changechara.extraMesh(0, UnityEngine.Color.white);
			if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
			{
				changechara.extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
			{
				changechara.extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
			{
				changechara.extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Hat"))
		{
			if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
			{
				changechara.extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
			{
				changechara.extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
			{
				changechara.extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
			{
				changechara.extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
			{
				changechara.extraMesh(4, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
			{
				changechara.extraMesh(4, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
			{
				changechara.extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Enter"))
			{
				changechara.extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Return"))
			{
				changechara.extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "??????"))
			{
				changechara.extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
			{
				changechara.extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
			{
				changechara.extraMesh(2, new UnityEngine.Color(0.8f, 0.73f, 0.64f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
			{
				changechara.extraMesh(0, UnityEngine.Color.red);
			}
			if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
			{
				changechara.extraMesh(9, new UnityEngine.Color(0.25f, 0, 0, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
			{
				changechara.extraMesh(10, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
			{
				changechara.extraMesh(3, UnityEngine.Color.red);
			}
			if (RuntimeServices.EqualityOperator(chara, "Huiko"))
			{
				changechara.extraMesh(3, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
			{
				changechara.extraMesh(5, UnityEngine.Color.red);
			}
			if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
			{
				changechara.extraMesh(6, UnityEngine.Color.red);
			}
			if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
			{
				changechara.extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
			{
				changechara.extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
			{
				changechara.extraMesh(7, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
			{
				changechara.extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
			{
				changechara.extraMesh(7, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Ensign Sky"))
			{
				changechara.extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
			{
				changechara.extraMesh(8, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
			{
				changechara.extraMesh(8, UnityEngine.Color.white);
			}
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Right Leg"))
		{
			changechara.legs(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Left Leg"))
		{
			changechara.legs(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Right Arm"))
		{
			changechara.arms(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Left Arm"))
		{
			changechara.arms(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Hips"))
		{
			changechara.hips(chara);
		}
	}

	public virtual void head(string chara)
	{
		changechara changechara = this;
		((UnityEngine.Material)renderer.materials[(int)0]).color = UnityEngine.Color.yellow;
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			changechara.headDesign((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			changechara.headDesign((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			changechara.headDesign((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			changechara.headDesign((object)4);
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			changechara.headDesign((object)7);
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			changechara.headDesign((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			changechara.headDesign((object)0);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			changechara.headDesign((object)0);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			changechara.headDesign((object)0);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			changechara.headDesign((object)0);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			changechara.headDesign((object)5);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			changechara.headDesign((object)6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			changechara.headDesign((object)12);
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			changechara.headDesign((object)13);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			changechara.headDesign((object)1);
			((UnityEngine.Material)renderer.materials[(int)2]).mainTextureOffset = new UnityEngine.Vector2(0, 0.4f * -1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			changechara.headDesign((object)2);
			((UnityEngine.Material)renderer.materials[(int)2]).mainTextureOffset = new UnityEngine.Vector2(0, 0.4f * -1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			changechara.headDesign((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			changechara.headDesign((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
		{
			changechara.headDesign((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
		{
			gameObject.SendMessage("headDesign", (object)2);
			((UnityEngine.Material)renderer.materials[(int)0]).color = UnityEngine.Color.yellow;
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			changechara.headDesign((object)9);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			changechara.headDesign((object)10);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			changechara.headDesign((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Ensign Sky"))
		{
			changechara.headDesign((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			changechara.headDesign((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			changechara.headDesign((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			changechara.headDesign((object)11);
		}
	}

	public virtual void torso(string chara)
	{
		changechara changechara = this;
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			changechara.torsoDesign(1, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			changechara.torsoDesign(2, new UnityEngine.Color(0.27f, 0, 0, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			changechara.torsoDesign(3, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			changechara.torsoDesign(4, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			changechara.torsoDesign(5, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			changechara.torsoDesign(6, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Infomaniac"))
		{
			changechara.torsoDesign(7, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			changechara.torsoDesign(8, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			changechara.torsoDesign(9, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			changechara.torsoDesign(9, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			changechara.torsoDesign(9, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			changechara.torsoDesign(12, UnityEngine.Color.blue);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			changechara.torsoDesign(13, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			changechara.torsoDesign(0, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			changechara.torsoDesign(23, new UnityEngine.Color(1, 0.75f, 0.5f, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			changechara.torsoDesign(24, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			changechara.torsoDesign(10, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			changechara.torsoDesign(11, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			changechara.torsoDesign(14, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			changechara.torsoDesign(16, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
		{
			changechara.torsoDesign(15, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			changechara.torsoDesign(17, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			changechara.torsoDesign(18, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			changechara.torsoDesign(19, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Ensign Sky"))
		{
			changechara.torsoDesign(20, UnityEngine.Color.blue);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			changechara.torsoDesign(21, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			changechara.torsoDesign(22, UnityEngine.Color.white);
		}
	}

	public virtual void legs(string chara)
	{
		changechara changechara = this;
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Infomaniac"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			changechara.changeMaterial((object)5);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			changechara.changeMaterial((object)6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			changechara.changeMaterial((object)6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			changechara.changeMaterial((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			changechara.changeMaterial((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			changechara.changeMaterial((object)2);
		}
	}

	public virtual void arms(string chara)
	{
		changechara changechara = this;
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			changechara.changeMaterial((object)11);
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			changechara.changeMaterial((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Infomaniac"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			changechara.changeMaterial((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			changechara.changeMaterial((object)13);
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			changechara.changeMaterial((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			changechara.changeMaterial((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
		{
			changechara.changeMaterial((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			changechara.changeMaterial((object)4);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			changechara.changeMaterial((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			changechara.changeMaterial((object)2);
		}
	}

	public virtual void hips(string chara)
	{
		changechara changechara = this;
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			changechara.changeMaterial((object)5);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			changechara.changeMaterial((object)6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			changechara.changeMaterial((object)6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			changechara.changeMaterial((object)3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			changechara.changeMaterial((object)2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			changechara.changeMaterial((object)1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Shugu"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Dhyana"))
		{
			changechara.changeMaterial((object)8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Genshin"))
		{
			changechara.changeMaterial((object)8);
		}
	}

	public virtual void changeMaterial(object myColor)
	{
		if (RuntimeServices.EqualityOperator(myColor, 1))
		{
			((UnityEngine.Material)renderer.material).color = UnityEngine.Color.red;
		}
		if (RuntimeServices.EqualityOperator(myColor, 2))
		{
			((UnityEngine.Material)renderer.material).color = UnityEngine.Color.white;
		}
		if (RuntimeServices.EqualityOperator(myColor, 3))
		{
			((UnityEngine.Material)renderer.material).color = UnityEngine.Color.blue;
		}
		if (RuntimeServices.EqualityOperator(myColor, 4))
		{
			((UnityEngine.Material)renderer.material).color = UnityEngine.Color.yellow;
		}
		if (RuntimeServices.EqualityOperator(myColor, 5))
		{
			((UnityEngine.Material)renderer.material).color = new UnityEngine.Color(0.5f, 0, 0.5f, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 6))
		{
			((UnityEngine.Material)renderer.material).color = new UnityEngine.Color(0, 0.5f, 0, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 7))
		{
			((UnityEngine.Material)renderer.material).color = new UnityEngine.Color(0, 0, 1, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 8))
		{
			((UnityEngine.Material)renderer.material).color = new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 9))
		{
			((UnityEngine.Material)renderer.material).color = UnityEngine.Color.gray;
		}
		if (RuntimeServices.EqualityOperator(myColor, 11))
		{
			((UnityEngine.Material)renderer.material).color = new UnityEngine.Color(0.27f, 0, 0, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 12))
		{
			((UnityEngine.Material)renderer.material).color = new UnityEngine.Color(0.8f, 0.73f, 0.64f, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 13))
		{
			((UnityEngine.Material)renderer.material).color = new UnityEngine.Color(1, 0.75f, 0.5f, 1);
		}
	}

	public virtual void equipWeapon(int weap)
	{
		changechara changechara = this;
		if (!RuntimeServices.EqualityOperator(whatAmI, "Sword"))
		{
			return;
		}
		if (RuntimeServices.EqualityOperator(weap, 0))
		{
			changechara.swordMesh(0);
		}
		if (RuntimeServices.EqualityOperator(weap, 1))
		{
			changechara.swordMesh(1);
			((UnityEngine.Material)renderer.material).color = UnityEngine.Color.gray;
		}
	}

	public virtual void Main()
	{
	}
}
