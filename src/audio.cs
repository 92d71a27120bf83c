/*
 * Keeps sonido hidden until a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class audio : MonoBehaviour
{
    public GameObject sonido;
    void Start()
    {
        this.sonido.SetActive(false);
    }
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            this.sonido.SetActive(true);
        }
    }
    /// <summary>
    /// There is no tag check here, so any collider leaving turns the sound off, even while the
    /// player is still inside.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        this.sonido.SetActive(false);
    }
}
