/*
 * Moves a set of text flags forward on a timer: tiempo falls by 0.05 per frame, and once it
 * reaches zero each frame moves texto1 and texto2 forward and clears error.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;
using UnityEngine.SceneManagement;
using Photon.Realtime;
public class juegoTexto : MonoBehaviour
{
    public bool texto0=true;
    public string ir = "0";
    public string jugar ="jugar";
    public string opciones = "opciones";
    public string salir = "salir";
    public bool texto1;
    public bool texto2;
    public bool texto3;
    public bool error;
    public Text texto;
    public float tiempo=5;
    public Text textoDelInput;
    void Start()
    {
    }

    void Update()
    {
        tiempo -= 0.05f;
        if (tiempo <= 0)
        {
            // Both checks run in the same frame, so texto1 passes through texto2 and lands on
            // texto3 at once. tiempo is never reset, so this runs on every frame after the first
            // 100.
            if (this.texto1 == true)
            {
                this.texto2 = true;
                this.texto1 = false;
            }
            if (this.texto2 == true)
            {
                this.texto3 = true;
                this.texto2 = false;
            }
            if (this.error == true)
            {
                this.error = false;
            }
        }
    }
}
