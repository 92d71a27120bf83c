using Photon.Pun;
using UnityEngine;

/// <summary>
/// Right curtain: holding E inside the trigger opens it and shows the flashlight, and both enemy
/// scripts see cortinasD as true. Releasing E or leaving closes it.
/// </summary>
public class cortinasD : MonoBehaviour
{
    public GameObject cortinasDCerrada;
    public GameObject cortinasDAbierta;
    public GameObject cortinasDCerrandose;
    public GameObject linterna;
    public enemy script;
    public enemy script1;
    public void Update()
    {
    }
    public void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // The held key, not its press, so a frame without a physics step misses nothing.
            if (Input.GetKey("e"))
            {
                cortinasDCerrada.SetActive(false);
                cortinasDCerrandose.SetActive(false);
                this.cortinasDAbierta.SetActive(true);
                linterna.SetActive(true);
                this.script.cortinasD = true;
                this.script1.cortinasD = true;
            }
            if (Input.GetKey("e") == false && this.cortinasDAbierta.activeSelf)
            {
                cortinasDCerrandose.SetActive(true);
                this.cortinasDAbierta.SetActive(false);
                linterna.SetActive(false);
                this.script.cortinasD = false;
                this.script1.cortinasD = false;
            }
        }
    }
    /// <summary>
    /// Resets the state when the player leaves, so the enemies never see the curtain left open.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            this.cortinasDAbierta.SetActive(false);
            cortinasDCerrandose.SetActive(true);
            linterna.SetActive(false);
            this.script.cortinasD = false;
            this.script1.cortinasD = false;
        }
    }
}
