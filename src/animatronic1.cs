/*
 * Moves one animatronic between seven spawn points and a door spot on a random timer, and shows
 * the jumpscare if its door countdown runs out. Each fixed step decrements the move timer, runs
 * the door countdown against flags on the energia component in script, snaps animatronico to the
 * transform matching posicion, rerolls posicion when the move timer hits zero, and toggles the
 * kitchen sound. posicion and both timers are public, so the inspector can set their starting
 * values.
 */
using UnityEngine;

public class animatronic1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		jumpscare.SetActive (false);
		spawn0.SetActive (false);
		spawn1.SetActive (false);
		spawn2.SetActive (false);
		spawn3.SetActive (false);
		spawn4.SetActive (false);
		spawn5.SetActive (false);
		spawn6.SetActive (false);
		enLaPuerta.SetActive (false);
		sonidoCocina.SetActive (false);
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		tiempoParaMoverse -= 0.01f;
	
		// At the door, a true flag on script holds tiempoParaCerrar at 5; a false flag drains it
		// and pins tiempoParaMoverse at 5, so the animatronic cannot leave. When puertaD is false
		// the flag read is puertaI; when true it is puertaD.
		if (estaEnLaPuerta) {

			if(puertaD == false){
				if(script.puertaI == true){
						tiempoParaCerrar = 5;
				}
				if(script.puertaI == false){
						tiempoParaCerrar -= 0.03f;
						tiempoParaMoverse = 5;
				}
			}
		
			if(puertaD){
				if(script.puertaD == true){
						tiempoParaCerrar = 5;
				}
				if(script.puertaD == false){
						// The puertaD side drains far faster: 5 / 0.8 reaches zero on the 7th
						// step, against about 167 steps at 0.03.
						tiempoParaCerrar -= 0.8f;
						tiempoParaMoverse = 5;
				}
			}
		}

		//POSICION AÑAPADA
		if (posicion <=0) {
				animatronico.transform.position = spawn0.transform.position;
				animatronico.transform.rotation=spawn0.transform.rotation; 
		}
		if (posicion==1) {
				animatronico.transform.position = spawn1.transform.position;
				animatronico.transform.rotation=spawn1.transform.rotation; 
		}
		if (posicion==2) {
				animatronico.transform.position = spawn2.transform.position;
				animatronico.transform.rotation=spawn2.transform.rotation; 
		}
		if (posicion==3) {
				animatronico.transform.position = spawn3.transform.position;
				animatronico.transform.rotation=spawn3.transform.rotation; 
		}
		if (posicion==4) {
				animatronico.transform.position = spawn4.transform.position;
				animatronico.transform.rotation=spawn4.transform.rotation; 
		}
		if (posicion==5) {
				animatronico.transform.position = spawn5.transform.position;
				animatronico.transform.rotation=spawn5.transform.rotation; 
		}
		if (posicion==6) {
				animatronico.transform.position = spawn6.transform.position;
				animatronico.transform.rotation=spawn6.transform.rotation; 
		}
		if (posicion>=7) {
				animatronico.transform.position = enLaPuerta.transform.position;
				animatronico.transform.rotation=enLaPuerta.transform.rotation; 
				estaEnLaPuerta = true;
		}

		if (posicion < 7) {
				estaEnLaPuerta = false;
		}


		if (tiempoParaMoverse <= 0) {
						// The int overload returns -1 to 7, so spawn0 (reached through posicion <=
						// 0) gets 2 chances in 9 and the door (7) gets 1 in 9. With 15 / 0.01
						// there are 1500 fixed steps between rolls.
						posicion = Random.Range (-1, 8);
						tiempoParaMoverse = 15;
				}

		if (tiempoParaCerrar <= 0) {
				jumpscare.SetActive (true);
		}

		if (esFreddy) {
			if(posicion==3){
				sonidoCocina.SetActive (true);
			}
			if(posicion>3){
				sonidoCocina.SetActive (false);
			}
			if(posicion<3){
				sonidoCocina.SetActive (false);
			}
		}

		if (esChica) {
			if(posicion==3){
				sonidoCocina.SetActive (true);
			}
			if(posicion>3){
				sonidoCocina.SetActive (false);
			}
			if(posicion<3){
				sonidoCocina.SetActive (false);
			}
		}
	}


	public GameObject animatronico;
	public GameObject spawn0;
	public GameObject spawn1;
	public GameObject spawn2;
	public GameObject spawn3;
	public GameObject spawn4;
	public GameObject spawn5;
	public GameObject spawn6;
	public GameObject enLaPuerta;
	public GameObject jumpscare;
	public bool estaEnLaPuerta;
	public float posicion;
	public bool puertaD;
	public energia script;
	public bool esFreddy;
	public bool esChica;
	public GameObject sonidoCocina;

	public float tiempoParaCerrar = 5;
	public float tiempoParaMoverse = 15;

}
