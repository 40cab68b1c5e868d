/*
 * Tracks Sphere-tagged gems inside this trigger as the owner gem's downNeighbor list.
 */
using UnityEngine;

public class Down : MonoBehaviour {

	public Gem owner;
	
	void OnTriggerEnter (Collider c)
	{
		// The Contains check keeps each gem listed once.
		if(c.tag == "Sphere")
			if(!owner.downNeighbor.Contains(c.GetComponent<Gem>()))
				owner.downNeighbor.Add(c.GetComponent<Gem>());

	}

	void OnTriggerExit (Collider c)
	{
		if(c.tag == "Sphere")
			if(owner.downNeighbor.Contains(c.GetComponent<Gem>()))
				owner.downNeighbor.Remove(c.GetComponent<Gem>());
	}

}
