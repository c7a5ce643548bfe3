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
		myCamera.active = false;
	}
	
	public void  Start()
	{
		chara = ((UnityEngine.GameObject)(UnityEngine.GameObject.FindWithTag("Player")));
		mainCamera = ((UnityEngine.Component)UnityEngine.Camera.main).gameObject;
	}
	
	public void  Update()
	{
		if (UnityEngine.Vector3.Distance(chara.transform.position, ((UnityEngine.Component)this).transform.position) < 25)
		{
			if (!inRange)
				GUI_Game.gui_tooltip = "Cannon";
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		if (inRange && UnityEngine.Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(false, true) && !isMounted && !isDead)
		{
			this.onMount();
		}
		else
		{
			if (!isMounted)
			{
				return;
			}
			if (UnityEngine.Input.GetButtonDown("Fire3"))
			{
				this.onDismount();
			}
			if (UnityEngine.Input.GetKeyDown("space"))
			{
				this.StartCoroutine(this.fire());
			}
		}
	}
	
	public void  onMount()
	{
		((UnityEngine.Component)this).gameObject.name = "Player Cannon";
		chara.transform.localScale = UnityEngine.Vector3.zero;
		mainCamera.active = false;
		myCamera.active = true;
		myChara.transform.localScale = new UnityEngine.Vector3(4.1F, 4.1F, 4.1F);
		isMounted = true;
		GUI_Game.ctrlOn = false;
		GUI_Game.showGui = false;
		((UnityEngine.Component)((UnityEngine.Component)this)).audio.PlayOneShot(soundMount);
	}
	
	public void  onDismount()
	{
		((UnityEngine.Component)this).gameObject.name = "Cannon";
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
			((UnityEngine.Component)((UnityEngine.Component)this)).audio.PlayOneShot(soundNo);
		}
		else
		{
			canFire = false;
			UnityEngine.Vector3 gunFront = ((UnityEngine.Component)this).transform.TransformDirection(new UnityEngine.Vector3(0.0F, 2.0F, 5.0F));
			UnityEngine.Object cb;
			cb = UnityEngine.Object.Instantiate(cannonball, ((UnityEngine.Component)this).transform.position + gunFront, ((UnityEngine.Component)this).transform.rotation);
			UnityEngine.Vector3 dir;
			dir = (float)150*((UnityEngine.Component)this).transform.forward;
			UnityEngine.Rigidbody ballBody = ((UnityEngine.Rigidbody)(Boo.Lang.Runtime.RuntimeServices.GetProperty(cb, "rigidbody")));
			ballBody.velocity = dir;
			string n;
			n = "Cannonball Player";
			UnityEngine.GameObject ballObject = ((UnityEngine.GameObject)(Boo.Lang.Runtime.RuntimeServices.GetProperty(cb, "gameObject")));
			ballObject.name = n;
			stringBox = "Reloading...";
			((UnityEngine.Component)((UnityEngine.Component)this)).audio.PlayOneShot(soundFire);
			yield return new UnityEngine.WaitForSeconds(3);
			if (stringBox != "Ouch!")
			{
				((UnityEngine.Component)((UnityEngine.Component)this)).audio.PlayOneShot(soundBing);
				canFire = true;
				stringBox = "Ready to fire!";
			}
			yield return new UnityEngine.WaitForSeconds(20);
			UnityEngine.Object.Destroy(((UnityEngine.Object)(Boo.Lang.Runtime.RuntimeServices.Coerce(cb, typeof(UnityEngine.Object)))));
		}
	}
	
	public void  FixedUpdate()
	{
		if (!isMounted)
		{
			return;
		}
		float mouseX;
		mouseX = UnityEngine.Input.GetAxisRaw("Horizontal");
		UnityEngine.Vector3 rotation = new UnityEngine.Vector3(0.0F, mouseX, 0.0F);
		rotation *= UnityEngine.Time.deltaTime;
		rotation *= (float)7;
		((UnityEngine.Component)this).transform.Rotate(rotation);
	}
	
	public System.Collections.IEnumerator  wasHit()
	{
		health = health - 1;
		if (health > 0)
		{
			canBeHit = false;
			((UnityEngine.Component)((UnityEngine.Component)this)).audio.PlayOneShot(soundHit);
			stringBox = "Ouch!";
			canFire = false;
			yield return new UnityEngine.WaitForSeconds(2);
			canBeHit = true;
			yield return new UnityEngine.WaitForSeconds(3);
			((UnityEngine.Component)((UnityEngine.Component)this)).audio.PlayOneShot(soundBing);
			canFire = true;
			stringBox = "Ready to fire!";
		}
		else
		{
			isDead = true;
			this.onDismount();
		}
	}
	
	public void  OnCollisionEnter( UnityEngine.Collision col )
	{
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(((UnityEngine.Object)(col.gameObject)), "name"), "Cannonball Enemy") && canBeHit && isMounted)
		{
			this.StartCoroutine(this.wasHit());
		}
	}
	
	public void  OnGUI()
	{
		if (!isMounted)
		{
			return;
		}
		UnityEngine.GUI.Box(new UnityEngine.Rect((float)((UnityEngine.Screen.width/2)-75), (float)(10), (float)(150), (float)(22)), stringBox, redBox);
	}
	
	public void  Main()
	{
	}
}
