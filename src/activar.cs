/*
 * Shows the exterior and hides the interior at start, then swaps them when any collider enters
 * this trigger; there is no tag check.
 */
using UnityEngine;

public class activar : MonoBehaviour
{
    public GameObject interior;
    public GameObject exterior;
    void Start()
    {
        this.exterior.SetActive(true);
        this.interior.SetActive(false);
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter()
    {
        this.exterior.SetActive(false);
        this.interior.SetActive(true);
    }
}
