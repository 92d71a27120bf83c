/*
 * Picks up a key when the player touches it. When the key touches an object tagged "puerta", it
 * hides the door and both key objects.
 */
using UnityEngine;

public class llave : MonoBehaviour {

		// Use this for initialization
		void Start() {
	
		}
	
		// Update is called once per frame
		void Update() {
	
		}

		void OnTriggerEnter(Collider other) {
				if (other.gameObject.tag == "Player") {
						llaveSuelo.SetActive (false);
						llavePersonaje.SetActive (true);
				}
				if (other.gameObject.tag == "puerta") {
						puerta.SetActive (false);
						llavePersonaje.SetActive (false);
						llaveSuelo.SetActive (false);
				}
		}

		public GameObject llaveSuelo;
		public GameObject llavePersonaje;
		public GameObject puerta;
}
