/*
 * Runs a clock. tiempo grows by subirTiempo each frame, and each time it reaches
 * tiempoParaPasarDeHora the hour am goes up by one and tiempo goes back to zero. When am equals
 * maxAm exactly, the physics step stops the clock and shows activarAlFinalizar.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;
using UnityEngine.SceneManagement;
public class hora : MonoBehaviour
{
    public int am;
    public int tiempoParaPasarDeHora;
    public float subirTiempo;
    public float tiempo;
    public GameObject activarAlFinalizar;
    public int maxAm;
    public Text texto;
    public bool pasado;
    void Start()
    {
       
    }

    void Update()
    {
       this.tiempo += subirTiempo;
       if(tiempo >= tiempoParaPasarDeHora)
        {
            this.am += 1;
            this.tiempo = 0;
        }
       this.texto.text = "Hora: " + this.am + " AM";
    }
    void FixedUpdate()
    {
        if(this.am==this.maxAm)
        {
            this.subirTiempo = 0;
            this.activarAlFinalizar.SetActive(true);
            this.pasado = true;
        }
    }
}
