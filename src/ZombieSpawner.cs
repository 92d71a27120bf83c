/*
 * Runs a round-based zombie wave. When the component starts, it spawns a fixed batch of networked
 * enemies at the spawn object's position, picked by the current round, and records how many must
 * die. The enemy script in vidaEnemigos.cs lowers zombiesAMatar by one per zombie killed, and
 * Update watches that counter. Once it reaches zero, a countdown runs; when it ends, the round
 * number goes up and Start is called again to spawn the next wave. Past round five a win message
 * is shown.
 */
using Photon.Pun;
using UnityEngine;

public class ZombieSpawner : MonoBehaviour
{
    /// <summary>
    /// Prefab names passed to PhotonNetwork.Instantiate, which looks them up by name in a Resources
    /// folder. Rounds 4 and 5 mix in the second type, and the boss appears only in round 5.
    /// </summary>
    public string nombreDelZombie = "IA";
    public string nombreDelZombie2 = "IA2";
    public string nombreDelBoss = "Boss";

    /// <summary>
    /// Every enemy appears at this object's position with no rotation, so each wave starts stacked
    /// on one point.
    /// </summary>
    public GameObject spawn;

    /// <summary>
    /// Turned on once ronda exceeds 5; nothing here turns it off again.
    /// </summary>
    public GameObject textoDeGanar;

    /// <summary>
    /// Current round. Start reads it to pick the wave, and Update raises it by one after each
    /// countdown.
    /// </summary>
    public int ronda = 1;
    /// <summary>
    /// Countdown between rounds. It drops by 0.1 per frame rather than per second, so 15 lasts 150
    /// frames whatever the frame rate.
    /// </summary>
    public float tiempoDeEspera = 15f;

    public vidaEnemigos script;

    /// <summary>
    /// Kills still needed this round. Start sets it to the wave size and vidaEnemigos lowers it by
    /// one per zombie killed; only the exact value zero ends the round.
    /// </summary>
    public int zombiesAMatar;

    /// <summary>
    /// True while the between-round countdown runs. It is set when the counter hits zero and
    /// cleared right after the next wave spawns.
    /// </summary>
    public bool rondaPasada;

    /// <summary>
    /// Unity calls this once, and Update calls it again at each round change. At most one branch
    /// matches a given ronda; a value outside 1 to 5 spawns nothing and leaves zombiesAMatar as it
    /// was.
    /// </summary>
    void Start()
    {

        // Round 1 spawns five of the first type, matching the count of 5.
        if(ronda == 1)
        {
            zombiesAMatar = 5;
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
        }

        // Rounds 2 and 3 each add five more of the first type than the round before.
        if (ronda == 2)
        {
            zombiesAMatar = 10;
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
        }

        if (ronda == 3)
        {
            zombiesAMatar = 15;
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
        }

        // Round 4 spawns 20 enemies: eight of the second type and twelve of the first.
        if (ronda == 4)
        {
            zombiesAMatar = 20;
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
        }

        // Round 5 spawns 25 enemies: fifteen of the second type, nine of the first and the boss
        // last. The boss is included in the count of 25.
        if(ronda ==5)
        {
            zombiesAMatar = 25;
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie2, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelZombie, spawn.transform.position, Quaternion.identity);
            PhotonNetwork.Instantiate(nombreDelBoss, spawn.transform.position, Quaternion.identity);
        }

    }

    /// <summary>
    /// Per-frame round logic. The checks run in order within one frame, so the frame where the
    /// counter first reads zero already takes 0.1 off the timer.
    /// </summary>
    void Update()
    {
        // After round 5, ronda becomes 6 and Start spawns nothing, so zombiesAMatar stays 0. The
        // countdown then repeats every 150 frames, raising ronda each time while this text stays
        // on.
        if(ronda > 5)
        {
            textoDeGanar.SetActive(true);
        }

        // Example: after the fifth kill in round 1 the counter is 0, so the round counts as passed
        // from this frame on.
        if(zombiesAMatar == 0)
        {
            rondaPasada = true;
        }

        if(rondaPasada)
        {
            tiempoDeEspera -= 0.1f;
        }

        // Keeps the timer full while a round is in progress, so each countdown starts from 15.
        if(!rondaPasada)
        {
            tiempoDeEspera = 15f;
        }

        // The timer is not refilled here. On the next frame rondaPasada is false, so the check
        // above sets it back to 15.
        if(tiempoDeEspera <= 0)
        {
            // ronda must rise before Start runs, because Start reads it to pick which wave to
            // spawn and how many kills to require.
            ronda++;
            Start();
            rondaPasada = false;
        }
    }
}
