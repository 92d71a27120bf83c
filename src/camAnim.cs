using UnityEngine;

public class camAnim : MonoBehaviour {

		// Use this for initialization
		void Start() {
	
		}

		// Update is called once per frame
		void Update() {
	
		}

		/// <summary>
		/// After either call exactly one of the two cameras is active.
		/// </summary>
		public void camaraBailer(){
				camBailer.SetActive (true);
				camBersker.SetActive (false);
		}
		public void camaraBersker(){
				camBailer.SetActive (false);
				camBersker.SetActive (true);
		}

		public GameObject camBersker;
		public GameObject camBailer;
}
