/*
 * Lets the player hold E inside this trigger to open a door. While the key is held, the open
 * object and linterna are shown and both enemy scripts get puertaC set, which they check at their
 * second position. Releasing E, or leaving the trigger, shows the closing object and clears the
 * flags. The closed object is hidden on the first press and is not shown again here.
 */
using Photon.Pun;
using UnityEngine;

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
            // GetKey is true on every step while the key is down, so the door stays open only
            // while E is held.
            if (Input.GetKey("e"))
            {
                puertaCCerrada.SetActive(false);
                this.puertaCCerrandose.SetActive(false);
                puertaCAbierta.SetActive(true);
                this.linterna.SetActive(true);
                this.script.puertaC = true;
                this.script1.puertaC = true;
            }
            // Checking activeSelf makes the closing branch run once per release instead of on
            // every step.
            if (Input.GetKey("e") == false && puertaCAbierta.activeSelf)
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
    /// Closes the door when the player leaves.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            puertaCAbierta.SetActive(false);
            this.puertaCCerrandose.SetActive(true);
            this.linterna.SetActive(false);
            this.script.puertaC = false;
            this.script1.puertaC = false;
        }
    }
}
