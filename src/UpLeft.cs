/*
 * Tracks which Sphere-tagged gems overlap this trigger and stores them in the owner gem's
 * upLeftNeighbor list.
 */
using UnityEngine;

public class UpLeft : MonoBehaviour {

	public Gem owner;
	
	void OnTriggerEnter (Collider c)
	{
		// Skipping gems already listed prevents duplicates.
		if(c.tag == "Sphere")
			if(!owner.upLeftNeighbor.Contains(c.GetComponent<Gem>()))
				owner.upLeftNeighbor.Add(c.GetComponent<Gem>());

	}

	void OnTriggerExit (Collider c)
	{
		if(c.tag == "Sphere")
			if(owner.upLeftNeighbor.Contains(c.GetComponent<Gem>()))
				owner.upLeftNeighbor.Remove(c.GetComponent<Gem>());
	}

}
