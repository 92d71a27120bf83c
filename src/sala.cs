using UnityEngine;

public class sala : MonoBehaviour
{
    /// <summary>
    /// Default room name, editable in the Inspector.
    /// </summary>
    public string room = "global server";

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
