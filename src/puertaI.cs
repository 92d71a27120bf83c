/*
 * Lets the player hold E inside this trigger to open the left door. While the key is held, the
 * open object and linterna are shown and both enemy scripts get puertaI set, which they check at
 * their first position. Releasing E, or leaving the trigger, shows the closing object and clears
 * the flags. The closed object is hidden on the first press and is not shown again here.
 */
using Photon.Pun;
using UnityEngine;

public class puertaI : MonoBehaviour
{
    public GameObject puertaICerrada;
    public GameObject puertaIAbierta;
    public GameObject puertaICerrandose;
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
                puertaICerrada.SetActive(false);
                this.puertaICerrandose.SetActive(false);
                puertaIAbierta.SetActive(true);
                this.linterna.SetActive(true);
                this.script.puertaI = true;
                this.script1.puertaI = true;
            }
            // Checking activeSelf makes the closing branch run once per release instead of on
            // every step.
            if (Input.GetKey("e") == false && puertaIAbierta.activeSelf)
            {
                this.puertaICerrandose.SetActive(true);
                puertaIAbierta.SetActive(false);
                this.linterna.SetActive(false);
                this.script.puertaI = false;
                this.script1.puertaI = false;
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
            puertaIAbierta.SetActive(false);
            this.puertaICerrandose.SetActive(true);
            this.linterna.SetActive(false);
            this.script.puertaI = false;
            this.script1.puertaI = false;
        }
    }
}
