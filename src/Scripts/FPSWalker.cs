/*
 * Moves a CharacterController from the Horizontal and Vertical input axes on each physics step,
 * with jumping and constant gravity.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalker : MonoBehaviour
{
		
		public float speed = 6.0f;
		public float jumpSpeed = 8.0f;
		public float gravity = 20.0f;
		
		private Vector3 moveDirection = Vector3.zero;
		private bool grounded = false;
		
		public void FixedUpdate ()
	{
		// grounded comes from the previous step's collision, so while airborne the last horizontal
		// velocity is kept and gravity keeps building in y.
		if (grounded) {
						moveDirection = new Vector3 (Input.GetAxis ("Horizontal"), 0f, Input.GetAxis ("Vertical"));
						moveDirection = transform.TransformDirection (moveDirection);
						moveDirection *= speed;
			
						if (Input.GetButton ("Jump"))
								moveDirection.y = jumpSpeed;
				}
				moveDirection.y -= gravity * Time.deltaTime;
		
		CharacterController controller = (CharacterController)GetComponent (typeof(CharacterController));
		CollisionFlags flags = controller.Move (moveDirection * Time.deltaTime);
		// Only a hit below counts as ground; touching a wall or ceiling leaves grounded false.
		grounded = !((CollisionFlags.CollidedBelow & flags) == CollisionFlags.None);
		}
}
