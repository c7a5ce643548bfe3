using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public int maxDistance = 60;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	
	 /// <summary>
	 /// Each scroll step changes distance by three times the axis value. A step that would leave
	 /// the 10..maxDistance range is dropped, not clamped: at 58, a step of +3 is ignored with the
	 /// default limit of 60.
	 /// </summary>
	 public void Update () {
     float scroll = Input.GetAxisRaw("Mouse ScrollWheel");
     if(distance+scroll*3 > maxDistance || distance+scroll*3 < 10)
     return;
	 distance += scroll*3;
     }

	// Place the script in the Camera-Control group in the component menu
	public void  LateUpdate (){
		// Early out if we don't have a target
		
		if (!target)
			return;
	
		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = transform.eulerAngles.y;
		// Each damping lerp below uses damping times frame time. heightDamping 2 at 60 fps gives
		// about 0.033, closing roughly 3% of the gap per frame.
		var currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
	
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// target up to distance behind the target
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
	
		// Set the height of the camera
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		
		// Always look at the target
		transform.LookAt (target);
	}
}
