 /*
  * Drives one body part of a character, or the whole character or its skateboard, chosen by the
  * whatAmI string: each public method checks that string, then plays, cross-fades or stops the
  * matching clip on the animation component, or sets the local pose directly. returnToZero stops
  * all clips and clears local position and rotation, and it is the fallback in aniIdle and
  * meditate for parts they don't pose. roundhouseKick and meditate set and clear the shared other
  * flag, so callers can read it while a move is in progress.
  */
 using System.Collections.Generic;
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class Animations : MonoBehaviour
{
		public string whatAmI = string.Empty;
		
		public static bool amIDead = false;
		public bool other = false;
		
		private Vector3 startPos;
		public void Start ()
	{
				startPos = transform.localPosition;
		}

		/// <summary>
		/// Loops the idle clip for the torso and both arms; every other part, such as the legs and
		/// head, is reset to its rest pose instead.
		/// </summary>
		public void aniIdle ()
	{

				animation.wrapMode = WrapMode.Loop;
				if (whatAmI == "Torso")
			animation.Play ("idleTorso");
					
				else if (whatAmI == "Left Arm")
			animation.Play ("idleArm");
			else if (whatAmI == "Right Arm")
		{
			animation.Stop("runArm");
			animation.Play ("idleArm");
		} else
			returnToZero ();
		}

		public void aniStop ()
	{
		animation.Stop ();
		}
		
		/// <summary>
		/// Both legs share run_right_leg, and the left leg plays it backwards at speed -1.5 so the
		/// legs swing opposite each other; the arms share runArm in the same way, with the right
		/// arm reversed.
		/// </summary>
		public void aniWalk ()
	{
		if (whatAmI == "Torso")
			{
			animation["run_torso"].speed = 1.0f;
			animation.wrapMode = WrapMode.Loop;
			animation.CrossFade ("run_torso");
		}
		if (whatAmI == "Head")
			{
			animation["run_torso"].speed = 1.0f;
			animation.wrapMode = WrapMode.Loop;
			animation.CrossFade ("run_torso");
		}
		
		if (whatAmI == "Left Leg")
			{
			animation["run_right_leg"].speed = 1.5f * -1;
			animation.wrapMode = WrapMode.Loop;
			animation.CrossFade ("run_right_leg");
		}
		if (whatAmI == "Right Leg")
			{
			animation["run_right_leg"].speed = 1.5f;
			animation.wrapMode = WrapMode.Loop;
			animation.CrossFade ("run_right_leg");
		}
		
		if (whatAmI == "Left Arm")
			{
			animation.Stop ("idleArm");
			animation["runArm"].speed = 1.5f;
			animation.wrapMode = WrapMode.Loop;
			
			animation.Play ("runArm");
		}
		if (whatAmI == "Right Arm")
			{
			animation.Stop ("idleArm");
			animation["runArm"].speed = 1.5f * -1;
			animation.wrapMode = WrapMode.Loop;
			animation.Play ("runArm");
		}
		
		
		}
		
		/// <summary>
		/// Every part except Whole stops its clips and turns 90 degrees about its local y axis; the
		/// skateboard sits 0.1 units below its parent's origin, the other parts at it.
		/// </summary>
		public void aniSkateboard ()
	{
		if (whatAmI != "Whole") {
						animation.Stop ();
			transform.localEulerAngles = new Vector3 (0f, 90f, 0);
			if (whatAmI == "Skateboard") {
					transform.localPosition = new Vector3 (0f, 0.1f * -1, 0f);
				} else {
					transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				}
		}
		
		/// <summary>
		/// Plays each limb's death clip once, then waits four seconds before the coroutine ends;
		/// Head and Whole play nothing.
		/// </summary>
		public IEnumerator animation_die ()
	{
		
		animation.wrapMode = WrapMode.Once;
		if (whatAmI == "Torso")
						animation.Play ("die_torso");
				if (whatAmI == "Left Leg")
						animation.Play ("die_left_leg");
				if (whatAmI == "Right Leg")
						animation.Play ("die_right_leg");
		if (whatAmI == "Left Arm")
						animation.Play ("die_left_arm");
				if (whatAmI == "Right Arm")
						animation.Play ("die_right_arm");
		
		yield return new WaitForSeconds (4);
			
	}
		
		/// <summary>
		/// other stays true for 1.1 seconds, and it is cleared only if the coroutine runs to its
		/// end.
		/// </summary>
		public IEnumerator roundhouseKick ()
	{
		
		other = true;
		if (whatAmI == "Left Leg") {
			animation.Stop("idle_left_leg");
			animation.Stop("jump_left_leg");
			animation.Stop("run_left_leg");
			Vector3 rotation = transform.eulerAngles;
			// Sets the world x rotation to 270 degrees and keeps the current y and z.
			rotation.x = 270;
			transform.eulerAngles = rotation;
			animation.wrapMode = WrapMode.Once;
			animation.Play ("roundhouseKickLeftLeg");
		}
		if (whatAmI == "Whole") {
				animation.wrapMode = WrapMode.Once;
				animation.Play ("charaSpin");
			}
				yield return new WaitForSeconds (1.1f);
		other = false;
		
		
	}
		/// <summary>
		/// A value of 1 poses the legs for sitting and lifts the whole character 5 world units on
		/// each call; a value of 2 only clears other. The skateboard is never changed.
		/// </summary>
		public void meditate (object whatToDo)
	{
		if (whatAmI == "Skateboard")
						return;
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (whatToDo, 1)) {
			// Every part is reset first, so the leg poses below start from the rest pose and not
			// from a playing clip.
			returnToZero ();
						if (whatAmI == "Right Leg") {
								transform.localPosition = new Vector3 (0.17f, 0.4f, 0.65f);
								transform.localEulerAngles = new Vector3 (0f, 230f, 90f);
						} else if (whatAmI == "Left Leg") {
								transform.localPosition = new Vector3 (0.17f * -1, 0.4f, 0.65f);
								transform.localEulerAngles = new Vector3 (0f, 130f, 270f);
						} else if (whatAmI == "Whole") {
								transform.position = new Vector3 (transform.position.x,
				                                 transform.position.y + 5, transform.position.z);
								transform.localEulerAngles = new Vector3 (0, 0, 0);
						} else
								returnToZero ();
				}
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (whatToDo, 2))
						other = false;
				
				
		}
		
		public void returnToZero ()
	{
		animation.Stop ();
		transform.localPosition = new Vector3 (0f, 0f, 0f);
		transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
		}
		

		public void Main ()
	{
		}
}
