using UnityEngine;
using System.Collections;

[System.Serializable]
public class starshipFire : MonoBehaviour
{

public int wait;
public AudioClip soundFire;
public Rigidbody Pizza;

public starshipFire()
{
	wait = 0;
	return;
}

public IEnumerator Start ()
{
	yield return new WaitForSeconds(wait / 10.0f);
	StartCoroutine(auxUpdate());
}

public IEnumerator auxUpdate()
{
	Rigidbody orgPizza = Instantiate(Pizza, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as Rigidbody;
	orgPizza.velocity = transform.right * 250;
	int _orgPizzalocalScalex0 = 55;
	Vector3 _orgPizzalocalScale0 = orgPizza.transform.localScale;
	_orgPizzalocalScale0.x = _orgPizzalocalScalex0;
	orgPizza.transform.localScale = _orgPizzalocalScale0;
	int _orgPizzalocalScaley0 = 55;
	Vector3 _orgPizzalocalScale1 = orgPizza.transform.localScale;
	_orgPizzalocalScale1.y = _orgPizzalocalScaley0;
	orgPizza.transform.localScale = _orgPizzalocalScale1;
	int _orgPizzalocalScalez0 = 55;
	Vector3 _orgPizzalocalScale2 = orgPizza.transform.localScale;
	_orgPizzalocalScale2.z = _orgPizzalocalScalez0;
	orgPizza.transform.localScale = _orgPizzalocalScale2;
	orgPizza.rigidbody.useGravity = false;
	yield return new WaitForSeconds(0.3f);
	SendMessage("auxUpdate", 0);
}
public void Main ()
{
	return;
}

}
