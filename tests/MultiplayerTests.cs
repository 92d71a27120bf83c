using System.Collections.Generic;
using gartebex.multiplayer;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MultiplayerTests : Escena
{
    /// <summary>
    /// Spawn points sit at x = 1 to 4, so the spawn chosen can be read back from a position's x.
    /// The jugador prefab is what Jugar instantiates.
    /// </summary>
    static AutoLobby Lobby()
    {
        AutoLobby lobby = Nuevo<AutoLobby>();
        lobby.spawn1.transform.position = new Vector3(1, 0, 0);
        lobby.spawn2.transform.position = new Vector3(2, 0, 0);
        lobby.spawn3.transform.position = new Vector3(3, 0, 0);
        lobby.spawn4.transform.position = new Vector3(4, 0, 0);
        Engine.MakePrefab(new GameObject("jugador").AddComponent<jugador>().gameObject);
        return lobby;
    }

    [Fact]
    public void Lobby_creates_a_room_and_plays_once_a_second_player_joins()
    {
        AutoLobby lobby = Lobby();
        lobby.Connect();
        // No room exists yet, so OnJoinRandomFailed fires inside this call. The log shows both the
        // failure and a created room, which the lobby joins as its first player.
        lobby.JoinRandom();
        Assert.Contains("No hay partidas creadas", lobby.log.text);
        Assert.Contains("Partida creada", lobby.log.text);
        Assert.True(lobby.uiDelJuego.activeSelf);
        Assert.False(lobby.menu.activeSelf);
        Assert.False(lobby.connectButton.interactable);
        Engine.Frame();
        Assert.Equal("1 de 4", lobby.PlayerCount.text);
        Assert.False(lobby.botonJugar.interactable);

        // AddPlayer simulates a second client joining. Once the count reads 2 of 4, the play
        // button becomes interactable.
        PhotonNetwork.CurrentRoom.AddPlayer();
        lobby.Jugar();
        Engine.Frame();
        Assert.Equal("2 de 4", lobby.PlayerCount.text);
        Assert.True(lobby.botonJugar.interactable);
        // The player copy and the spawn field both sit at the x of the spawn picked by
        // escogerSpawn.
        Assert.Equal(lobby.escogerSpawn, Object.FindObjectOfType<jugador>().transform.position.x);
        Assert.Equal(lobby.escogerSpawn, lobby.spawn.transform.position.x);
    }

    [Fact]
    public void Lobby_joins_an_open_room_and_fails_before_connecting()
    {
        AutoLobby lobby = Lobby();
        // Before Connect, JoinRandomRoom returns false and no callback fires. Jugar then finds no
        // room, so no player is created.
        lobby.JoinRandom();
        lobby.Jugar();
        Assert.Contains("Error al unirse al Servidor", lobby.log.text);
        Assert.Null(Object.FindObjectOfType<jugador>());

        // "llena" is full at 1 of 1 and is skipped. "abierta" has 1 of 4, so joining it gives 2 of
        // 4.
        PhotonNetwork.AddRoom("llena", 1, 1);
        PhotonNetwork.AddRoom("abierta", 4, 1);
        lobby.Connect();
        lobby.JoinRandom();
        Engine.Frame();
        Assert.DoesNotContain("No hay partidas", lobby.log.text);
        Assert.Contains("Unido a la partida", lobby.log.text);
        Assert.Equal("abierta", PhotonNetwork.CurrentRoom.Name);
        Assert.Equal("2 de 4", lobby.PlayerCount.text);
    }

    static ZombieSpawner Oleadas()
    {
        // The three enemy prefabs carry the names the spawner instantiates by. Copies keep those
        // names, which the kill lists below check.
        foreach (string nombre in new[] { "IA", "IA2", "Boss" })
        {
            vidaEnemigos zombie = new GameObject(nombre).AddComponent<vidaEnemigos>();
            zombie.zombie = true;
            Engine.MakePrefab(zombie.gameObject);
        }
        PhotonNetwork.ConnectUsingSettings();
        // A null room name gets a Guid. Being in a room is required, since Instantiate returns
        // null outside one.
        PhotonNetwork.CreateRoom(null, new RoomOptions { MaxPlayers = 4 }, null);
        return Nuevo<ZombieSpawner>();
    }

    static List<string> MatarTodos()
    {
        var muertos = new List<string>();
        // Kills whichever live enemy is found first by sending balasNecesarias "bala" triggers to
        // it, recording names in kill order. The cap of 30 ends the loop if enemies keep
        // appearing.
        for (vidaEnemigos zombie; muertos.Count < 30 && (zombie = Object.FindObjectOfType<vidaEnemigos>()) != null;)
        {
            for (int i = 0; i < zombie.balasNecesarias; i++)
            {
                zombie.gameObject.SendMessage("OnTriggerEnter", Tocando("bala"));
            }
            muertos.Add(zombie.gameObject.name);
        }
        return muertos;
    }

    [Fact]
    public void Killing_round_one_starts_round_two_after_the_wait()
    {
        ZombieSpawner spawner = Oleadas();
        Engine.Frame(2);
        Assert.Equal(5, MatarTodos().Count);
        Assert.Equal(0, spawner.zombiesAMatar);
        // After the last kill, ronda stays 1 for 149 frames and turns 2 on the 150th. It then
        // needs 10 kills, matching 5 for round one and 25 for round five.
        Engine.Frame(149);
        Assert.Equal(1, spawner.ronda);
        Engine.Frame();
        Assert.Equal(2, spawner.ronda);
        Assert.Equal(10, spawner.zombiesAMatar);
    }

    [Fact]
    public void Round_five_spawns_twenty_five_with_the_boss_and_winning_it_shows_the_text()
    {
        ZombieSpawner spawner = Oleadas();
        spawner.ronda = 5;
        Engine.Frame(2);
        List<string> muertos = MatarTodos();
        Assert.Equal(25, muertos.Count);
        // Of round five's 25 enemies, 15 are IA2, and the Boss is the last one found.
        Assert.Equal(15, muertos.FindAll(n => n == "IA2").Count);
        Assert.Equal("Boss", muertos[24]);
        Engine.Frame(151);
        Assert.True(spawner.textoDeGanar.activeSelf);
    }

    [Fact]
    public void A_click_fires_a_copy_of_the_projectile_along_the_facing_that_expires()
    {
        disparador tirador = Nuevo<disparador>();
        tirador.gameObject.AddComponent<Collider>();
        // Euler(0, 90, 0) turns the forward axis (0, 0, 1) onto (1, 0, 0). A speed of 20 along the
        // facing therefore shows as velocity.x = 20 with z = 0.
        tirador.transform.rotation = Quaternion.Euler(0, 90, 0);
        tirador.projectile = new GameObject("proyectil").AddComponent<Rigidbody>();
        tirador.projectile.gameObject.AddComponent<Collider>();
        tirador.projectile.gameObject.AddComponent<bala>();
        // Making the projectile a prefab removes it from the scene, so the only Rigidbody found is
        // the fired copy.
        Engine.MakePrefab(tirador.projectile.gameObject);
        Engine.Frame();
        Input.Press("mouse 0");
        Engine.Frame();
        Rigidbody disparo = Object.FindObjectOfType<Rigidbody>();
        Assert.Equal(20, disparo.velocity.x, 3);
        Assert.Equal(0, disparo.velocity.z, 3);
        // The copy survives 250 more frames and is gone on the 251st.
        Engine.Frame(250);
        Assert.NotNull(Object.FindObjectOfType<Rigidbody>());
        Engine.Frame();
        Assert.Null(Object.FindObjectOfType<Rigidbody>());
    }

    [Fact]
    public void Enough_bullets_destroy_the_enemy_and_load_its_scene_or_only_load_it()
    {
        vidaEnemigos enemigo = Nuevo<vidaEnemigos>();
        enemigo.escena = "fin";
        enemigo.balasNecesarias = 2;
        // A "Player" trigger and a single bullet leave the scene name as Reset set it, null. The
        // second bullet loads "fin" and destroys the enemy.
        enemigo.gameObject.SendMessage("OnTriggerEnter", Tocando("Player"));
        enemigo.gameObject.SendMessage("OnTriggerEnter", Tocando("bala"));
        Assert.Null(SceneManager.GetActiveScene().name);
        enemigo.gameObject.SendMessage("OnTriggerEnter", Tocando("bala"));
        Assert.Equal("fin", SceneManager.GetActiveScene().name);
        Assert.Null(Object.FindObjectOfType<vidaEnemigos>());

        vidaEnemigos puerta = Nuevo<vidaEnemigos>();
        puerta.escena = "otra";
        puerta.balasNecesarias = 1;
        // With soloCambiar the scene loads but the object stays in the scene.
        puerta.soloCambiar = true;
        puerta.gameObject.SendMessage("OnTriggerEnter", Tocando("bala"));
        Assert.Equal("otra", SceneManager.GetActiveScene().name);
        Assert.NotNull(Object.FindObjectOfType<vidaEnemigos>());
    }

    [Fact]
    public void Twenty_steps_in_an_ia_trigger_count_one_hit()
    {
        vidaEnemigos vida = Nuevo<vidaEnemigos>();
        jugador jugador = Nuevo<jugador>();
        jugador.script = vida;
        Collider ia = Tocando("ia");
        // Each frame sends one "ia" trigger and one "Player" trigger. No hit is counted during the
        // 20 frames, and exactly one is counted after them.
        for (int i = 0; i < 20; i++)
        {
            Assert.Equal(0, vida.balasDisparadas);
            jugador.gameObject.SendMessage("OnTriggerStay", ia);
            jugador.gameObject.SendMessage("OnTriggerStay", Tocando("Player"));
            Engine.Frame();
        }
        Assert.Equal(1, vida.balasDisparadas);
    }
}
