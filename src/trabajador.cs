using UnityEngine;

public class trabajador : MonoBehaviour
{
    public float tiempo = 5;

    public float restarDineroTiempo = 100;
    public dinero script;
    public crearDinero script2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // 5 units at 0.1 per frame gives a payout every 50 frames; the wage check below runs every
        // 1000 frames.
        tiempo -= 0.1f;
        if(tiempo <= 0)
        {
            Instantiate(script2.billete);
            script2.billete.transform.position = script2.vector;
            script.money += 15;
            tiempo = 5;
        }
        restarDineroTiempo -= 0.1f;
        if(restarDineroTiempo <= 0)
        {
            // Per 1000 frames a worker earns 20 × 15 = 300 and pays 25, so the net is +275.
            script.money -= 25;
            restarDineroTiempo = 100;
        }
    }
}
