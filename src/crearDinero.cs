/*
 * Gives one coin for each left click made while the player stands in this trigger, and spawns a
 * copy of the billete object for each coin. Every frame, the billete object itself is moved to a
 * random x between 115.14 and 119.37, at a fixed y of -8.38 and z of 0, so every copy starts where
 * the original was at the moment of the click.
 */
using UnityEngine;

public class crearDinero : MonoBehaviour
{
    public dinero script;
    public money script2;
    public Vector3 vector;
    public float tiempo = 1;
    public GameObject billete;
    void Start()
    {
        this.vector.y = -8.38f;
       this.script2.animacionTerminada=false;
    }
    void Update()
    {
        this.tiempo--;
        this.vector.z = 0;
        this.vector.x = UnityEngine.Random.Range(115.14f,119.37f);
        if(this.tiempo<=0)
        {
            this.vector.x = UnityEngine.Random.Range(115.14f, 119.37f);
            this.tiempo = 1;
        }
        this.billete.transform.position = this.vector;
    }
    private void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            if(Input.GetMouseButtonDown(0))
            {
                Instantiate(this.billete);
                this.billete.transform.position = this.vector;
                script.money++;
            }
        }
    }
}
