using UnityEngine;

public class radar : MonoBehaviour
{
    public Texture blip;           //Set this to the texture you are going to use as blip.
    public Texture radarBG;        //Set this to the texture of the radar background.
    public Transform centerObject;    //Set this to the object you want the radar to be displayed around
    public float mapScale = 0.3f;    //The scale between your ingame map and your radar. Higher equals nearer zoom (more detailed).
    public Vector2 mapCenter = new Vector2(50, 50);   //The x/y coordinates of the center of the radar

    public void OnGUI()   //Drawing onscreen
    {
        //Draws the radarBG texture
        GUI.DrawTexture(new Rect(mapCenter.x - 32, mapCenter.y - 32, 64, 64), radarBG);

        //calls the DrawBlipsForEnemies function
        DrawBlipsForEnemies();
    }

    public void drawBlip(GameObject go, Texture aTexture)
    {
        Vector3 center = centerObject.position;     //Center of the radar
        Vector3 obj = go.transform.position;        //The object we are drawing a blip for
        // Uses full 3D distance, so height differences count too.
        float dist = Vector3.Distance(center, obj);      //Distance between the 2
        // and the angle between the objects... but with a twist!
        float dx = center.x - obj.x;            //Need this to get the angle.
        float dz = center.z - obj.z;            //And this.

        //get the angle between the two objects and the center rotation
        float tempAngle = Mathf.Atan2(dx, dz) * Mathf.Rad2Deg - 270 - centerObject.eulerAngles.y;     //Angle between here and there but with a twist!

        //convert angle and distance to x & y coordinates
        float x = dist * Mathf.Cos(tempAngle * Mathf.Deg2Rad);
        float y = dist * Mathf.Sin(tempAngle * Mathf.Deg2Rad);
        x = x * mapScale;
        y = y * mapScale;

        //Dont draw the marker if it is further away than 200
        if (dist <= 200)
        {       
            //Draw the blip!
            GUI.DrawTexture(new Rect(mapCenter.x + x, mapCenter.y + y, 2, 2), aTexture);
        }
    }

    public void DrawBlipsForEnemies()  //Drawing all the objects in the radar
    {
        //find all the game objects with the "Enemy" tag
        GameObject[] enemies;
        // Looked up again on every OnGUI call, so enemies spawned or destroyed show up at once.
        enemies = GameObject.FindGameObjectsWithTag("Enemy");

        //for loop to iterate through all enemies
        foreach (GameObject enemy in enemies)
        {
            drawBlip(enemy, blip);             //here we draw the blip!
        }  //end for
    }    //end DrawBlipsForEnemies
}
