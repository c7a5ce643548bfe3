/*
 * Walks an NPC along the points array, and turns it toward the player while
 * whereInTheWorldIsPepper has set inRange. Out of range, it broadcasts the current point's name as
 * a message and moves toward that point only when the neighbouring point is named walkAniName.
 * Within 5 units of the point, getNewPoint picks the next index, either back and forth for Line or
 * wrapping for Loop.
 */
using UnityEngine;

[System.Serializable]
public class locomoteNpc : MonoBehaviour
{
	public Transform[] points;
	public float speed = 0.0f;
	private GameObject chara;
	public int pauseTime = 7;
	public bool animate = false;
	public string walkAniName = "aniWalk";
	public string pathType = "Line";
	private bool inRange = false;
	private int loco = 0;
	private bool fwd = true;
	private int mod = 1;

	public void Start ()
	{
		chara = GameObject.FindWithTag("Player");
	}

	public void Update ()
	{
		if(inRange)
		{
			// The player's position is flattened to the NPC's height, so the NPC turns only about
			// the vertical axis.
			Vector3 playerPoint = new Vector3(chara.transform.position.x, transform.position.y, chara.transform.position.z);
			Quaternion toPlayer = Quaternion.LookRotation(playerPoint - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, toPlayer, Time.deltaTime * 10);
			if(animate)
			{
				BroadcastMessage("returnToZero", 0);
			}
		}
		else
		{
			// Moving forward checks the previous point and moving back checks the following one;
			// at loco 0 the previous index wraps to the last point.
			if(fwd)
			{
				mod = -1;
			}
			else
			{
				mod = 1;
			}
			if(animate)
			{
				BroadcastMessage(points[loco].gameObject.name, 0);
			}
			int next = loco + mod;
			if(next < 0)
			{
				next += points.Length;
			}
			if(points[next].gameObject.name == walkAniName)
			{
				if(Vector3.Distance(transform.position, points[loco].position) < 5)
				{
					loco = (int)getNewPoint(loco);
				}
				else
				{
					Vector3 waypoint = new Vector3(points[loco].position.x, transform.position.y, points[loco].position.z);
					Quaternion toWaypoint = Quaternion.LookRotation(waypoint - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, toWaypoint, Time.deltaTime * 1);
					Vector3 forward = transform.TransformDirection(0, 0, speed * Time.deltaTime);
					transform.localPosition += forward;
				}
			}
		}
	}

	public void whereInTheWorldIsPepper (bool where)
	{
		inRange = where;
	}

	[Boo.Lang.DuckTyped]
	public object getNewPoint (object idx)
	{
		object i = null;
		int index = (int)idx;
		// With four points, Line reaches index 3 and reverses to 2, then turns forward again at 0.
		if(pathType == "Line")
		{
			if(index + 1 == points.Length)
			{
				fwd = false;
			}
			if(index == 0)
			{
				fwd = true;
			}
			if(fwd)
			{
				i = index + 1;
			}
			else
			{
				i = index - 1;
			}
		}
		else if(pathType == "Loop")
		{
			// Loop steps from the last index back to 0.
			if(index + 1 == points.Length)
			{
				i = 0;
			}
			else
			{
				i = index + 1;
			}
		}
		return i;
	}
}
