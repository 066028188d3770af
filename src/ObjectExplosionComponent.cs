using UnityEngine;

public class ObjectExplosionComponent : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Called by name, not from this class; it only fires if an animation event or message targets
	/// this method.
	/// </summary>
	void Animation_Finished() {
		Destroy (gameObject);
	}
}
