/*
 * Sells a purchase for precio coins from the dinero script. When any collider enters the trigger
 * and the balance covers the price, the money is taken, this object is hidden and the three others
 * are shown.
 */
using UnityEngine;

public class comprar : MonoBehaviour
{
    public GameObject esteObjeto;
    public GameObject Objeto;
    public GameObject Objeto2;
    public GameObject Objeto3;
    public int precio=25;
    public string ponerTag;
    public string ponerTagDeCobrar;
    public dinero script;
    void Start()
    {
        this.esteObjeto.SetActive(true);
        this.Objeto.SetActive(false);
        this.Objeto2.SetActive(false);
        this.Objeto3.SetActive(false);
    }
    /// <summary>
    /// An equal balance is enough: with money 25 and precio 25, the purchase goes through and
    /// leaves 0.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(this.script.money >= this.precio)
        {
            this.comprarObjetos();
        }
    }
    void Update()
    {
        
    }
    private void comprarObjetos()
    {
        this.script.money -= this.precio;
        this.esteObjeto.SetActive(false);
        this.Objeto.SetActive(true);
        this.Objeto2.SetActive(true);
        this.Objeto3.SetActive(true);
    }
}
