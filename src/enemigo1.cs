/*
 * Rerolls cha every 250 frames (25 / 0.1). While the right mouse button is held, jumpscare shows
 * only when cha is 4 and script1.abrir is true.
 */
using UnityEngine;

public class enemigo1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

		tiempo -= 0.1f;

		if (tiempo <= 0) {
						// The int overload returns 1 to 4, so cha > 3 is a 1 in 4 chance. Before
						// the first roll, cha keeps its inspector value.
						cha = Random.Range (1, 5);
						tiempo = 25;
				}

		if (cha > 3 && Input.GetMouseButton (1)) {
			if (script1.abrir) {
					jumpscare.SetActive (true);
					print ("jumpscare");
			} 
			if(script1.abrir==false) {
					jumpscare.SetActive (false);

					if (tiempo <= 0) {
						cha = Random.Range (1, 5);
						tiempo = 25;
				}
			}
		}

		if (cha <= 3 && Input.GetMouseButton (1)) {
			if (script1.abrir) {
					jumpscare.SetActive (false);
			} 
			if(script1.abrir==false) {
					jumpscare.SetActive (false);

					if (tiempo <= 0) {
						cha = Random.Range (1, 5);
						tiempo = 25;
				}
			}
		}
	}

	public GameObject enemigo;
	public int cha;
	public float tiempo = 25;
	public AbrirPuerta script1;
	public GameObject jumpscare;
}
