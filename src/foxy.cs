/*
 * Moves one animatronic through three stages on a countdown. tiempo drops by 0.3 each physics step
 * from 500, and its value picks moverse 3 (start), 2 (watching) or 1 (running). Each stage sets
 * one of the inicio, mirando and corriendo flags, and those flags choose which of spawn0 to spawn2
 * is shown and whether anim is active. Watching camera 7 on the camsS script puts the 0.3 back, so
 * the timer holds still.
 */
using UnityEngine;

public class foxy : MonoBehaviour
{
    public GameObject anim;
    public GameObject spawn0;
    public GameObject spawn1;
    public GameObject spawn2;
    public bool inicio=true;
    public bool jumpscare;
    public GameObject jumpscareGO;
    public energia script;
    public float tiempo = 500;
    public int moverse = 3;
    public camsS script2;
    public bool mirando;
    public bool corriendo;
    public GameObject audioPuerta;
    void Start()
    {
        this.anim.SetActive(false);
    }
    void FixedUpdate()
    {
        this.tiempo -= 0.3f;
        // Above 300 up to 500 is stage 3, between 200 and 300 is stage 2, and between 0 and 100 is
        // stage 1. In the gaps, moverse keeps its last value, so stage 2 lasts until tiempo drops
        // under 100. From 500, stage 2 starts after about 667 steps and stage 1 after about 1334.
        if(this.tiempo>300 && this.tiempo<=500)
        {
            this.moverse = 3;
        }
        if (this.tiempo>200 && this.tiempo<300)
        {
            this.moverse = 2;
        }
        if (this.tiempo > 0 && this.tiempo<100)
        {
            this.moverse = 1;
        }
        if (this.moverse == 3)
        {
            this.inicio = true;
            this.mirando = false;
            this.corriendo = false;
            this.jumpscare = false;
        }
        if(this.moverse == 2)
        {
            this.inicio = false;
            this.mirando = true;
            this.corriendo = false;
            this.jumpscare = false;
        }
        if (this.moverse == 1)
        {
            this.inicio = false;
            this.mirando = false;
            this.corriendo = true;
            this.jumpscare = false;
        }
        if (this.jumpscare == true&&this.script.puertaI==true)
        {
            this.corriendo = false;
            audioPuerta.SetActive(true);
            this.tiempo = 500;
            this.moverse = 3;
        }
        if (this.jumpscare == true && this.script.puertaI == false)
        {
            this.corriendo = false;
            this.spawn0.SetActive(false);
            this.spawn1.SetActive(false);
            this.spawn2.SetActive(false);
            this.jumpscareGO.SetActive(true);
        }
        // For moverse 1 to 3, the blocks above set exactly one of the three flags. Each set flag
        // shows its own position and each cleared flag hides its own, so one position is shown.
        if(this.inicio==true)
        {
            this.spawn0.SetActive(true);
            this.spawn1.SetActive(false);
            this.spawn2.SetActive(false);
            this.jumpscare = false;
            this.anim.SetActive(true);
        }
        if(this.inicio==false)
        {
            this.spawn0.SetActive(false);
        }
        if (this.mirando == true)
        {
            this.spawn0.SetActive(false);
            this.spawn1.SetActive(true);
            this.spawn2.SetActive(false);
            this.jumpscare = false;
            this.anim.SetActive(true);
        }
        if (this.mirando == false)
        {
            this.spawn1.SetActive(false);
        }
        if (this.corriendo == true)
        {
            this.spawn0.SetActive(false);
            this.spawn1.SetActive(false);
            this.spawn2.SetActive(true);
            this.anim.SetActive(false);
        }
        if (this.corriendo == false)
        {
            this.spawn2.SetActive(false);
        }
        // Camera 7 cancels this step's decrement.
        if(this.script2.cam==7){
            this.tiempo += 0.3f;
        }
        // When the countdown runs out it restarts at 500, which the next step maps back to stage
        // 3.
        if(this.tiempo<=0)
        {
            this.tiempo = 500;
        }
    }
}
