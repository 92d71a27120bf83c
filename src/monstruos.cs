/*
 * Runs a monster's per-frame logic: while esperando holds, espera counts down and shows the
 * jumpscare at zero, resetting to 1.5 once esperando clears. The Silver and Bailer modes share
 * escogerNumero and numero, rerolling numero about every 500 frames to choose which object is
 * active.
 */
using UnityEngine;

public class monstruos : MonoBehaviour
{
    public bool esBersker;
    public bool esBailer;
    public bool esSilver;
    public bool esperando;
    public GameObject jumpscare;
    public GameObject bailerConductos;
    public GameObject silver;
    public int numeroBailer;
    public GameObject bailer;


    public float espera = 1.5f;

    public float escogerNumero = 5;
    public int numero = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(esperando)
        {
            // At 0.1 per frame, espera runs out after about 15 frames, so the delay depends on
            // frame rate.
            espera -= 0.1f;
        }
        if(!esperando)
        {
            espera = 1.5f;
        }
        if(espera <= 0)
        {
            jumpscare.SetActive(true);
        }
        if(esSilver)
        {
            escogerNumero -= 0.01f;
            if(escogerNumero <= 0)
            {
                // The int overload excludes its upper bound, so numero becomes 1 (hidden) or 2
                // (shown).
                numero = Random.Range(1,3);
                escogerNumero = 5;
            }
            if(numero == 1)
            {
                silver.SetActive(false);
            }
            if(numero >= 2)
            {
                silver.SetActive(true);
            }
        }
        if(esBailer)
        {
            escogerNumero -= 0.01f;
            if(escogerNumero <= 0)
            {
                // Yields 1, 2 or 3: hidden, in the ducts, or shown.
                numero = Random.Range(1,4);
                escogerNumero = 5;
            }
            if(numero == 1)
            {
                bailerConductos.SetActive(false);
                bailer.SetActive(false);
            }
            if(numero == 2)
            {
                bailerConductos.SetActive(true);
                bailer.SetActive(false);
            }
            if(numero >= 3)
            {
                bailerConductos.SetActive(false);
                bailer.SetActive(true);
            }
        }
    }
}
