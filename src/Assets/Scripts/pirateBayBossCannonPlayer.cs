/// <summary>
/// Lets the player mount a deck cannon from within 25 units, turn it with the horizontal axis and
/// fire cannonballs with the space bar, while enemy cannonballs wear down its health. Update
/// handles mounting, dismounting and firing, FixedUpdate turns the cannon, and OnCollisionEnter
/// starts wasHit. Update relies on the player object that Start finds. The fire and wasHit
/// coroutines share canFire and stringBox, so when a hit lands during a reload, wasHit does the
/// re-arming.
/// </summary>
[System.Serializable]public class pirateBayBossCannonPlayer : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject chara;
	
	private UnityEngine.GameObject mainCamera;
	
	public UnityEngine.GameObject myChara;
	
	public UnityEngine.GameObject myCamera;
	
private bool inRange = false;
	
private bool showGui = false;
	
private bool canFire = true;
	
private bool isMounted = false;
	
private int health = 3;
	
private string stringBox = "Ready to fire!";
	
private bool isDead = false;
	
private bool canBeHit = true;
	
public UnityEngine.AudioClip soundFire;
	
public UnityEngine.AudioClip soundBing;
	
public UnityEngine.AudioClip soundMount;
	
public UnityEngine.AudioClip soundHit;
	
public UnityEngine.AudioClip soundNo;
	
public UnityEngine.GameObject cannonball;
	
public UnityEngine.GUIStyle redBox;
	
	public void  OnEnable()
	{
		// Keeps the cannon's own camera off, so the main camera stays in use until onMount swaps
		// them.
		myCamera.active = false;
	}
	
	public void  Start()
	{
		chara = UnityEngine.GameObject.FindWithTag("Player");
		mainCamera = UnityEngine.Camera.main.gameObject;
	}
	
	public void  Update()
	{
		if (UnityEngine.Vector3.Distance(chara.transform.position, transform.position) < 25)
		{
			if (!inRange)
				GUI_Game.gui_tooltip = "Cannon";
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		// Mounting needs the player in range, a fresh Fire3 press, a true result from
		// GUI_Game.openCloseDialog, and a cannon that is neither mounted nor dead. In every other
		// case, only a mounted cannon goes on to read input below.
		if (inRange && UnityEngine.Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(false, true) && !isMounted && !isDead)
		{
			onMount();
		}
		else
		{
			if (!isMounted)
			{
				return;
			}
			if (UnityEngine.Input.GetButtonDown("Fire3"))
			{
				onDismount();
			}
			if (UnityEngine.Input.GetKeyDown("space"))
			{
				StartCoroutine(fire());
			}
		}
	}
	
	public void  onMount()
	{
		gameObject.name = "Player Cannon";
		// The walking character is hidden by scaling it to zero, and the seated figure is shown at
		// scale 4.1. onDismount reverses both.
		chara.transform.localScale = UnityEngine.Vector3.zero;
		mainCamera.active = false;
		myCamera.active = true;
		myChara.transform.localScale = new UnityEngine.Vector3(4.1F, 4.1F, 4.1F);
		isMounted = true;
		GUI_Game.ctrlOn = false;
		GUI_Game.showGui = false;
		audio.PlayOneShot(soundMount);
	}
	
	public void  onDismount()
	{
		gameObject.name = "Cannon";
		chara.transform.localScale = new UnityEngine.Vector3(4.1F, 4.1F, 4.1F);
		mainCamera.active = true;
		myCamera.active = false;
		myChara.transform.localScale = UnityEngine.Vector3.zero;
		isMounted = false;
		GUI_Game.ctrlOn = true;
		GUI_Game.showGui = true;
	}
	
	public System.Collections.IEnumerator  fire()
	{
		if (!canFire)
		{
			audio.PlayOneShot(soundNo);
		}
		else
		{
			canFire = false;
			// The spawn offset is 2 up and 5 forward in the cannon's local space. It is turned
			// into world space, so the ball always appears ahead of and above the cannon at any
			// heading.
			UnityEngine.Vector3 gunFront = transform.TransformDirection(new UnityEngine.Vector3(0.0F, 2.0F, 5.0F));
			UnityEngine.GameObject ball = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(cannonball, transform.position + gunFront, transform.rotation);
			ball.rigidbody.velocity = 150*transform.forward;
			ball.name = "Cannonball Player";
			stringBox = "Reloading...";
			audio.PlayOneShot(soundFire);
			yield return new UnityEngine.WaitForSeconds(3);
			// After the 3 s reload, re-arming is skipped if wasHit has set "Ouch!" in the
			// meantime. wasHit then restores canFire itself.
			if (stringBox != "Ouch!")
			{
				audio.PlayOneShot(soundBing);
				canFire = true;
				stringBox = "Ready to fire!";
			}
			yield return new UnityEngine.WaitForSeconds(20);
			UnityEngine.Object.Destroy(ball);
		}
	}
	
	public void  FixedUpdate()
	{
		if (!isMounted)
		{
			return;
		}
		float turn = UnityEngine.Input.GetAxisRaw("Horizontal");
		UnityEngine.Vector3 rotation = new UnityEngine.Vector3(0.0F, turn, 0.0F);
		// Degrees per step are the axis value times deltaTime times 7. Full right at a 0.02 s
		// fixed step turns 1 × 0.02 × 7 = 0.14 degrees.
		rotation *= UnityEngine.Time.deltaTime;
		rotation *= 7;
		transform.Rotate(rotation);
	}
	
	public System.Collections.IEnumerator  wasHit()
	{
		// Health starts at 3. The first two hits each give 2 s of immunity and 5 s without firing.
		// The third hit brings health to 0, marks the cannon dead and forces a dismount, and
		// isDead then blocks remounting.
		health = health - 1;
		if (health > 0)
		{
			canBeHit = false;
			audio.PlayOneShot(soundHit);
			stringBox = "Ouch!";
			canFire = false;
			yield return new UnityEngine.WaitForSeconds(2);
			canBeHit = true;
			yield return new UnityEngine.WaitForSeconds(3);
			audio.PlayOneShot(soundBing);
			canFire = true;
			stringBox = "Ready to fire!";
		}
		else
		{
			isDead = true;
			onDismount();
		}
	}
	
	public void  OnCollisionEnter( UnityEngine.Collision col )
	{
		if (col.gameObject.name == "Cannonball Enemy" && canBeHit && isMounted)
		{
			StartCoroutine(wasHit());
		}
	}
	
	public void  OnGUI()
	{
		if (!isMounted)
		{
			return;
		}
		UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width/2-75, 10, 150, 22), stringBox, redBox);
	}
	
	public void  Main()
	{
	}
}
