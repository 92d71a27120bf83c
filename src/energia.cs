/*
 * Tracks the power supply. energiaLuz drops by one each time tiempoQuitarEnergia is below zero at
 * a physics step, and that countdown drains faster as usage rises. The activar and desactivar
 * methods switch a door or light and move usage by one, and the door methods also move the ruido
 * script's sonido, so every activar must be paired with its desactivar. Update copies the flags
 * onto the light and door objects and onto the usage bars energia1 to energia5. Once energiaLuz is
 * below 0, the canvases are hidden, open doors and lights are switched off, and grados is set to
 * 60 degrees and Power A/C.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;
using UnityEngine.SceneManagement;
using Photon.Realtime;
public class energia : MonoBehaviour
{
    public GameObject energia1;
    public GameObject energia2;
    public GameObject energia3;
    public GameObject energia4;
    public GameObject energia5;
    /// <summary>
    /// Percentage shown as text. It is capped at 100 each frame and can go below 0, which starts
    /// the outage.
    /// </summary>
    public int energiaLuz = 100;
    public bool luzI;
    public bool luzD;
    public bool puertaI;
    public bool puertaD;
    public GameObject luzIG;
    public GameObject luzDG;
    public GameObject puertaIG;
    public GameObject puertaDG;
    public Text textoEnergia;
    /// <summary>
    /// Drained each Update frame by an amount that depends on usage, and set back to 4.5 every time
    /// a point of power is taken.
    /// </summary>
    public float tiempoQuitarEnergia = 4.5f;
    public ruido script;
    /// <summary>
    /// Starts at 1 with nothing on, and each door or light that is switched on adds one.
    /// </summary>
    public int usage = 1;
    public GameObject canvasCams;
    public GameObject canvasEnergia;
    public GameObject canvasEscoger;
    public GameObject canvasPuertas;
    public GameObject noEnergiaEvento;
    public grados script2;
    void Start()
    {
    }
    void Update()
    {
        // Drain per frame by usage: 1 takes 0.1 (a point about every 45 frames), 2 takes 0.9, 3
        // takes 1.1, 4 takes 1.6 from the check below, and 5 takes 2 plus that 1.6, so 3.6 in all.
        if(this.usage == 1)
        {
            this.tiempoQuitarEnergia -= 0.1f;
        }
        if (this.usage == 2)
        {
            this.tiempoQuitarEnergia -= 0.9f;
        }
        if (this.usage == 3)
        {
            this.tiempoQuitarEnergia -= 1.1f;
        }
        if (this.usage == 5)
        {
            this.tiempoQuitarEnergia -= 2f;
            this.energia5.SetActive(true);
        }
        // The bars fill up to usage; for example, usage 3 shows energia1 to energia3 and hides
        // energia4 and energia5. energia5 is only switched on in the usage-5 step above.
        if(this.usage>=1)
        {
            this.energia1.SetActive(true);
        }
        if(this.usage >= 2)
        {
            this.energia2.SetActive(true);
        }
        if(this.usage >= 3)
        {
            this.energia3.SetActive(true);
        }
        if(this.usage >= 4)
        {
            this.energia4.SetActive(true);
            this.tiempoQuitarEnergia -= 1.6f;
        }
        if(this.usage<1)
        {
            this.energia1.SetActive(false);
        }
        if(this.usage<2)
        {
            this.energia2.SetActive(false);
        }
        if(this.usage<3)
        {
            this.energia3.SetActive(false);
        }
        if(this.usage<4)
        {
            this.energia4.SetActive(false);
        }
        if (this.usage < 5)
        {
            this.energia5.SetActive(false);
        }
        // Only one side light stays on: when both are set, the right light wins because this check
        // turns the left one off first, with its usage step.
        if (this.luzD == true)
        {
            this.luzDG.SetActive(true);
            if(this.luzI==true)
            {
                this.desactivarLuzI();
            }
        }
        if (this.luzI == true)
        {
            this.luzIG.SetActive(true);
            if (this.luzD == true)
            {
                this.luzD = false;
            }
        }
        if (this.luzD == false)
        {
            this.luzDG.SetActive(false);
        }
        if(this.luzI == false)
        {
            this.luzIG.SetActive(false);
        }
        if (this.puertaD == true)
        {
            this.puertaDG.SetActive(true);
        }
        if(this.puertaI == true)
        {
            this.puertaIG.SetActive(true);
        }
        if (this.puertaD == false)
        {
            this.puertaDG.SetActive(false);
        }
        if (this.puertaI == false)
        {
            this.puertaIG.SetActive(false);
        }
        // grados keeps adding power while the generator runs, so the value is held at 100 here.
        if (this.energiaLuz>100)
        {
            this.energiaLuz = 100;
        }
        // This runs every frame while the value is below 0, so the canvases stay hidden and the
        // temperature is held at 60.
        if (this.energiaLuz<0)
        {
            this.canvasEscoger.SetActive(false);
            this.canvasEnergia.SetActive(false);
            this.canvasCams.SetActive(false);
            this.canvasPuertas.SetActive(false);
            // Only what is still on is turned off, so usage and sonido drop once for each.
            if (this.puertaI == true)
            {
                this.desactivarPuertaI();
            }
            if (this.puertaD == true)
            {
                this.desactivarPuertaD();
            }
            if (this.luzI == true)
            {
                this.desactivarLuzI();
            }
            if (this.luzD == true)
            {
                this.desactivarLuzD();
            }
            this.noEnergiaEvento.SetActive(true);
            this.script2.temperatura = 60;
            this.script2.escoge = "Power A/C";
        }
    }
    /// <summary>
    /// The countdown check runs on the physics step, so however far Update has driven it below
    /// zero, each step costs only one point.
    /// </summary>
    void FixedUpdate()
    {
        if(this.tiempoQuitarEnergia < 0)
        {
            this.quitarEnergia();
        }
        this.textoEnergia.text = "energia: " + this.energiaLuz.ToString() + "%";
    }

    /// <summary>
    /// Takes one point and restarts the countdown at 4.5, dropping any overshoot below zero.
    /// </summary>
    public void quitarEnergia()
    {
        this.energiaLuz--;
        this.tiempoQuitarEnergia = 4.5f;
    }
    /// <summary>
    /// Each door switch adds one to usage and one to ruido's sonido without checking the flag, so
    /// call it only while that door is off.
    /// </summary>
    public void activarPuertaI()
    {
        this.puertaI = true;
        this.usage++;
        this.script.sonido++;
    }
    public void activarPuertaD()
    {
        this.puertaD = true;
        this.usage++;
        this.script.sonido++;
    }
    /// <summary>
    /// Light switches change usage only, not sonido.
    /// </summary>
    public void activarLuzI()
    {
        this.luzI = true;
        this.usage++;
    }
    public void activarLuzD()
    {
        this.luzD = true;
        this.usage++;
    }
    /// <summary>
    /// Reverses activarPuertaI. The outage branch calls it only while puertaI is set, which keeps
    /// usage and sonido in step.
    /// </summary>
    public void desactivarPuertaI()
    {
        this.puertaI = false;
        this.usage--;
        this.script.sonido--;
    }
    public void desactivarPuertaD()
    {
        this.puertaD = false;
        this.usage--;
        this.script.sonido--;
    }
    public void desactivarLuzI()
    {
        this.luzI = false;
        this.usage--;
    }
    public void desactivarLuzD()
    {
        this.luzD = false;
        this.usage--;
    }
}
