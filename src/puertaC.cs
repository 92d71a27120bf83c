using Photon.Pun;
using UnityEngine;

/// <summary>
/// Centre door: holding E inside the trigger opens it, shows the flashlight and sets puertaC on
/// both enemy scripts. Releasing E or leaving closes it.
/// </summary>
public class puertaC : MonoBehaviour
{
    public GameObject puertaCCerrada;
    public GameObject puertaCAbierta;
    public GameObject puertaCCerrandose;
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
            if (Input.GetKeyDown("e"))
            {
                puertaCCerrada.SetActive(false);
                this.puertaCCerrandose.SetActive(false);
                puertaCAbierta.SetActive(true);
                this.linterna.SetActive(true);
                this.script.puertaC = true;
                this.script1.puertaC = true;
            }
            if (Input.GetKeyUp("e"))
            {
                this.puertaCCerrandose.SetActive(true);
                puertaCAbierta.SetActive(false);
                this.linterna.SetActive(false);
                this.script.puertaC = false;
                this.script1.puertaC = false;
            }
        }
    }
    /// <summary>
    /// Fires for any collider leaving, not only the player.
    /// </summary>
    public void OnTriggerExit()
    {
        puertaCAbierta.SetActive(false);
        this.puertaCCerrandose.SetActive(true);
        this.linterna.SetActive(false);
        this.script.puertaC = false;
        this.script1.puertaC = false;
    }
}
