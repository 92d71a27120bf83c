using UnityEngine;

public class jugador : MonoBehaviour
{
    public float quitarVida = 1;
    public vidaEnemigos script;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(quitarVida <= 0)
        {
            // Damage is recorded through the balasDisparadas counter of the referenced
            // vidaEnemigos.
            script.balasDisparadas ++;
            quitarVida = 1;
        }
    }

    public void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "ia")
        {
            // At 0.05 per physics step, 20 steps inside an "ia" trigger count as one hit.
            quitarVida -= 0.05f;
        }
    }
}
