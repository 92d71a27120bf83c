/*
 * Flips the encendido flag each time the player enters this trigger. Update copies that flag onto
 * the sonido object every frame, so the sound starts on and toggles with each entry.
 */
using UnityEngine;

public class botonSonido : MonoBehaviour
{
    public GameObject sonido;
    public bool encendido=true;
    void Start()
    {
    }
    void Update()
    {
        if(this.encendido==true)
        {
            this.sonido.SetActive(true);
        }
        if(this.encendido==false)
        {
            this.sonido.SetActive(false);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if(this.encendido==true)
            {
                this.encendido = false;
            }
            else if (this.encendido == false)
            {
                this.encendido = true;
            }
        }
    }
}
