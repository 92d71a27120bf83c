/*
 * Moves one character between five spawn points and counts down a jumpscare while it waits at
 * point 3 or 4 with the matching side light off. Each Update frame takes 0.1 off a move timer.
 * When that timer reaches zero, a new point from 0 to 4 is picked at random and the timer is set
 * back to 7, so a move comes about every 70 frames. Points 3 and 4 set the left or right flag. The
 * energia script's luzI or luzD, when on, sends the character back to point 0 and refills the
 * jumpscare timer. All timers count per frame, not per second.
 */
using UnityEngine;

public class FF : MonoBehaviour
{
    public GameObject funtimeFreddy;
    public GameObject spawn0;
    public GameObject spawn1;
    public GameObject spawn2;
    public GameObject spawn3;
    public GameObject spawn4;
    public GameObject jumpscare;
    /// <summary>
    /// Read every frame for its luzI and luzD flags, so it must be assigned in the Inspector.
    /// </summary>
    public energia script;
    /// <summary>
    /// Loses 0.07 per frame while armed and unlit, so from 15 it runs out after about 215 frames
    /// (15 / 0.07 ≈ 214.3). It is set back to 15 whenever the light is on or the character stands
    /// at points 0 to 2.
    /// </summary>
    public float tiempoJumpscare = 15;
    public float tiempoParaMoverse = 7;
    public bool jumpscareBool;
    public bool izquierda;
    public bool derecha;
    /// <summary>
    /// Index of the current spawn point. Random picks give 0 to 4, and any value of 4 or more is
    /// placed at spawn4.
    /// </summary>
    public int posicion;
    void Start()
    {
    }
    void Update()
    {
        this.tiempoParaMoverse -= 0.1f;
        if(this.jumpscareBool == true)
        {
            // With the left light off, the jumpscare timer drains. With it on, the character goes
            // to point 0, and the point-below-3 step later in this same frame clears the flags and
            // the timer.
            if(this.izquierda == true)
            {
                if(this.script.luzI == false)
                {
                    this.tiempoJumpscare -= 0.07f;
                }
                if(this.script.luzI == true)
                {
                    this.posicion = 0;
                    this.tiempoJumpscare = 15;
                }
            }
            // Same as the left side, but for the right light. The later steps of Update set at
            // most one of izquierda and derecha, so at most one side runs.
            if(this.derecha == true)
            {
                if (this.script.luzD == false)
                {
                    this.tiempoJumpscare -= 0.07f;
                }
                if (this.script.luzD == true)
                {
                    this.posicion = 0;
                    this.tiempoJumpscare = 15;
                }
            }
        }
        // Once shown, the jumpscare object is never hidden again.
        if(this.tiempoJumpscare <= 0)
        {
            this.jumpscare.SetActive(true);
        }
        // Random.Range with int bounds leaves out the upper bound, so the pick is 0 to 4.
        if(this.tiempoParaMoverse <= 0)
        {
            this.posicion = UnityEngine.Random.Range(0, 5);
            this.tiempoParaMoverse = 7;
        }
        // Position and rotation are copied from the chosen spawn every frame, so the character
        // stays pinned there even if something else moves it.
        if(this.posicion == 0)
        {
            this.funtimeFreddy.transform.position = this.spawn0.transform.position;
            this.funtimeFreddy.transform.rotation = this.spawn0.transform.rotation;
        }
        if (this.posicion == 1)
        {
            this.funtimeFreddy.transform.position = this.spawn1.transform.position;
            this.funtimeFreddy.transform.rotation = this.spawn1.transform.rotation;
        }
        if (this.posicion == 2)
        {
            this.funtimeFreddy.transform.position = this.spawn2.transform.position;
            this.funtimeFreddy.transform.rotation = this.spawn2.transform.rotation;
        }
        if (this.posicion == 3)
        {
            this.funtimeFreddy.transform.position = this.spawn3.transform.position;
            this.funtimeFreddy.transform.rotation = this.spawn3.transform.rotation;
        }
        if (this.posicion >= 4)
        {
            this.funtimeFreddy.transform.position = this.spawn4.transform.position;
            this.funtimeFreddy.transform.rotation = this.spawn4.transform.rotation;
        }
        // Points 3 and 4 arm the threat and points 0 to 2 disarm it and reset its timer. Only one
        // of the side flags is set, depending on which point was chosen.
        if (this.posicion > 2)
        {
            this.jumpscareBool = true;
        }
        if (this.posicion < 3)
        {
            this.jumpscareBool = false;
            this.izquierda = false;
            this.derecha = false;
            this.tiempoJumpscare = 15;
        }
        // jumpscareBool was set just above for any point above 2, so at points 3 and 4 the side
        // flag is rewritten on every frame.
        if(this.posicion==3)
        {
            if(this.jumpscareBool == true)
            {
                this.izquierda = true;
                this.derecha = false;
            }
        }
        if (this.posicion >= 4)
        {
            if (this.jumpscareBool == true)
            {
                this.derecha = true;
                this.izquierda = false;
            }
        }
    }
}
