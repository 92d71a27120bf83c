/*
 * Simulates the room temperature and the power mode picked with three buttons. Each physics step,
 * the mode named in escoge adds to or takes from temp, and every +10 or -15 of temp moves
 * temperatura by one degree, kept between 60 and 120. The generator mode also refills energia's
 * energiaLuz. At 100 degrees or more, the warning text swaps in and a random number of animatronic
 * objects is shown every 150 steps or so; below 100 they are all hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Photon.Pun;

public class grados : MonoBehaviour
{
    public int temperatura = 60;
    public Text texto1;
    public Text texto2;
    public GameObject texto1G;
    public GameObject texto2G;
    /// <summary>
    /// Fractional build-up, set to zero each time it moves temperatura, so any leftover beyond the
    /// threshold is dropped.
    /// </summary>
    public float temp;
    /// <summary>
    /// Compared by exact string below, and also written by energia and ruido. A name that matches
    /// none of the four modes leaves temp unchanged.
    /// </summary>
    public string escoge = "Power Generator";
    public Text texto3;
    public energia script;
    public float ganarEnergia;
    public GameObject animatronicoE1;
    public GameObject animatronicoE2;
    public GameObject animatronicoE3;
    public GameObject animatronicoE4;
    public GameObject animatronicoE5;
    public int escoger;
    public float tiempo=15;
    public ruido script2;
    public Button PowerGenerator;
    public Button SilVent;
    public Button PowerAC;
    void Start()
    {
        
    }

    void FixedUpdate()
    {
       this.texto1.text = this.temperatura.ToString() + "º";
       this.texto2.text = this.temperatura.ToString() + "º";
       this.texto3.text = "Usas: " + this.escoge;
       if(this.temp >= 10)
        {
            this.temperatura++;
            this.temp = 0;
        }
       if(this.temp <= -15)
       {
            this.temperatura--;
            this.temp = 0;
       }
       // Heating rates: the generator adds 0.05 per step, so one degree every 200 steps. Off and
       // Sil. Ventilation add 0.1, so one degree every 100 steps. Power A/C takes 0.5, so one
       // degree down every 30 steps.
       if(this.escoge=="Power Generator")
       {
            this.temp += 0.05f;
            this.ganarEnergia += 0.05f;
            // Once ganarEnergia passes 20, one point of power is added every step until it reaches
            // 21 and resets. At 0.05 per step, that is a burst of about 20 points roughly every
            // 420 steps.
            if (this.ganarEnergia > 20)
            {
                this.script.energiaLuz++;
                if(this.ganarEnergia >= 21)
                {
                    this.ganarEnergia = 0;
                }
            }
       }
       if(this.escoge=="Off")
       {
            this.temp += 0.1f;
       }
       if(this.escoge=="Sil. Ventilation")
       {
            this.temp += 0.1f;
       }
       if(this.escoge=="Power A/C")
       {
            this.temp -= 0.5f;
       }
       // tiempo only runs while it is hot, at 0.1 per step, so the first roll comes about 150
       // steps after reaching 100 degrees.
       if(this.temperatura>=100)
       {
            this.texto1G.SetActive(false);
            this.texto2G.SetActive(true);
            this.tiempo -= 0.1f;
            if(this.tiempo<=0)
            {
                // The roll gives 0 to 5, the number of animatronic objects shown in order. escoger
                // is then set to 6 so that no later branch in this block also matches.
                this.escoger = UnityEngine.Random.Range(0, 6);
                if(this.escoger == 0)
                {
                    this.animatronicoE1.SetActive(false);
                    this.animatronicoE2.SetActive(false);
                    this.animatronicoE3.SetActive(false);
                    this.animatronicoE4.SetActive(false);
                    this.animatronicoE5.SetActive(false);
                    this.escoger = 6;
                }
                if(this.escoger==1)
                {
                    this.animatronicoE1.SetActive(true);
                    this.animatronicoE2.SetActive(false);
                    this.animatronicoE3.SetActive(false);
                    this.animatronicoE4.SetActive(false);
                    this.animatronicoE5.SetActive(false);
                    this.escoger = 6;
                }
                if (this.escoger == 2)
                {
                    this.animatronicoE1.SetActive(true);
                    this.animatronicoE2.SetActive(true);
                    this.animatronicoE3.SetActive(false);
                    this.animatronicoE4.SetActive(false);
                    this.animatronicoE5.SetActive(false);
                    this.escoger = 6;
                }
                if (this.escoger == 3)
                {
                    this.animatronicoE1.SetActive(true);
                    this.animatronicoE2.SetActive(true);
                    this.animatronicoE3.SetActive(true);
                    this.animatronicoE4.SetActive(false);
                    this.animatronicoE5.SetActive(false);
                    this.escoger = 6;
                }
                if (this.escoger == 4)
                {
                    this.animatronicoE1.SetActive(true);
                    this.animatronicoE2.SetActive(true);
                    this.animatronicoE3.SetActive(true);
                    this.animatronicoE4.SetActive(true);
                    this.animatronicoE5.SetActive(false);
                    this.escoger = 6;
                }
                if (this.escoger == 5)
                {
                    this.animatronicoE1.SetActive(true);
                    this.animatronicoE2.SetActive(true);
                    this.animatronicoE3.SetActive(true);
                    this.animatronicoE4.SetActive(true);
                    this.animatronicoE5.SetActive(true);
                    this.escoger = 6;
                }
            }
       }
       // Below 100 degrees, every animatronic object is hidden on each step.
       if (this.temperatura<100)
        {
            this.texto1G.SetActive(true);
            this.texto2G.SetActive(false);
            this.escoger = 0;
            if(this.escoger==0)
            {
                this.animatronicoE1.SetActive(false);
                this.animatronicoE2.SetActive(false);
                this.animatronicoE3.SetActive(false);
                this.animatronicoE4.SetActive(false);
                this.animatronicoE5.SetActive(false);
                this.escoger = -1;
            }
        }
       if(this.temperatura<60)
        {
            this.temperatura = 60;
        }
       if(this.temperatura>120)
        {
            this.temperatura = 120;
        }
       // Restarts the heat timer at 15 once it goes below zero, so the rolls repeat about every
       // 150 steps while it is hot.
       if(this.tiempo<0)
        {
            this.tiempo = 15;
        }
    }
    void Update()
    {
        if(this.tiempo<0)
        {
            this.tiempo = 15;
        }   
    }
    /// <summary>
    /// Each mode button sets escoge, passes the matching noise level to ruido, and leaves only the
    /// other two buttons clickable.
    /// </summary>
    public void powerGenerator()
    {
        this.escoge = "Power Generator";
        this.script2.PowerGenerator();
        PowerGenerator.interactable = false;
        SilVent.interactable = true;
        PowerAC.interactable = true;
    }
    public void silenciarVentilacion()
    {
        this.escoge = "Sil. Ventilation";
        this.script2.SilenciarVentilacion();
        PowerGenerator.interactable = true;
        SilVent.interactable = false;
        PowerAC.interactable = true;
    }
    public void powerAC()
    {
        this.escoge = "Power A/C";
        this.script2.PowerAC();
        PowerGenerator.interactable = true;
        SilVent.interactable = true;
        PowerAC.interactable = false;
    }
}
