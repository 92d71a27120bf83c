using UnityEngine;

public class bala : MonoBehaviour
{
    public float eliminar = 5f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // 5 units at 0.02 per frame means the bullet lives 250 frames.
        eliminar -= 0.02f;
        if(eliminar <= 0)
        {
            Destroy(gameObject);
        }
    }
}
