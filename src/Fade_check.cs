/*
 * Extends a row of pieces along +x. When this trigger touches a collider tagged Fade_Check, it
 * spawns a random Fade_Gen template one step further on and then destroys its own GameObject.
 */
using System;

[Serializable]
public class Fade_check : UnityEngine.MonoBehaviour
{
	public float spawn;
	public UnityEngine.GameObject sidewalk_array;
	
	public Fade_check ()
	{
	}
	
	public virtual void Start ()
	{
		sidewalk_array = UnityEngine.GameObject.Find("Fade_Gen");
	
		spawn = transform.parent.position.x;
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnTriggerEnter (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Fade_Check")
		{
			// Example: a parent at x 10 puts the new piece at (84.05, 0, 0). The template array
			// needs at least one entry.
			spawn = spawn + 74.05f;
			UnityEngine.Object.Instantiate(sidewalk_array.GetComponent<Fade_Gen>().template[UnityEngine.Random.Range(0, sidewalk_array.GetComponent<Fade_Gen>().template.Length)], new UnityEngine.Vector3(spawn, 0f, 0f), UnityEngine.Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
