/*
 * Handles a jumpscare request on the foxy script once per frame. If energia's puertaI is set, foxy
 * stops running, a copy of the audio object is spawned, and foxy is sent back to stage 3 with
 * tiempo 500. Otherwise, foxy's positions are hidden and its jumpscare is shown. Either way, the
 * request flag is cleared.
 */
using UnityEngine;

public class fJ : MonoBehaviour
{
    public bool jumpscare;
    public energia script;
    public foxy script2;
    public GameObject audio;
    void Start()
    {
    }
    void Update()
    {
        if(this.jumpscare==true && this.script.puertaI==true){
            this.script2.corriendo = false;
            Instantiate(this.audio);
            this.script2.tiempo = 500;
            this.script2.moverse = 3;
            this.jumpscare = false;
        }
        if (this.jumpscare == true && this.script.puertaI == false)
        {
            this.script2.corriendo = false;
            this.script2.spawn0.SetActive(false);
            this.script2.spawn1.SetActive(false);
            this.script2.spawn2.SetActive(false);
            this.script2.jumpscareGO.SetActive(true);
            this.jumpscare = false;
        }
    }
}
