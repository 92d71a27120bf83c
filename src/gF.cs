/*
 * Counts tiempo down by 0.03 each frame while camsS shows camera 9, and shows the jumpscare once
 * tiempo goes below zero; from 3, that takes about 100 frames on that camera.
 */
using UnityEngine;

public class gF : MonoBehaviour
{
    public float tiempo = 3f;
    public camsS script;
    public GameObject jumpscare;
    void Start()
    {
    }
    void Update()
    {
        if(this.script.cam==9)
        {
            this.tiempo -= 0.03f;
        }
        if(this.tiempo<0)
        {
            this.jumpscare.SetActive(true);
        }
    }
}
