// Stand-in for Photon PUN, its client library and its server in one: not Photon, only the members
// that the scripts in src/ call. The "server" is a list of rooms in this process, and callbacks
// reach the scene's MonoBehaviourPunCallbacks at once, inside the call that causes them.
using System.Collections.Generic;
using Photon.Realtime;
using UnityEngine;

namespace Photon.Pun
{
    public class MonoBehaviourPun : MonoBehaviour
    {
    }

    public class MonoBehaviourPunCallbacks : MonoBehaviourPun
    {
        public virtual void OnConnectedToMaster()
        {
        }

        public virtual void OnJoinRandomFailed(short returnCode, string message)
        {
        }

        public virtual void OnJoinedRoom()
        {
        }
    }

    public class ServerSettings
    {
        public AppSettings AppSettings = new AppSettings();
    }

    public class AppSettings
    {
        public string AppIdChat;
    }

    public static class PhotonNetwork
    {
        const short NoRandomMatchFound = 32760;
        static readonly List<Room> rooms = new List<Room>();
        public static ServerSettings PhotonServerSettings = new ServerSettings();
        public static bool IsConnected { get; private set; }
        public static Room CurrentRoom { get; private set; }

        public static bool ConnectUsingSettings()
        {
            IsConnected = true;
            Tell(callbacks => callbacks.OnConnectedToMaster());
            return true;
        }

        public static bool JoinRandomRoom()
        {
            if (!IsConnected)
            {
                return false;
            }
            Room room = rooms.Find(r => r.PlayerCount < r.MaxPlayers);
            if (room == null)
            {
                Tell(callbacks => callbacks.OnJoinRandomFailed(NoRandomMatchFound, "No open room to join"));
                return true;
            }
            Join(room);
            return true;
        }

        public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
        {
            if (!IsConnected)
            {
                return false;
            }
            Join(AddRoom(roomName ?? System.Guid.NewGuid().ToString(), roomOptions.MaxPlayers, 0));
            return true;
        }

        static void Join(Room room)
        {
            room.AddPlayer();
            CurrentRoom = room;
            Tell(callbacks => callbacks.OnJoinedRoom());
        }

        static void Tell(System.Action<MonoBehaviourPunCallbacks> callback)
        {
            foreach (MonoBehaviourPunCallbacks callbacks in Engine.Live<MonoBehaviourPunCallbacks>())
            {
                callback(callbacks);
            }
        }

        /// <summary>A copy of the prefab of that name; null, with an error, outside a room or without the prefab.</summary>
        public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation)
        {
            GameObject prefab = Engine.Prefab(prefabName);
            if (CurrentRoom == null || prefab == null)
            {
                System.Console.Error.WriteLine("PhotonNetwork.Instantiate(" + prefabName + "): " + (CurrentRoom == null ? "not in a room" : "no such prefab"));
                return null;
            }
            return Object.Instantiate(prefab, position, rotation);
        }

        /// <summary>Host side: a room on the server with the given number of other clients in it.</summary>
        public static Room AddRoom(string roomName, byte maxPlayers, int players)
        {
            var room = new Room { Name = roomName, MaxPlayers = maxPlayers };
            for (int i = 0; i < players; i++)
            {
                room.AddPlayer();
            }
            rooms.Add(room);
            return room;
        }

        internal static void Reset()
        {
            rooms.Clear();
            IsConnected = false;
            CurrentRoom = null;
            PhotonServerSettings = new ServerSettings();
        }
    }
}

namespace Photon.Realtime
{
    public class RoomOptions
    {
        public byte MaxPlayers;
    }

    public class TypedLobby
    {
    }

    public class Room
    {
        public string Name;
        public byte MaxPlayers;
        public int PlayerCount { get; private set; }

        /// <summary>Host side: another client joins this room.</summary>
        public void AddPlayer()
        {
            this.PlayerCount++;
        }
    }
}
