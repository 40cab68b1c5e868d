/*
 * Keeps the owner gem's downLeftNeighbor list matching the Sphere-tagged gems touching this
 * trigger.
 */
using UnityEngine;

public class DownLeft : MonoBehaviour {

	public Gem owner;
	
	void OnTriggerEnter (Collider c)
	{
		if(c.tag == "Sphere")
			if(!owner.downLeftNeighbor.Contains(c.GetComponent<Gem>()))
				owner.downLeftNeighbor.Add(c.GetComponent<Gem>());

	}

	void OnTriggerExit (Collider c)
	{
		// A gem that was never added is skipped on exit.
		if(c.tag == "Sphere")
			if(owner.downLeftNeighbor.Contains(c.GetComponent<Gem>()))
				owner.downLeftNeighbor.Remove(c.GetComponent<Gem>());
	}

}
