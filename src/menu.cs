/*
 * Pressing "p" opens the menu, hides the player and shows a camera that copies camPersonaje's
 * transform every frame. The cursor is unlocked only while "p" stays held.
 */
using UnityEngine;

public class menu : MonoBehaviour {

		// Use this for initialization
		void Start() {
				menuObj.SetActive (false);
				camParaSeguir.SetActive (false);
		}

		// Update is called once per frame
		void Update() {

				if (Input.GetKeyDown ("p")) {
						menuObj.SetActive (true);
						camParaSeguir.SetActive (true);
						personaje.SetActive (false);
				}

				if (Input.GetKey ("p")) {
						Cursor.lockState = CursorLockMode.None;
				}

				// Releasing "p" relocks the cursor but leaves the menu open.
				if (Input.GetKeyUp ("p")) {
						Cursor.lockState = CursorLockMode.Locked;
				}

				camParaSeguir.transform.position = camPersonaje.transform.position;
				camParaSeguir.transform.rotation = camPersonaje.transform.rotation;
		}

	public GameObject personaje;
	public GameObject camPersonaje;
	public GameObject camParaSeguir;
	public GameObject menuObj;
}
