/*
 * Moves one enemy among three shown positions and reacts when the opening that faces it is open.
 * Every frame tiempo drops by 0.03. At zero, sitio is rolled from 0 to 3 and the timer goes back
 * to 5, so a move comes about every 167 frames. The door and curtain scripts write the puertaI,
 * puertaC and cortinasD flags. An open opening at the enemy's position shows the jumpscare if
 * esFoxy is set, or moves the enemy away if esFreddy is set.
 */
using UnityEngine;

public class enemy : MonoBehaviour
{
    public GameObject spawn0;
    public GameObject spawn1;
    public GameObject spawn2;
    public int sitio;
    public bool esFoxy;
    public bool esFreddy;
    public float tiempo = 5;
    public bool puertaI;
    public bool puertaC;
    public bool cortinasD;
    public GameObject jumpscare;
    public GameObject sonidoAPonerFreddy;
    void Start()
    {
    }

    void Update()
    {
        this.tiempo -= 0.03f;
        if (this.tiempo <= 0)
        {
            // The roll gives 0 to 3. Values 0 and 1 pick the first two positions and 3 picks the
            // third, while 2 matches no branch below and leaves the objects as they are.
            this.sitio = UnityEngine.Random.Range(0, 4);
            this.tiempo = 5;
        }
        if (this.sitio == 0)
        {
            this.spawn0.SetActive(true);
            this.spawn1.SetActive(false);
            this.spawn2.SetActive(false);
            if (this.puertaI == true)
            {
                if (this.esFoxy == true)
                {
                    this.jumpscare.SetActive(true);
                }
                // Freddy rerolls to 1 to 3. The checks below run later in this same frame, so a
                // roll of 1 or 3 is shown at once.
                if (this.esFreddy == true)
                {
                    this.sitio = UnityEngine.Random.Range(1, 4);
                }
            }
        }
        if (this.sitio == 1)
        {
            this.spawn0.SetActive(false);
            this.spawn1.SetActive(true);
            this.spawn2.SetActive(false);
            if (this.puertaC == true)
            {
                if (this.esFoxy == true)
                {
                    this.jumpscare.SetActive(true);
                }
                // Going back to 0 from here or from the third position takes effect on the next
                // frame, because the sitio 0 branch has already run in this one.
                if (this.esFreddy == true)
                {
                    this.sitio = 0;
                }
            }
        }
        if (this.sitio >= 3)
        {
            this.spawn0.SetActive(false);
            this.spawn1.SetActive(false);
            this.spawn2.SetActive(true);
            if (this.cortinasD == true)
            {
                if (this.esFoxy == true)
                {
                    this.jumpscare.SetActive(true);
                }
                if (this.esFreddy == true)
                {
                    this.sitio = 0;
                }
            }
        }
    }
}
