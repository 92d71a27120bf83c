using UnityEngine;
using UnityEngine.SceneManagement;

public class irAlMinijuego : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other) {
				if (other.gameObject.tag == "Player") {
						// escena must name a scene included in the build settings.
						SceneManager.LoadScene (escena);
				}
		}

	public string escena;

}
