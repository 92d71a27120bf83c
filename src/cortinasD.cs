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
            // GetKeyDown inside OnTriggerStay can miss presses on frames without a physics step.
            if (Input.GetKeyDown("e"))
            {
                cortinasDCerrada.SetActive(false);
                cortinasDCerrandose.SetActive(false);
                this.cortinasDAbierta.SetActive(true);
                linterna.SetActive(true);
                this.script.cortinasD = true;
                this.script1.cortinasD = true;
            }
            if (Input.GetKeyUp("e"))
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
    /// Resets the state on any exit, so the enemies never see the curtain left open.
    /// </summary>
    public void OnTriggerExit()
    {
        this.cortinasDAbierta.SetActive(false);
        cortinasDCerrandose.SetActive(true);
        linterna.SetActive(false);
        this.script.cortinasD = false;
        this.script1.cortinasD = false;
    }
}
