/*
 * Whenever any collider enters this trigger, shows the exterior and hides the interior, undoing
 * the swap that activar makes.
 */
using UnityEngine;

public class activarDos : MonoBehaviour
{
    public GameObject interior;
    public GameObject exterior;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter()
    {
        this.exterior.SetActive(true);
        this.interior.SetActive(false);
    }
}
