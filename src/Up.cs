/*
 * Records Sphere-tagged gems that overlap this trigger in the owner gem's upNeighbor list, and
 * drops them on exit.
 */
using UnityEngine;

public class Up : MonoBehaviour {

	public Gem owner;
	
	void OnTriggerEnter (Collider c)
	{
		if(c.tag == "Sphere")
			if(!owner.upNeighbor.Contains(c.GetComponent<Gem>()))
				owner.upNeighbor.Add(c.GetComponent<Gem>());

	}

	void OnTriggerExit (Collider c)
	{
		if(c.tag == "Sphere")
			if(owner.upNeighbor.Contains(c.GetComponent<Gem>()))
				owner.upNeighbor.Remove(c.GetComponent<Gem>());
	}

}
