/*
 * Recolours and reshapes one body part of a figure for a named character, with each instance told
 * which part it is through the whatAmI string. ChangeChara is the entry point: it dispatches on
 * whatAmI to a per-part table method (head, torso, legs, arms, hips) or handles hats and extras
 * inline. Each table turns the character name into an index or colour code. The index is then
 * applied by a helper that edits slots of this GameObject's renderer materials, or swaps the mesh
 * held by the MeshFilter cached in Start. Start must run before any mesh-swapping call, and the
 * shared arrays must be long enough for every index the tables use.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class changechara : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Part selector compared by exact, case-sensitive string match in ChangeChara and equipWeapon;
	/// a value that matches no branch makes both methods do nothing.
	/// </summary>
	public string whatAmI;

	private UnityEngine.MeshFilter currentHatMesh;

	private UnityEngine.Material currentHatMaterial;

	private UnityEngine.Material currentExtraDesign;

	/// <summary>
	/// Cached by Start from this GameObject; extraMesh and swordMesh assign through it, so calling
	/// them before Start throws on the null reference.
	/// </summary>
	private UnityEngine.MeshFilter currentExtraMesh;

	private UnityEngine.Texture currentTorsoDesign;

	private UnityEngine.Material currentTorsoMaterial;

	/// <summary>
	/// Written only by changeMaterialLegs, which stores a reference here and does not change what
	/// is rendered.
	/// </summary>
	private UnityEngine.Material currentLeftLeg;

	private UnityEngine.Material currentRightLeg;

	private UnityEngine.Material currentLeftArm;

	private UnityEngine.Material currentRightArm;

	private UnityEngine.Material currentLeftHand;

	private UnityEngine.Material currentRightHand;

	private UnityEngine.Material currentHips;

	/// <summary>
	/// Indexed directly by extraMesh and swordMesh; the Hat table reaches index 10, so it needs at
	/// least 11 entries.
	/// </summary>
	public UnityEngine.Mesh[] extraMeshArray;

	/// <summary>
	/// Indexed by torsoDesign; the torso table reaches index 24, so it needs at least 25 entries.
	/// </summary>
	public UnityEngine.Texture[] torsoDesignArray;

	/// <summary>
	/// Source materials for headDesign and changeMaterialLegs; the head table reaches index 13, so
	/// it needs at least 14 entries.
	/// </summary>
	public UnityEngine.Material[] materialArray;

	public changechara()
	{
		// An empty selector matches no branch of ChangeChara until a real value is set on the
		// component.
		whatAmI = string.Empty;
	}

	public virtual void Start()
	{
		currentExtraMesh = (UnityEngine.MeshFilter)gameObject.GetComponent(typeof(UnityEngine.MeshFilter));
	}

	/// <summary>
	/// Takes a boxed int (unboxed by Boo's RuntimeServices) so it can also be reached through
	/// SendMessage, as head does for "Agent Sky". It copies every property of the chosen source
	/// material onto material slot 2, so the renderer needs at least three materials. Example: idx
	/// 12 copies materialArray[12] onto slot 2.
	/// </summary>
	public virtual void headDesign(object idx)
	{
		renderer.materials[2].CopyPropertiesFromMaterial(materialArray[RuntimeServices.UnboxInt32(idx)]);
	}

	/// <summary>
	/// Swaps the cached mesh and tints slot 0. Slot 1 is tinted only when a second material exists,
	/// which lets single-material hat meshes use this too. A renderer with no materials would
	/// already fail on slot 0.
	/// </summary>
	public virtual void extraMesh(object idx, UnityEngine.Color colorful)
	{
		currentExtraMesh.mesh = extraMeshArray[RuntimeServices.UnboxInt32(idx)];
		renderer.materials[0].color = colorful;
		if (!(renderer.materials.Length == 1))
		{
			renderer.materials[1].color = colorful;
		}
	}

	/// <summary>
	/// Changes only the mesh; the caller decides any colour change.
	/// </summary>
	public virtual void swordMesh(object idx)
	{
		currentExtraMesh.mesh = extraMeshArray[RuntimeServices.UnboxInt32(idx)];
	}

	/// <summary>
	/// Puts the chosen design texture on slot 1 and the base colour on slot 0. Slot 1 is tinted
	/// with the same colour only for design 0 and set to white otherwise, so patterned designs keep
	/// their own colours. Example: "Red Greenbase" passes (0, red), so both slots become red.
	/// </summary>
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

	/// <summary>
	/// Both fields receive the same element; nothing else here reads them.
	/// </summary>
	public virtual void changeMaterialLegs(object idx)
	{
		currentLeftLeg = materialArray[RuntimeServices.UnboxInt32(idx)];
		currentRightLeg = materialArray[RuntimeServices.UnboxInt32(idx)];
	}

	/// <summary>
	/// The checks are independent ifs, but whatAmI can equal only one literal, so at most one part
	/// branch runs per call. Character names outside a branch's list leave that part as it was,
	/// except on the Extra path.
	/// </summary>
	public virtual void ChangeChara(string chara)
	{
		if (whatAmI == "Torso")
		{
			torso(chara);
		}
		if (whatAmI == "Head")
		{
			head(chara);
		}
		if (whatAmI == "Extra")
		{
			// The Extra path first resets the mesh to index 0 tinted white. It then overrides with
			// mesh 1 in near-black (0.1 grey) for the three names below, so every other character
			// ends on the default.
			extraMesh(0, UnityEngine.Color.white);
			if (chara == "Sky Lane")
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Lady Sky")
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Agent Sky")
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
		}
		if (whatAmI == "Hat")
		{
			// The Hat entries are only mesh index plus tint. Example: "Johnny Thunder" selects
			// extraMeshArray[9] with dark red (0.25, 0, 0). "Mama Brickolini" and "Papa
			// Brickolini" share mesh 4 in white.
			if (chara == "Pepper Roni")
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (chara == "Sky Lane")
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Nick Brick")
			{
				extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Laura Brick")
			{
				extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Mama Brickolini")
			{
				extraMesh(4, UnityEngine.Color.white);
			}
			if (chara == "Papa Brickolini")
			{
				extraMesh(4, UnityEngine.Color.white);
			}
			if (chara == "The Brickster")
			{
				extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Enter")
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (chara == "Return")
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (chara == "??????")
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (chara == "Bill Ding")
			{
				extraMesh(0, UnityEngine.Color.white);
			}
			if (chara == "Luna Rom")
			{
				extraMesh(2, new UnityEngine.Color(0.8f, 0.73f, 0.64f, 1));
			}
			if (chara == "Red Greenbase")
			{
				extraMesh(0, UnityEngine.Color.red);
			}
			if (chara == "Johnny Thunder")
			{
				extraMesh(9, new UnityEngine.Color(0.25f, 0, 0, 1));
			}
			if (chara == "Doctor Kilroy")
			{
				extraMesh(10, UnityEngine.Color.white);
			}
			if (chara == "Jitsuro")
			{
				extraMesh(3, UnityEngine.Color.red);
			}
			if (chara == "Huiko")
			{
				extraMesh(3, UnityEngine.Color.white);
			}
			if (chara == "Sir Pepperoni")
			{
				extraMesh(5, UnityEngine.Color.red);
			}
			if (chara == "Pepper the Wizard")
			{
				extraMesh(6, UnityEngine.Color.red);
			}
			if (chara == "Agent Pepper")
			{
				extraMesh(0, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Agent Sky")
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Pepper the Pirate")
			{
				extraMesh(7, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Lady Sky")
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Lieutenant Pepper")
			{
				extraMesh(7, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Ensign Sky")
			{
				extraMesh(1, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
			}
			if (chara == "Astronaut Pepper")
			{
				extraMesh(8, UnityEngine.Color.white);
			}
			if (chara == "Astronaut Sky")
			{
				extraMesh(8, UnityEngine.Color.white);
			}
		}
		// Both legs share one table, and both arms share another below, so left and right always
		// get the same colour.
		if (whatAmI == "Right Leg")
		{
			legs(chara);
		}
		if (whatAmI == "Left Leg")
		{
			legs(chara);
		}
		if (whatAmI == "Right Arm")
		{
			arms(chara);
		}
		if (whatAmI == "Left Arm")
		{
			arms(chara);
		}
		if (whatAmI == "Hips")
		{
			hips(chara);
		}
	}

	/// <summary>
	/// Resets slot 0 to yellow before the table runs, so each listed character gets that base
	/// colour and only slot 2 varies. Several characters share a design index, e.g. 1 for the
	/// Pepper variants and 0 for "Bill Ding", "Enter", "Return" and "??????".
	/// </summary>
	public virtual void head(string chara)
	{
		renderer.materials[0].color = UnityEngine.Color.yellow;
		if (chara == "Pepper Roni")
		{
			headDesign(1);
		}
		if (chara == "Sky Lane")
		{
			headDesign(2);
		}
		if (chara == "Laura Brick")
		{
			headDesign(3);
		}
		if (chara == "Nick Brick")
		{
			headDesign(4);
		}
		if (chara == "Mama Brickolini")
		{
			headDesign(7);
		}
		if (chara == "Papa Brickolini")
		{
			headDesign(8);
		}
		if (chara == "Bill Ding")
		{
			headDesign(0);
		}
		if (chara == "Enter")
		{
			headDesign(0);
		}
		if (chara == "Return")
		{
			headDesign(0);
		}
		if (chara == "??????")
		{
			headDesign(0);
		}
		if (chara == "Luna Rom")
		{
			headDesign(5);
		}
		if (chara == "Red Greenbase")
		{
			headDesign(6);
		}
		if (chara == "Johnny Thunder")
		{
			headDesign(12);
		}
		if (chara == "Doctor Kilroy")
		{
			headDesign(13);
		}
		if (chara == "Jitsuro")
		{
			headDesign(1);
			// Shifts the slot 2 texture down by 0.4 (0.4f * -1 = -0.4) after copying the design.
			// Only the "Jitsuro" and "Huiko" branches write this offset.
			renderer.materials[2].mainTextureOffset = new UnityEngine.Vector2(0, 0.4f * -1);
		}
		if (chara == "Huiko")
		{
			headDesign(2);
			renderer.materials[2].mainTextureOffset = new UnityEngine.Vector2(0, 0.4f * -1);
		}
		if (chara == "Pepper the Wizard")
		{
			headDesign(1);
		}
		if (chara == "Sir Pepperoni")
		{
			headDesign(1);
		}
		if (chara == "Agent Pepper")
		{
			headDesign(1);
		}
		if (chara == "Agent Sky")
		{
			// SendMessage calls headDesign with a boxed 2 on every component of this GameObject
			// that has that method, this one included. It therefore reaches the same slot 2 copy
			// as the other branches. By default, SendMessage reports an error if no receiver
			// exists.
			gameObject.SendMessage("headDesign", 2);
			// Slot 0 stays yellow after the broadcast call.
			renderer.materials[0].color = UnityEngine.Color.yellow;
		}
		if (chara == "Pepper the Pirate")
		{
			headDesign(9);
		}
		if (chara == "Lady Sky")
		{
			headDesign(10);
		}
		if (chara == "Lieutenant Pepper")
		{
			headDesign(1);
		}
		if (chara == "Ensign Sky")
		{
			headDesign(2);
		}
		if (chara == "Astronaut Pepper")
		{
			headDesign(1);
		}
		if (chara == "Astronaut Sky")
		{
			headDesign(2);
		}
		if (chara == "The Brickster")
		{
			headDesign(11);
		}
	}

	/// <summary>
	/// Maps each character to a torso design index and base colour for torsoDesign. Names not
	/// listed, such as "Agent Sky", leave the torso unchanged. Example: "Johnny Thunder" gives
	/// design 23 on a (1, 0.75, 0.5) base, with slot 1 set to white because the index is not 0.
	/// </summary>
	public virtual void torso(string chara)
	{
		if (chara == "Pepper Roni")
		{
			torsoDesign(1, UnityEngine.Color.red);
		}
		if (chara == "Sky Lane")
		{
			torsoDesign(2, new UnityEngine.Color(0.27f, 0, 0, 1));
		}
		if (chara == "Laura Brick")
		{
			torsoDesign(3, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
		}
		if (chara == "Nick Brick")
		{
			torsoDesign(4, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
		}
		if (chara == "Papa Brickolini")
		{
			torsoDesign(5, new UnityEngine.Color(0.1f, 0.1f, 0.1f, 1));
		}
		if (chara == "Mama Brickolini")
		{
			torsoDesign(6, UnityEngine.Color.red);
		}
		if (chara == "Infomaniac")
		{
			torsoDesign(7, UnityEngine.Color.red);
		}
		if (chara == "The Brickster")
		{
			torsoDesign(8, UnityEngine.Color.white);
		}
		if (chara == "Enter")
		{
			torsoDesign(9, UnityEngine.Color.white);
		}
		if (chara == "Return")
		{
			torsoDesign(9, UnityEngine.Color.white);
		}
		if (chara == "??????")
		{
			torsoDesign(9, UnityEngine.Color.white);
		}
		if (chara == "Bill Ding")
		{
			torsoDesign(12, UnityEngine.Color.blue);
		}
		if (chara == "Luna Rom")
		{
			torsoDesign(13, UnityEngine.Color.white);
		}
		if (chara == "Red Greenbase")
		{
			torsoDesign(0, UnityEngine.Color.red);
		}
		if (chara == "Johnny Thunder")
		{
			torsoDesign(23, new UnityEngine.Color(1, 0.75f, 0.5f, 1));
		}
		if (chara == "Doctor Kilroy")
		{
			torsoDesign(24, UnityEngine.Color.white);
		}
		if (chara == "Jitsuro")
		{
			torsoDesign(10, UnityEngine.Color.red);
		}
		if (chara == "Huiko")
		{
			torsoDesign(11, UnityEngine.Color.white);
		}
		if (chara == "Sir Pepperoni")
		{
			torsoDesign(14, UnityEngine.Color.white);
		}
		if (chara == "Pepper the Wizard")
		{
			torsoDesign(16, UnityEngine.Color.red);
		}
		if (chara == "Agent Pepper")
		{
			torsoDesign(15, UnityEngine.Color.red);
		}
		if (chara == "Pepper the Pirate")
		{
			torsoDesign(17, UnityEngine.Color.red);
		}
		if (chara == "Lady Sky")
		{
			torsoDesign(18, UnityEngine.Color.white);
		}
		if (chara == "Lieutenant Pepper")
		{
			torsoDesign(19, UnityEngine.Color.red);
		}
		if (chara == "Ensign Sky")
		{
			torsoDesign(20, UnityEngine.Color.blue);
		}
		if (chara == "Astronaut Pepper")
		{
			torsoDesign(21, UnityEngine.Color.white);
		}
		if (chara == "Astronaut Sky")
		{
			torsoDesign(22, UnityEngine.Color.white);
		}
	}

	/// <summary>
	/// Leg table: each name maps to a colour code that changeMaterial turns into a colour. Example:
	/// "Luna Rom" gives code 5, purple (0.5, 0, 0.5).
	/// </summary>
	public virtual void legs(string chara)
	{
		if (chara == "Pepper Roni")
		{
			changeMaterial(3);
		}
		if (chara == "Sky Lane")
		{
			changeMaterial(8);
		}
		if (chara == "Laura Brick")
		{
			changeMaterial(3);
		}
		if (chara == "Nick Brick")
		{
			changeMaterial(3);
		}
		if (chara == "Papa Brickolini")
		{
			changeMaterial(8);
		}
		if (chara == "Mama Brickolini")
		{
			changeMaterial(2);
		}
		if (chara == "Infomaniac")
		{
			changeMaterial(2);
		}
		if (chara == "The Brickster")
		{
			changeMaterial(8);
		}
		if (chara == "Enter")
		{
			changeMaterial(2);
		}
		if (chara == "Return")
		{
			changeMaterial(2);
		}
		if (chara == "??????")
		{
			changeMaterial(2);
		}
		if (chara == "Bill Ding")
		{
			changeMaterial(3);
		}
		if (chara == "Luna Rom")
		{
			changeMaterial(5);
		}
		if (chara == "Red Greenbase")
		{
			changeMaterial(6);
		}
		if (chara == "Johnny Thunder")
		{
			changeMaterial(8);
		}
		if (chara == "Doctor Kilroy")
		{
			changeMaterial(6);
		}
		if (chara == "Jitsuro")
		{
			changeMaterial(1);
		}
		if (chara == "Huiko")
		{
			changeMaterial(2);
		}
		if (chara == "Sir Pepperoni")
		{
			changeMaterial(2);
		}
		if (chara == "Pepper the Wizard")
		{
			changeMaterial(1);
		}
		if (chara == "Agent Pepper")
		{
			changeMaterial(8);
		}
		if (chara == "Agent Sky")
		{
			changeMaterial(8);
		}
		if (chara == "Pepper the Pirate")
		{
			changeMaterial(8);
		}
		if (chara == "Lieutenant Pepper")
		{
			changeMaterial(2);
		}
		if (chara == "Lady Sky")
		{
			changeMaterial(8);
		}
		if (chara == "Astronaut Pepper")
		{
			changeMaterial(2);
		}
		if (chara == "Astronaut Sky")
		{
			changeMaterial(2);
		}
	}

	/// <summary>
	/// Arm table, using the same colour codes as the legs. "Sky Lane" uses code 11, dark red (0.27,
	/// 0, 0). "Johnny Thunder" uses code 13, (1, 0.75, 0.5), matching its torso base colour.
	/// </summary>
	public virtual void arms(string chara)
	{
		if (chara == "Pepper Roni")
		{
			changeMaterial(3);
		}
		if (chara == "Sky Lane")
		{
			changeMaterial(11);
		}
		if (chara == "Laura Brick")
		{
			changeMaterial(8);
		}
		if (chara == "Nick Brick")
		{
			changeMaterial(8);
		}
		if (chara == "Papa Brickolini")
		{
			changeMaterial(2);
		}
		if (chara == "Mama Brickolini")
		{
			changeMaterial(1);
		}
		if (chara == "Infomaniac")
		{
			changeMaterial(2);
		}
		if (chara == "The Brickster")
		{
			changeMaterial(2);
		}
		if (chara == "Enter")
		{
			changeMaterial(2);
		}
		if (chara == "Return")
		{
			changeMaterial(2);
		}
		if (chara == "??????")
		{
			changeMaterial(2);
		}
		if (chara == "Bill Ding")
		{
			changeMaterial(2);
		}
		if (chara == "Luna Rom")
		{
			changeMaterial(2);
		}
		if (chara == "Red Greenbase")
		{
			changeMaterial(1);
		}
		if (chara == "Johnny Thunder")
		{
			changeMaterial(13);
		}
		if (chara == "Doctor Kilroy")
		{
			changeMaterial(2);
		}
		if (chara == "Jitsuro")
		{
			changeMaterial(1);
		}
		if (chara == "Huiko")
		{
			changeMaterial(2);
		}
		if (chara == "Sir Pepperoni")
		{
			changeMaterial(2);
		}
		if (chara == "Pepper the Wizard")
		{
			changeMaterial(1);
		}
		if (chara == "Agent Pepper")
		{
			changeMaterial(1);
		}
		if (chara == "Agent Sky")
		{
			changeMaterial(2);
		}
		if (chara == "Pepper the Pirate")
		{
			changeMaterial(4);
		}
		if (chara == "Lady Sky")
		{
			changeMaterial(2);
		}
		if (chara == "Lieutenant Pepper")
		{
			changeMaterial(1);
		}
		if (chara == "Astronaut Pepper")
		{
			changeMaterial(2);
		}
		if (chara == "Astronaut Sky")
		{
			changeMaterial(2);
		}
	}

	/// <summary>
	/// Hip table, using the same colour codes. Its list differs from the leg and arm tables,
	/// including the extra names "Shugu", "Dhyana" and "Genshin", all mapped to near-black code 8.
	/// </summary>
	public virtual void hips(string chara)
	{
		if (chara == "Pepper Roni")
		{
			changeMaterial(3);
		}
		if (chara == "Sky Lane")
		{
			changeMaterial(8);
		}
		if (chara == "Laura Brick")
		{
			changeMaterial(3);
		}
		if (chara == "Nick Brick")
		{
			changeMaterial(3);
		}
		if (chara == "Mama Brickolini")
		{
			changeMaterial(2);
		}
		if (chara == "Papa Brickolini")
		{
			changeMaterial(8);
		}
		if (chara == "The Brickster")
		{
			changeMaterial(8);
		}
		if (chara == "Bill Ding")
		{
			changeMaterial(3);
		}
		if (chara == "??????")
		{
			changeMaterial(2);
		}
		if (chara == "Enter")
		{
			changeMaterial(2);
		}
		if (chara == "Return")
		{
			changeMaterial(2);
		}
		if (chara == "Luna Rom")
		{
			changeMaterial(5);
		}
		if (chara == "Red Greenbase")
		{
			changeMaterial(6);
		}
		if (chara == "Johnny Thunder")
		{
			changeMaterial(8);
		}
		if (chara == "Doctor Kilroy")
		{
			changeMaterial(6);
		}
		if (chara == "Jitsuro")
		{
			changeMaterial(8);
		}
		if (chara == "Pepper the Wizard")
		{
			changeMaterial(3);
		}
		if (chara == "Huiko")
		{
			changeMaterial(8);
		}
		if (chara == "Sir Pepperoni")
		{
			changeMaterial(3);
		}
		if (chara == "Pepper the Pirate")
		{
			changeMaterial(8);
		}
		if (chara == "Lady Sky")
		{
			changeMaterial(8);
		}
		if (chara == "Lieutenant Pepper")
		{
			changeMaterial(2);
		}
		if (chara == "Astronaut Pepper")
		{
			changeMaterial(1);
		}
		if (chara == "Astronaut Sky")
		{
			changeMaterial(8);
		}
		if (chara == "Shugu")
		{
			changeMaterial(8);
		}
		if (chara == "Dhyana")
		{
			changeMaterial(8);
		}
		if (chara == "Genshin")
		{
			changeMaterial(8);
		}
	}

	/// <summary>
	/// Applies a colour code to the renderer's primary material. The code is boxed and compared by
	/// value through RuntimeServices.EqualityOperator, so callers pass plain ints. Codes 0, 10, and
	/// any value above 13 match nothing and leave the colour unchanged. Code 7 gives the same (0,
	/// 0, 1) as code 3.
	/// </summary>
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
			// Code 8 is the near-black 0.1 grey also used for many hats and torsos.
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

	/// <summary>
	/// Acts only on the instance tagged "Sword". Weapon 0 swaps to mesh 0 and keeps the current
	/// colour. Weapon 1 swaps to mesh 1 and greys the primary material. Any other value changes
	/// nothing.
	/// </summary>
	public virtual void equipWeapon(int weap)
	{
		if (whatAmI != "Sword")
		{
			return;
		}
		if (weap == 0)
		{
			swordMesh(0);
		}
		if (weap == 1)
		{
			swordMesh(1);
			renderer.material.color = UnityEngine.Color.gray;
		}
	}

	/// <summary>
	/// Has no body, so calling it does nothing.
	/// </summary>
	public virtual void Main()
	{
	}
}
