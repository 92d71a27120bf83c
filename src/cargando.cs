/*
 * Swaps one level section for another when the player enters the trigger. A loading panel and a
 * second camera cover the swap, and Update keeps that camera aligned with camPersonaje.
 */
using UnityEngine;

public class cargando : MonoBehaviour {

		// Use this for initialization
		void Start() {
				parteABorrar.SetActive (true);
				parteACargar.SetActive (false);
				personaje.SetActive (true);
				camPersonaje2.SetActive (false);
				panelDeCargando.SetActive (false);
		}

		// Update is called once per frame
		void Update() {
				camPersonaje2.transform.position = camPersonaje.transform.position;
				camPersonaje2.transform.rotation = camPersonaje.transform.rotation;
		}

		void OnTriggerEnter(Collider other) {
				if (other.gameObject.tag == "Player") {
						parteABorrar.SetActive (false);
						parteACargar.SetActive (true);
						personaje.SetActive (false);
						camPersonaje2.SetActive (true);
						panelDeCargando.SetActive (true);

						// The counter drops once per trigger entry, not per second. At 0 or below
						// it resets to 7 and restores the player, so with tiempoDeCargando at 1
						// the panel closes within the same call.
						tiempoDeCargando = tiempoDeCargando - 1;
						if (tiempoDeCargando <= 0) {
								tiempoDeCargando = 7;
								panelDeCargando.SetActive (false);
								personaje.SetActive (true);
								camPersonaje2.SetActive (false);
						}
				}
		}

		public GameObject personaje;
		public GameObject camPersonaje2;
		public GameObject camPersonaje;
		public GameObject panelDeCargando;
		public GameObject parteABorrar;
		public GameObject parteACargar;
		public int tiempoDeCargando;

}
