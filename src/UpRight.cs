/*
 * Keeps the owner gem's upRightNeighbor list in step with Sphere-tagged gems entering and leaving
 * this trigger.
 */
using UnityEngine;

public class UpRight : MonoBehaviour {

	public Gem owner;
	
	void OnTriggerEnter (Collider c)
	{
		if(c.tag == "Sphere")
			if(!owner.upRightNeighbor.Contains(c.GetComponent<Gem>()))
				owner.upRightNeighbor.Add(c.GetComponent<Gem>());

	}

	void OnTriggerExit (Collider c)
	{
		// Only gems the list already holds are removed.
		if(c.tag == "Sphere")
			if(owner.upRightNeighbor.Contains(c.GetComponent<Gem>()))
				owner.upRightNeighbor.Remove(c.GetComponent<Gem>());
	}

}
