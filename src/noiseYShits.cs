/*
 * Shows a noise overlay in cycles. After tiempoParaActivar counts down from 15 by 0.06 per frame
 * (about 250 frames), the overlay appears and camsS is switched to a random camera from 1 to 10 on
 * every frame. This lasts until tiempoParaQuitar falls from 2 by 0.1 to zero, about 20 frames
 * later, and then both timers reset.
 */
using UnityEngine;

public class noiseYShits : MonoBehaviour
{
    public GameObject noiseAndScratches;
    public float tiempoParaActivar = 15;
    public float tiempoParaQuitar = 2;
    public camsS script;
    void Start()
    {
        this.noiseAndScratches.SetActive(false);
    }

    void Update()
    {
        this.tiempoParaActivar -= 0.06f;
        if(this.tiempoParaActivar<=0)
        {
            this.noiseAndScratches.SetActive(true);
            this.tiempoParaQuitar -= 0.1f;
            script.cam = UnityEngine.Random.Range(1, 11);
            if (this.tiempoParaQuitar<=0)
            {
                this.tiempoParaActivar = 15;
            }
        }
        if (this.tiempoParaQuitar<=0)
        {
            this.noiseAndScratches.SetActive(false);
            this.tiempoParaQuitar = 2;
        }
    }
}
