using UnityEngine;

public class alEntrar : MonoBehaviour {

		// Use this for initialization
		void Start() {

		}

		// Update is called once per frame
		void Update() {

		}

		/// <summary>
		/// Only the player triggers the swap and the sound; this script never reverses either.
		/// </summary>
		void OnTriggerEnter(Collider other) {
				if (other.gameObject.tag == "Player") {
						objetoActivar.SetActive (true);
						objetoDesactivar.SetActive (false);
						sonidoAActivar.SetActive (true);
				}
		}

		public GameObject objetoActivar;
		public GameObject objetoDesactivar;
		public GameObject sonidoAActivar;

	
}
