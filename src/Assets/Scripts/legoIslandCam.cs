/*
 * Drives a camera around a target in one of two modes. While no dialog is open in GUI_Game, mouse
 * movement orbits the camera around the target at the current distance. While a dialog is open,
 * the camera swings behind the target with damped height and rotation. The page keys change the
 * distance, and when the camera drops below underwaterLevel, it swaps in a blue fog that reverts
 * to the settings captured in Start.
 */
using UnityEngine;

public class legoIslandCam : MonoBehaviour {
     public Transform target;
     public float distance = 25.0f;
     
     public float xSpeed = 250.0f;
     public float ySpeed = 120.0f;
 
     public int underwaterLevel=16;
 
     private bool defaultFog;
		private Color defaultFogColor;
		private float defaultFogDensity;
		private Material defaultSkybox;
		private Material noSkybox;
 
     public int yMinLimit = -20;
     public int yMaxLimit = 80;
 
     private float x = 0.0f;
     private float y = 0.0f;

     public float height = 5.0f;
	 public float heightDamping = 2.0f;
	 public float rotationDamping = 3.0f;
	 public float lookDamping = 6.0f;
	 public bool lookSmooth = true;

     // Use this for initialization
     public void Start () {
         // This uses the same blue as the underwater fog, so both match below the water line.
         this.camera.backgroundColor = new Color(0.0f, 0.4f, 0.7f, 1.0f);
         // The scene's own fog and skybox are saved once here so that LateUpdate can restore them
         // above water.
         defaultFog = RenderSettings.fog;
         defaultFogColor = RenderSettings.fogColor;
         defaultFogDensity = RenderSettings.fogDensity;
         defaultSkybox = RenderSettings.skybox;
         var angles = transform.eulerAngles;
         x = angles.y;
         y = angles.x;
 
     }
 
     public void LateUpdate () {
        if(!target)
        return;
        // Distance moves in steps of 3 and only within 10 to 60. Starting from 25, it can reach 10
        // going down but only 58 going up, since 61 would pass the limit.
        if ( Input.GetKeyDown("page down") && !(distance - 3 < 10) )
        distance-= 3;
        if ( Input.GetKeyDown("page up") && !(distance + 3 > 60)  )
        distance+=3;
        if ( !GUI_Game.dialogOpen )
        {
         // Distance cancels out of this expression, leaving xSpeed*0.2. With xSpeed 250, that is
         // 50 degrees per unit of mouse axis at any zoom.
         x += Input.GetAxis("Mouse X") * (xSpeed / (distance/10))*distance * 0.02f;
         y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
 
        // Only pitch is clamped, so yaw can keep turning freely.
        y = ClampAngle(y, yMinLimit, yMaxLimit);
         Quaternion rotation = Quaternion.Euler(y, x, 0);
         Vector3 position = rotation * new Vector3(0, 0, -distance) + target.position;
         transform.rotation = rotation;
         transform.position = position;
         }
         else
		{
		  // Calculate the current rotation angles
		  var wantedRotationAngle = target.eulerAngles.y;
		
		  var wantedHeight = target.position.y + height;
		
		  var currentRotationAngle = transform.eulerAngles.y;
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
		  Vector3 cameraPosition = transform.position;
		  cameraPosition.y = currentHeight;
		  transform.position = cameraPosition;
		
		  // Always look at the target
		  if (lookSmooth)
			{
				// Look at and dampen the rotation
				var rotation = Quaternion.LookRotation(target.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * lookDamping);
			}
			else
			{
				// Just lookat
				transform.LookAt(target);
			}
		}
       // This check runs in both modes, after the camera has moved, so fog follows the camera's
       // final height for this frame.
       if(transform.position.y < underwaterLevel)
       {
       RenderSettings.fog = true;
    	RenderSettings.fogColor = new Color(0.0f, 0.4f, 0.7f, 0.6f);
    	RenderSettings.fogDensity = 0.04f;
    	RenderSettings.skybox = noSkybox;
    	}
    	else
    	{
    	RenderSettings.fog = defaultFog;
    	RenderSettings.fogColor = defaultFogColor;
    	RenderSettings.fogDensity = defaultFogDensity;
    	RenderSettings.skybox = defaultSkybox;
    	}
     }
 
     /// <summary>
     /// Wraps the angle by at most one turn before clamping. For example, -380 becomes -20 and
     /// stays at -20, while 800 becomes 440 and is clamped to 80.
     /// </summary>
     public float ClampAngle (float angle, float min, float max) {
         if (angle < -360)
             angle += 360;
         if (angle > 360)
             angle -= 360;
         return Mathf.Clamp (angle, min, max);
     }
}
