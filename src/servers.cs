using UnityEngine;

public class servers : MonoBehaviour
{
    
    public int tiempo = 100;

    public dinero script;
    public crearDinero script2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Frame-based timer: a payout every 100 frames, so income scales with frame rate.
        tiempo --;
        if(tiempo <= 0)
        {
            Instantiate(script2.billete);
            // This moves the prefab asset, not the spawned copy, so the new bill appears where the
            // previous one was placed.
            script2.billete.transform.position = script2.vector;
            script.money += 10;
            tiempo = 100;
        }
    }
}
