/*
 * Keeps the owner gem's rightNeighbor list equal to the Sphere-tagged gems overlapping this
 * trigger collider.
 */
using UnityEngine;

public class Right : MonoBehaviour {

	public Gem owner;
	
	void OnTriggerEnter (Collider c)
	{
		// Colliders with any other tag leave the list unchanged.
		if(c.tag == "Sphere")
			if(!owner.rightNeighbor.Contains(c.GetComponent<Gem>()))
				owner.rightNeighbor.Add(c.GetComponent<Gem>());

	}

	void OnTriggerExit (Collider c)
	{
		if(c.tag == "Sphere")
			if(owner.rightNeighbor.Contains(c.GetComponent<Gem>()))
				owner.rightNeighbor.Remove(c.GetComponent<Gem>());
	}

}
