/*
 * Spawns the particle prefab at a position and removes it a second later.
 */
using UnityEngine;

public class ParticleManager : MonoBehaviour {

	public GameObject particle;

	public void OnParticle(Vector3 position) {
		GameObject newParticle = Instantiate (particle, position, Quaternion.identity);
		Destroy (newParticle, 1);
	}
}
