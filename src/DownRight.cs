/*
 * Mirrors into the owner gem's downRightNeighbor list each Sphere-tagged gem that enters or leaves
 * this trigger.
 */
using UnityEngine;

public class DownRight : MonoBehaviour {

	public Gem owner;
	
	void OnTriggerEnter (Collider c)
	{
		// If owner is unassigned, this throws a NullReferenceException.
		if(c.tag == "Sphere")
			if(!owner.downRightNeighbor.Contains(c.GetComponent<Gem>()))
				owner.downRightNeighbor.Add(c.GetComponent<Gem>());

	}

	void OnTriggerExit (Collider c)
	{
		if(c.tag == "Sphere")
			if(owner.downRightNeighbor.Contains(c.GetComponent<Gem>()))
				owner.downRightNeighbor.Remove(c.GetComponent<Gem>());
	}

}
