/*
 * Switches the view between three security cameras and the player. ponerCam1, ponerCam2 and
 * ponerCam3 only set flags. FixedUpdate then narrows camPersonaje to 45 degrees, hides personaje,
 * shows the chosen camera and turns off that camera's noise overlay while keeping the other two
 * on. quitarCams, or any step where puesto is false, calls Start to hide all cameras and restore
 * the player and every overlay.
 */
using UnityEngine;

public class camsMover : MonoBehaviour {

		// Use this for initialization
		void Start () {
				cam1.SetActive (false);
				cam2.SetActive (false);
				cam3.SetActive (false);
				personaje.SetActive (true);
				noiseAndScratches1.SetActive (true);
				noiseAndScratches2.SetActive (true);
				noiseAndScratches3.SetActive (true);

		}
	
		// Update is called once per frame
		void FixedUpdate () {
				// If puesto is true but no cameraN flag is set, the cameras keep whatever state
				// they already had.
				if (puesto) {
						camPersonaje.fieldOfView = 45;
						personaje.SetActive (false);
				
						if (camara1) {
								cam1.SetActive (true);
								cam2.SetActive (false);
								cam3.SetActive (false);
								noiseAndScratches1.SetActive (false);
								noiseAndScratches2.SetActive (true);
								noiseAndScratches3.SetActive (true);

						}
				
						if (camara2) {
								cam1.SetActive (false);
								cam2.SetActive (true);
								cam3.SetActive (false);
								noiseAndScratches1.SetActive (true);
								noiseAndScratches2.SetActive (false);
								noiseAndScratches3.SetActive (true);

						}
				
						if (camara3) {
								cam1.SetActive (false);
								cam2.SetActive (false);
								cam3.SetActive (true);
								noiseAndScratches1.SetActive (true);
								noiseAndScratches2.SetActive (true);
								noiseAndScratches3.SetActive (false);

						}
				}

				// Clearing the flags here means a later ponerCamN starts from a single selection.
				// Start runs on every fixed step while puesto stays false.
				if (puesto == false) {
						camara1 = false;
						camara2 = false;
						camara3 = false;
						Start ();
				}
		}

		public void ponerCam1() {
				puesto = true;
				camara1 = true;
				camara2 = false;
				camara3 = false;
		}
		
		public void ponerCam2() {
				puesto = true;
				camara1 = false;
				camara2 = true;
				camara3 = false;
		}
		
		public void ponerCam3() {
				puesto = true;
				camara1 = false;
				camara2 = false;
				camara3 = true;
		}

		public void quitarCams() {
				puesto = false;
				Start ();
		}

		public GameObject personaje;
		public GameObject cam1;
		public GameObject cam2;
		public GameObject cam3;
		public Camera camPersonaje;
		public GameObject noiseAndScratches1;
		public GameObject noiseAndScratches2;
		public GameObject noiseAndScratches3;
		public GameObject cam;
		public bool camara1;
		public bool camara2;
		public bool camara3;
		public bool puesto;
}
