/*
 * While "c" is held, bbObjeto and its camera replace the player object. Once explosion is set, as
 * agua does on contact, the explosion shows and the player returns.
 */
using UnityEngine;

public class bb : MonoBehaviour {
		// Use this for initialization
		void Start() {
	
		}

		// Update is called once per frame
		void Update() {

				if (Input.GetKey ("c")) {
						bbObjeto.SetActive(true);
						bbCam.SetActive (true);
						personaje.SetActive (false);

				}

				if (Input.GetKeyUp ("c")) {

						bbObjeto.SetActive(false);
						bbCam.SetActive (false);
						personaje.SetActive (true);
				}
					
				// This check runs after the key handling, so once explosion is true it overrides
				// holding "c" on every frame.
				if (explosion) {
						bbExplosion.SetActive (true);
						bbObjeto.SetActive(false);
						bbCam.SetActive (false);
						personaje.SetActive (true);
						bbForma.SetActive (false);
				}
		
				bbExplosion.transform.position = bbObjeto.transform.position;
				bbForma.transform.position = bbObjeto.transform.position;

		}

		public GameObject personaje;
		public GameObject bbObjeto;
		public GameObject bbCam;
		public GameObject bbExplosion;
		public GameObject bbForma;
		public bool explosion;

}
