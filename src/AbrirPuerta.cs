using UnityEngine;

/// <summary>
/// Door watched by enemigo1: holding E inside the trigger opens it, like puertaI, puertaC and
/// cortinasD. Releasing E or leaving closes it.
/// </summary>
public class AbrirPuerta : MonoBehaviour
{
    public bool abrir;
    public void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (Input.GetKeyDown("e"))
            {
                this.abrir = true;
            }
            if (Input.GetKeyUp("e"))
            {
                this.abrir = false;
            }
        }
    }
    public void OnTriggerExit()
    {
        this.abrir = false;
    }
}
