/*
 * Runs a Photon matchmaking flow from a menu: Connect starts the connection, OnConnectedToMaster
 * enables joining, and JoinRandom tries any open room. If that fails, OnJoinRandomFailed creates a
 * room capped at maxPlayersPerRoom, and OnJoinedRoom swaps the menu for the game UI. FixedUpdate
 * keeps the player count label and play button in step with the room and moves the spawn object to
 * the chosen point. Jugar picks a point and instantiates the networked player there.
 */
using Photon.Pun;
using Photon.Realtime;


using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace gartebex.multiplayer
{
    public class AutoLobby : MonoBehaviourPunCallbacks
    {
        /// <summary>
        /// Kept as a byte so it can be assigned directly to RoomOptions.MaxPlayers when a room is
        /// created.
        /// </summary>
        public byte maxPlayersPerRoom = 4;
        public byte minPlayersPerRoom = 2;
        /// <summary>
        /// Name of the prefab PhotonNetwork.Instantiate loads, so a prefab with this name must
        /// exist in a Resources folder.
        /// </summary>
        public string nombreDelJugador = "jugador";

        public Button connectButton;
        public Button JoinButton;
        public Text log;
        public Text PlayerCount;
        public int playersCount;


        public GameObject menu;
        public GameObject uiDelJuego;
        public Button botonJugar;

        public GameObject spawn;
        public GameObject spawn1;
        public GameObject spawn2;
        public GameObject spawn3;
        public GameObject spawn4;



        /// <summary>
        /// 0 selects no point and leaves spawn where it is; 1 to 4 select spawn1 to spawn4.
        /// </summary>
        public int escogerSpawn;

        public void Connect()
        {
            if (PhotonNetwork.IsConnected == false)
            {
                // ConnectUsingSettings only reports whether the request was sent; the connection
                // itself is signalled later by OnConnectedToMaster.
                if (PhotonNetwork.ConnectUsingSettings()) log.text += "\nConectado al Servidor";
                else log.text += "\nError al conectar con el Servidor";
            }
        }
        public override void OnConnectedToMaster()
        {
            connectButton.interactable = false;
            base.OnConnectedToMaster();
            JoinButton.interactable = true;
        }
        public void JoinRandom()
        {
            if (!PhotonNetwork.JoinRandomRoom())
                log.text += "\nError al unirse al Servidor";
        }
        public override void OnJoinRandomFailed(short returnCode, string message)
        {
            log.text += "\nNo hay partidas creadas, se esta creando una...";
            RoomOptions opcionesDeSalaParaCrear = new RoomOptions() { MaxPlayers = maxPlayersPerRoom };
            // A null room name lets the server assign a unique one.
            if (PhotonNetwork.CreateRoom(null, opcionesDeSalaParaCrear, null))
            {
                log.text += "\nPartida creada";
            }
            else log.text += "\nError al crear la partida";
        }

        public override void OnJoinedRoom()
        {
            log.text += "\nUnido a la partida";
            JoinButton.interactable = false;
            uiDelJuego.SetActive(true);
            menu.SetActive(false);
        }

        void FixedUpdate()
        {
            if (PhotonNetwork.CurrentRoom != null)
            {
                playersCount = PhotonNetwork.CurrentRoom.PlayerCount;
            }
            // Until a room is joined playersCount stays 0, so with the default values the label
            // reads "0 de 4" and the play button stays disabled.
            PlayerCount.text = playersCount + " de " + maxPlayersPerRoom;

            if (playersCount >= minPlayersPerRoom)
            {
                botonJugar.interactable = true;
            }

            if (playersCount < minPlayersPerRoom )
            {
                botonJugar.interactable = false;
            }


            if(escogerSpawn == 1)
            {
                spawn.transform.position = spawn1.transform.position;
            }
            if (escogerSpawn == 2)
            {
                spawn.transform.position = spawn2.transform.position;
            }
            if (escogerSpawn == 3)
            {
                spawn.transform.position = spawn3.transform.position;
            }
            if (escogerSpawn == 4)
            {
                spawn.transform.position = spawn4.transform.position;
            }


        }

        public void Jugar()
        {
            // The integer overload of Random.Range excludes the upper bound, so this yields 1 to
            // 4, one per spawn point.
            escogerSpawn = Random.Range(1,5);
            // Moves the spawn to the chosen point now, before the player is placed there.
            FixedUpdate();
            PhotonNetwork.Instantiate(nombreDelJugador, spawn.transform.position, Quaternion.identity);
        }
    }
}
