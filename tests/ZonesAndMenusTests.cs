/*
 * Checks the trigger zones, the key, the portal, the toy, the pause and quality menus, the text
 * menu and the chat UI. Zone scripts are driven by sending OnTriggerEnter or OnTriggerExit with
 * colliders of a chosen tag, usually Player, and the tests check which objects those messages turn
 * on or off. The last tests use Photon's chat settings and Unity UI Text.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ZonesAndMenusTests : Escena
{
    readonly Collider jugador = Tocando("Player");

    [Fact]
    public void Entering_swaps_interior_and_exterior_and_starts_a_sound()
    {
        // The exit zone is given the entrance's interior and exterior objects, so both zones
        // toggle the same pair.
        activar entrada = Nuevo<activar>();
        activarDos salida = Nuevo<activarDos>();
        salida.interior = entrada.interior;
        salida.exterior = entrada.exterior;
        alEntrar zona = Nuevo<alEntrar>();
        zona.objetoDesactivar.SetActive(true);
        // After the first frame the exterior is shown and the interior hidden.
        Engine.Frame();
        Assert.True(entrada.exterior.activeSelf && !entrada.interior.activeSelf);
        entrada.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Assert.True(entrada.interior.activeSelf && !entrada.exterior.activeSelf);
        salida.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Assert.True(entrada.exterior.activeSelf && !entrada.interior.activeSelf);

        // An untagged collider does not trigger the zone. A Player turns on the object and its
        // sound and turns off objetoDesactivar.
        zona.gameObject.SendMessage("OnTriggerEnter", Tocando("Untagged"));
        Assert.False(zona.sonidoAActivar.activeSelf);
        zona.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Assert.True(zona.objetoActivar.activeSelf && zona.sonidoAActivar.activeSelf);
        Assert.False(zona.objetoDesactivar.activeSelf);
    }

    [Fact]
    public void A_sound_plays_while_inside_and_each_entry_toggles_another()
    {
        audio sonido = Nuevo<audio>();
        botonSonido boton = Nuevo<botonSonido>();
        Engine.Frame();
        Assert.True(boton.sonido.activeSelf);
        // audio plays only between enter and exit. botonSonido starts on and each Player entry
        // flips it.
        sonido.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Assert.True(sonido.sonido.activeSelf);
        sonido.gameObject.SendMessage("OnTriggerExit", this.jugador);
        Assert.False(sonido.sonido.activeSelf);

        boton.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Engine.Frame();
        Assert.False(boton.sonido.activeSelf);
        boton.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Engine.Frame();
        Assert.True(boton.sonido.activeSelf);
    }

    [Fact]
    public void The_loading_zone_shows_the_panel_until_its_entries_run_out()
    {
        cargando zona = Nuevo<cargando>();
        // A count of 2 lets two entries pass. The first shows the loading panel and the part to
        // load and hides the player and the part to drop. The second closes the panel and resets
        // the count to 7.
        zona.tiempoDeCargando = 2;
        Engine.Frame();
        zona.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Assert.True(zona.panelDeCargando.activeSelf && zona.parteACargar.activeSelf);
        Assert.False(zona.personaje.activeSelf || zona.parteABorrar.activeSelf);
        zona.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Assert.False(zona.panelDeCargando.activeSelf);
        Assert.True(zona.personaje.activeSelf);
        Assert.Equal(7, zona.tiempoDeCargando);
    }

    [Fact]
    public void The_player_picks_up_the_key_and_the_key_opens_the_door()
    {
        llave llave = Nuevo<llave>();
        llave.llaveSuelo.SetActive(true);
        llave.puerta.SetActive(true);
        // A Player touch hides the key on the floor and gives it to the character. A collider
        // tagged puerta then removes both the door and the carried key.
        llave.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Assert.False(llave.llaveSuelo.activeSelf);
        Assert.True(llave.llavePersonaje.activeSelf);
        llave.gameObject.SendMessage("OnTriggerEnter", Tocando("puerta"));
        Assert.False(llave.puerta.activeSelf || llave.llavePersonaje.activeSelf);
    }

    [Fact]
    public void The_portal_loads_the_minigame_and_the_cursor_zone_frees_the_cursor()
    {
        irAlMinijuego portal = Nuevo<irAlMinijuego>();
        portal.escena = "minijuego";
        PlayerCursor cursor = Nuevo<PlayerCursor>();
        // Only a Player loads the scene. Before that the active scene name is null.
        portal.gameObject.SendMessage("OnTriggerEnter", Tocando("Untagged"));
        Assert.Null(SceneManager.GetActiveScene().name);
        portal.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Assert.Equal("minijuego", SceneManager.GetActiveScene().name);

        // The cursor is locked first so the zone's release on enter and relock on exit can be
        // seen.
        Cursor.lockState = CursorLockMode.Locked;
        cursor.gameObject.SendMessage("OnTriggerEnter", this.jugador);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        cursor.gameObject.SendMessage("OnTriggerExit", this.jugador);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void Holding_C_drives_the_toy_until_water_makes_it_explode()
    {
        bb juguete = Nuevo<bb>();
        agua agua = Nuevo<agua>();
        agua.script = juguete;
        // Holding C puts the player in control of the toy: its object and camera show and the
        // character hides.
        Input.Press("c");
        Engine.Frame();
        Assert.True(juguete.bbObjeto.activeSelf && juguete.bbCam.activeSelf);
        Assert.False(juguete.personaje.activeSelf);
        // A collider tagged bb entering the water blows the toy up and hands control back to the
        // character.
        agua.gameObject.SendMessage("OnTriggerEnter", Tocando("bb"));
        Engine.Frame();
        Assert.True(juguete.bbExplosion.activeSelf && juguete.personaje.activeSelf);
        Assert.False(juguete.bbObjeto.activeSelf || juguete.bbCam.activeSelf);
    }

    [Fact]
    public void P_opens_the_menu_and_frees_the_cursor_while_held()
    {
        menu pausa = Nuevo<menu>();
        Engine.Frame();
        // The menu shows and the cursor is freed only while P is held. Releasing it locks the
        // cursor again.
        Input.Press("p");
        Engine.Frame();
        Assert.True(pausa.menuObj.activeSelf && pausa.camParaSeguir.activeSelf);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Input.Release("p");
        Engine.Frame();
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void Quality_buttons_set_levels_0_2_and_5()
    {
        buttonController botones = Nuevo<buttonController>();
        // The buttons map high, medium and low to quality levels 5, 2 and 0.
        botones.high();
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        botones.medium();
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        botones.low();
        Assert.Equal(0, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void The_text_menu_moves_on_to_texto3_once_its_timer_runs_down()
    {
        juegoTexto texto = Nuevo<juegoTexto>();
        // With texto1 and the error flag set, the menu stays for 99 frames. On the 100th it moves
        // to texto3 and clears the other flags.
        texto.texto1 = true;
        texto.error = true;
        Engine.Frame(99);
        Assert.True(texto.texto1 && texto.error);
        Engine.Frame();
        Assert.True(texto.texto3);
        Assert.False(texto.texto1 || texto.texto2 || texto.error);
    }

    [Fact]
    public void Clicking_a_channel_selector_shows_its_channel_in_the_chat()
    {
        ChatGui chat = Nuevo<ChatGui>();
        ChannelSelector selector = Nuevo<ChannelSelector>();
        // The label is a child of the selector, where SetChannel writes the channel name.
        Text etiqueta = new GameObject("etiqueta").AddComponent<Text>();
        etiqueta.transform.parent = selector.transform;
        selector.SetChannel("general");
        Assert.Equal("general", etiqueta.text);
        // A click copies the selector's channel into the chat's current-channel text.
        selector.OnPointerClick(new PointerEventData());
        Assert.Equal("general", chat.CurrentChannelText.text);
    }

    [Fact]
    public void Without_a_chat_AppId_the_description_warns()
    {
        ChatAppIdCheckerUI aviso = Nuevo<ChatAppIdCheckerUI>();
        Engine.Frame();
        Assert.Contains("Please setup a Chat AppId", aviso.Description.text);
        // With no chat AppId the description warns. Once an id is set, the next frame clears the
        // text.
        PhotonNetwork.PhotonServerSettings.AppSettings.AppIdChat = "chat";
        Engine.Frame();
        Assert.Equal("", aviso.Description.text);
    }
}
