/*
 * Empty component: Start and Update do nothing.
 */
using UnityEngine;

public class linterna : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
    }
}
