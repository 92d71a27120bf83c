/*
 * Turns the sonido level into one of five noise indicators. Level 0 hides them all, and levels 1
 * to 5 each show one, from ruidoBajo to ruidoMaximo. The three mode methods, called from the
 * grados buttons, set the level outright, and energia's door switches move it up or down by one.
 * At level 5 it forces grados into Sil. Ventilation every frame. Levels outside 0 to 5 match no
 * branch and leave the indicators as they were.
 */
using UnityEngine;

public class ruido : MonoBehaviour
{
    public grados script;
    public energia script2;
    public GameObject animatronic1;
    public GameObject animatronic2;
    public GameObject animatronic3;
    public int sonido;
    public GameObject ruidoBajo;
    public GameObject ruidoMedio;
    public GameObject ruidoAlto;
    public GameObject ruidoMuyAlto;
    public GameObject ruidoMaximo;
    void Start()
    {
        
    }

    void Update()
    {
        if(this.sonido==0)
        {
            this.ruidoBajo.SetActive(false);
            this.ruidoMedio.SetActive(false);
            this.ruidoAlto.SetActive(false);
            this.ruidoMuyAlto.SetActive(false);
            this.ruidoMaximo.SetActive(false);
        }
        if (this.sonido == 1)
        {
            this.ruidoBajo.SetActive(true);
            this.ruidoMedio.SetActive(false);
            this.ruidoAlto.SetActive(false);
            this.ruidoMuyAlto.SetActive(false);
            this.ruidoMaximo.SetActive(false);
        }
        if (this.sonido == 2)
        {
            this.ruidoBajo.SetActive(false);
            this.ruidoMedio.SetActive(true);
            this.ruidoAlto.SetActive(false);
            this.ruidoMuyAlto.SetActive(false);
            this.ruidoMaximo.SetActive(false);
        }
        if (this.sonido == 3)
        {
            this.ruidoBajo.SetActive(false);
            this.ruidoMedio.SetActive(false);
            this.ruidoAlto.SetActive(true);
            this.ruidoMuyAlto.SetActive(false);
            this.ruidoMaximo.SetActive(false);
        }
        if (this.sonido == 4)
        {
            this.ruidoBajo.SetActive(false);
            this.ruidoMedio.SetActive(false);
            this.ruidoAlto.SetActive(false);
            this.ruidoMuyAlto.SetActive(true);
            this.ruidoMaximo.SetActive(false);
        }
        if (this.sonido == 5)
        {
            this.ruidoBajo.SetActive(false);
            this.ruidoMedio.SetActive(false);
            this.ruidoAlto.SetActive(false);
            this.ruidoMuyAlto.SetActive(false);
            this.ruidoMaximo.SetActive(true);
            // Only escoge is written, so sonido stays at 5 and the grados buttons keep their
            // current clickable state.
            this.script.escoge = "Sil. Ventilation";
        }
    }

    /// <summary>
    /// Each mode replaces the level outright, wiping out any steps the doors added. For example,
    /// opening one door with the generator running gives 3, and then picking Power A/C drops it to
    /// 1.
    /// </summary>
    public void SilenciarVentilacion()
    {
        this.sonido = 1;
    }
    public void PowerGenerator()
    {
        this.sonido = 2;
    }
    public void PowerAC()
    {
        this.sonido = 1;
    }
}
