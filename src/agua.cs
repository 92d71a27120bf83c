using UnityEngine;

public class agua : MonoBehaviour
{

	// Use this for initialization
	void Start() {

	}

	// Update is called once per frame
	void Update() {

	}

	/// <summary>
	/// Any object tagged "bb" entering this trigger makes bb explode.
	/// </summary>
	void OnTriggerEnter(Collider other) { 

				if (other.gameObject.tag == "bb") {
						script.explosion = true;
				}
		}

	public bb script;
}
