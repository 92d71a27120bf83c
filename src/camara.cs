/*
 * Holding the right mouse button turns on the texture and light and drains bateria by 0.1 per
 * frame, which empties a full battery in 1000 frames. The value is clamped to 0..100 and shown in
 * bateriaTexto.
 */
using UnityEngine;
using UnityEngine.UI;

public class camara : MonoBehaviour {

		// Use this for initialization
		void Start () {
				bateria = 100;
		}
	
		// Update is called once per frame
		void Update () {

				if (Input.GetMouseButtonDown(1)) {
						isOn = true;
				}
		
				if (Input.GetMouseButtonUp (1)) {
						isOn = false;
				}

				if (isOn) {
						textura.SetActive (true);
						luz.SetActive (true);
						bateria = bateria - 0.1f;
				}

				if (isOn == false) {
						textura.SetActive (false);
						luz.SetActive (false);
				}

				if (bateria >= 100) {
						bateria = 100;
				}

				// An empty battery forces isOn off.
				if (bateria <= 0) {
						bateria = 0;
						isOn = false;
				}	

				bateriaTexto.text = "Tienes: " + bateria + "% de bateria";
		}

		public GameObject textura;
		public bool isOn;
		public float bateria;
		public GameObject luz;
		public Text bateriaTexto;
}
