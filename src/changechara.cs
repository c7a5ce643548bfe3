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
		currentExtraMesh = (UnityEngine.MeshFilter)gameObject.GetComponent(typeof(UnityEngine.MeshFilter));
	}

	public virtual void headDesign(object idx)
	{
		renderer.materials[2].CopyPropertiesFromMaterial(materialArray[RuntimeServices.UnboxInt32(idx)]);
	}

	public virtual void extraMesh(object idx, UnityEngine.Color colorful)
	{
		currentExtraMesh.mesh = extraMeshArray[RuntimeServices.UnboxInt32(idx)];
		renderer.materials[0].color = colorful;
		if (!(renderer.materials.Length == 1))
		{
			renderer.materials[1].color = colorful;
		}
	}

	public virtual void swordMesh(object idx)
	{
		currentExtraMesh.mesh = extraMeshArray[RuntimeServices.UnboxInt32(idx)];
	}

	public virtual void torsoDesign(object idx, UnityEngine.Color clr)
	{
		renderer.materials[1].mainTexture = torsoDesignArray[RuntimeServices.UnboxInt32(idx)];
		renderer.materials[0].color = clr;
		if (RuntimeServices.EqualityOperator(idx, 0))
		{
			renderer.materials[1].color = clr;
		}
		else
		{
			renderer.materials[1].color = UnityEngine.Color.white;
		}
	}

	public virtual void changeMaterialLegs(object idx)
	{
		currentLeftLeg = materialArray[RuntimeServices.UnboxInt32(idx)];
		currentRightLeg = materialArray[RuntimeServices.UnboxInt32(idx)];
	}

	public virtual void ChangeChara(string chara)
	{
		if (RuntimeServices.EqualityOperator(whatAmI, "Torso"))
		{
			torso(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Head"))
		{
			head(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Extra"))
		{
			extraMesh(0, UnityEngine.Color.white);
			if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Hat"))
		{
			if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
			{
				extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
			{
				extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
			{
				extraMesh(4, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
			{
				extraMesh(4, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
			{
				extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Enter"))
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Return"))
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "??????"))
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
			{
				extraMesh(2, new UnityEngine.Color(0.8f, 0.73f, 0.64f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
			{
				extraMesh(0, UnityEngine.Color.red);
			}
			if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
			{
				extraMesh(9, new UnityEngine.Color(0.25f, 0, 0, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
			{
				extraMesh(10, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
			{
				extraMesh(3, UnityEngine.Color.red);
			}
			if (RuntimeServices.EqualityOperator(chara, "Huiko"))
			{
				extraMesh(3, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
			{
				extraMesh(5, UnityEngine.Color.red);
			}
			if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
			{
				extraMesh(6, UnityEngine.Color.red);
			}
			if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
			{
				extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
			{
				extraMesh(7, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
			{
				extraMesh(7, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Ensign Sky"))
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
			{
				extraMesh(8, UnityEngine.Color.white);
			}
			if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
			{
				extraMesh(8, UnityEngine.Color.white);
			}
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Right Leg"))
		{
			legs(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Left Leg"))
		{
			legs(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Right Arm"))
		{
			arms(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Left Arm"))
		{
			arms(chara);
		}
		if (RuntimeServices.EqualityOperator(whatAmI, "Hips"))
		{
			hips(chara);
		}
	}

	public virtual void head(string chara)
	{
		renderer.materials[0].color = UnityEngine.Color.yellow;
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			headDesign(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			headDesign(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			headDesign(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			headDesign(4);
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			headDesign(7);
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			headDesign(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			headDesign(0);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			headDesign(0);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			headDesign(0);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			headDesign(0);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			headDesign(5);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			headDesign(6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			headDesign(12);
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			headDesign(13);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			headDesign(1);
			renderer.materials[2].mainTextureOffset = new UnityEngine.Vector2(0, 0.4f * -1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			headDesign(2);
			renderer.materials[2].mainTextureOffset = new UnityEngine.Vector2(0, 0.4f * -1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			headDesign(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			headDesign(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
		{
			headDesign(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
		{
			gameObject.SendMessage("headDesign", 2);
			renderer.materials[0].color = UnityEngine.Color.yellow;
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			headDesign(9);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			headDesign(10);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			headDesign(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Ensign Sky"))
		{
			headDesign(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			headDesign(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			headDesign(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			headDesign(11);
		}
	}

	public virtual void torso(string chara)
	{
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			torsoDesign(1, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			torsoDesign(2, new UnityEngine.Color(0.27f, 0, 0, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			torsoDesign(3, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			torsoDesign(4, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			torsoDesign(5, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			torsoDesign(6, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Infomaniac"))
		{
			torsoDesign(7, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			torsoDesign(8, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			torsoDesign(9, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			torsoDesign(9, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			torsoDesign(9, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			torsoDesign(12, UnityEngine.Color.blue);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			torsoDesign(13, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			torsoDesign(0, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			torsoDesign(23, new UnityEngine.Color(1, 0.75f, 0.5f, 1));
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			torsoDesign(24, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			torsoDesign(10, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			torsoDesign(11, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			torsoDesign(14, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			torsoDesign(16, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
		{
			torsoDesign(15, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			torsoDesign(17, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			torsoDesign(18, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			torsoDesign(19, UnityEngine.Color.red);
		}
		if (RuntimeServices.EqualityOperator(chara, "Ensign Sky"))
		{
			torsoDesign(20, UnityEngine.Color.blue);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			torsoDesign(21, UnityEngine.Color.white);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			torsoDesign(22, UnityEngine.Color.white);
		}
	}

	public virtual void legs(string chara)
	{
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Infomaniac"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			changeMaterial(5);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			changeMaterial(6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			changeMaterial(6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			changeMaterial(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			changeMaterial(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			changeMaterial(2);
		}
	}

	public virtual void arms(string chara)
	{
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			changeMaterial(11);
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			changeMaterial(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Infomaniac"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			changeMaterial(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			changeMaterial(13);
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			changeMaterial(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			changeMaterial(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Pepper"))
		{
			changeMaterial(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Agent Sky"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			changeMaterial(4);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			changeMaterial(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			changeMaterial(2);
		}
	}

	public virtual void hips(string chara)
	{
		if (RuntimeServices.EqualityOperator(chara, "Pepper Roni"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sky Lane"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Laura Brick"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Nick Brick"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Mama Brickolini"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Papa Brickolini"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "The Brickster"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Bill Ding"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "??????"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Enter"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Return"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Luna Rom"))
		{
			changeMaterial(5);
		}
		if (RuntimeServices.EqualityOperator(chara, "Red Greenbase"))
		{
			changeMaterial(6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Johnny Thunder"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Doctor Kilroy"))
		{
			changeMaterial(6);
		}
		if (RuntimeServices.EqualityOperator(chara, "Jitsuro"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Wizard"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Huiko"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Sir Pepperoni"))
		{
			changeMaterial(3);
		}
		if (RuntimeServices.EqualityOperator(chara, "Pepper the Pirate"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lady Sky"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Lieutenant Pepper"))
		{
			changeMaterial(2);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Pepper"))
		{
			changeMaterial(1);
		}
		if (RuntimeServices.EqualityOperator(chara, "Astronaut Sky"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Shugu"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Dhyana"))
		{
			changeMaterial(8);
		}
		if (RuntimeServices.EqualityOperator(chara, "Genshin"))
		{
			changeMaterial(8);
		}
	}

	public virtual void changeMaterial(object myColor)
	{
		if (RuntimeServices.EqualityOperator(myColor, 1))
		{
			renderer.material.color = UnityEngine.Color.red;
		}
		if (RuntimeServices.EqualityOperator(myColor, 2))
		{
			renderer.material.color = UnityEngine.Color.white;
		}
		if (RuntimeServices.EqualityOperator(myColor, 3))
		{
			renderer.material.color = UnityEngine.Color.blue;
		}
		if (RuntimeServices.EqualityOperator(myColor, 4))
		{
			renderer.material.color = UnityEngine.Color.yellow;
		}
		if (RuntimeServices.EqualityOperator(myColor, 5))
		{
			renderer.material.color = new UnityEngine.Color(0.5f, 0, 0.5f, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 6))
		{
			renderer.material.color = new UnityEngine.Color(0, 0.5f, 0, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 7))
		{
			renderer.material.color = new UnityEngine.Color(0, 0, 1, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 8))
		{
			renderer.material.color = new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 9))
		{
			renderer.material.color = UnityEngine.Color.gray;
		}
		if (RuntimeServices.EqualityOperator(myColor, 11))
		{
			renderer.material.color = new UnityEngine.Color(0.27f, 0, 0, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 12))
		{
			renderer.material.color = new UnityEngine.Color(0.8f, 0.73f, 0.64f, 1);
		}
		if (RuntimeServices.EqualityOperator(myColor, 13))
		{
			renderer.material.color = new UnityEngine.Color(1, 0.75f, 0.5f, 1);
		}
	}

	public virtual void equipWeapon(int weap)
	{
		if (!RuntimeServices.EqualityOperator(whatAmI, "Sword"))
		{
			return;
		}
		if (RuntimeServices.EqualityOperator(weap, 0))
		{
			swordMesh(0);
		}
		if (RuntimeServices.EqualityOperator(weap, 1))
		{
			swordMesh(1);
			renderer.material.color = UnityEngine.Color.gray;
		}
	}

	public virtual void Main()
	{
	}
}
