/*
 * Adds and removes Sphere-tagged gems in the owner gem's leftNeighbor list as they enter and leave
 * this trigger.
 */
using UnityEngine;

public class Left : MonoBehaviour {

	public Gem owner;
	
	void OnTriggerEnter (Collider c)
	{
		if(c.tag == "Sphere")
			if(!owner.leftNeighbor.Contains(c.GetComponent<Gem>()))
				owner.leftNeighbor.Add(c.GetComponent<Gem>());

	}

	void OnTriggerExit (Collider c)
	{
		if(c.tag == "Sphere")
			if(owner.leftNeighbor.Contains(c.GetComponent<Gem>()))
				owner.leftNeighbor.Remove(c.GetComponent<Gem>());
	}

}
