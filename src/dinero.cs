/*
 * Holds the player's coin count and writes it to textoDinero every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class dinero : MonoBehaviour
{
    public int money=0;
    public Text textoDinero;
    void Start()
    {
    }

    void Update()
    {
        this.textoDinero.text = "Tu dinero es: " + money;
    }
}
