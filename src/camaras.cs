using UnityEngine;

public class camaras : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Holds an energia reference that this class itself never reads.
	/// </summary>
	public energia script;
}
