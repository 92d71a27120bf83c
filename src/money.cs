using UnityEngine;

public class money : MonoBehaviour
{
    public float tiempo = 5;
    public bool animacionTerminada;
    public crearDinero script;
    public GameObject dinero;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down per frame, not per second, so 5 units lasts 50 frames and the real delay
        // depends on frame rate.
        tiempo -= 0.1f;
        if(animacionTerminada)
        {
            // Destroy runs one frame after the flag is set, because the check comes before the
            // countdown test.
            Destroy(dinero);
        }
        if(tiempo <= 0)
        {
            animacionTerminada = true;
        }
    }
}
