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
            if (Input.GetKey("e"))
            {
                this.abrir = true;
            }
            if (Input.GetKey("e") == false)
            {
                this.abrir = false;
            }
        }
    }
    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            this.abrir = false;
        }
    }
}
