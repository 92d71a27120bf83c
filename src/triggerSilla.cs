/*
 * Switches between the character camera and the monitor camera while C is held. Pressing C sets
 * the monitor flag, releasing C sets the character flag back, and every frame Update activates the
 * camera object that matches.
 */
using UnityEngine;

public class triggerSilla : MonoBehaviour
{
    public GameObject camPersonaje;
    public GameObject camMonitores;
    private bool camPersonajeB = true;
    private bool camMonitoresB;


    void Start()
    {
    }
    void Update()
    {
        if (Input.GetKeyDown("c"))
        {
            this.camMonitoresB = true;
            this.camPersonajeB = false;
        }
        if (Input.GetKeyUp("c"))
        {
            this.camMonitoresB = false;
            this.camPersonajeB = true;
        }
        // The two flags are always set as an opposite pair, so exactly one of these blocks runs
        // each frame.
        if (this.camPersonajeB == true)
        {
            if (this.camMonitoresB == false)
            {
                this.camPersonaje.SetActive(true);
                this.camMonitores.SetActive(false);
            }
        }
        if (this.camPersonajeB == false)
        {
            if (this.camMonitoresB == true)
            {
                this.camPersonaje.SetActive(false);
                this.camMonitores.SetActive(true);
            }
        }
    }
}
