using Photon.Pun;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts bullet hits on this client and acts only on the hit that makes balasDisparadas equal
/// balasNecesarias. Later hits go past that value and do nothing.
/// </summary>
public class vidaEnemigos : MonoBehaviourPun
{
    public float balasDisparadas;

    public float balasNecesarias = 5;

    public string escena;

    public bool soloCambiar;

    public bool zombie;

    public ZombieSpawner script;
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "bala")
        {
            balasDisparadas++;
            Destroy(other.gameObject);

            if(balasNecesarias == balasDisparadas)
            {
                if(!soloCambiar && !zombie)
                {
                    Destroy(this.gameObject);
                    SceneManager.LoadScene(escena);
                }
                if (soloCambiar&& !zombie)
                {
                    SceneManager.LoadScene(escena);
                }
                // script is the spawner found in Start. If both flags are true, nothing happens.
                if(zombie && !soloCambiar)
                {
                    script.zombiesAMatar--;
                    Destroy(this.gameObject);
                }
                
            }
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        // A zombie comes from a prefab, which can't point at the scene, so it finds the spawner.
        if(zombie)
        {
            script = FindObjectOfType<ZombieSpawner>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
