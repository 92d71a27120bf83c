/*
 * Checks the doors, curtain, monsters, monitor cameras and flashlight of the other rooms. Most
 * door tests hold a key with Input.Press, then send OnTriggerStay or OnTriggerExit by hand with a
 * Player-tagged collider. They check the open and closed objects and the flags they set on enemy
 * instances.
 */
using UnityEngine;
using Xunit;

public class OtherRoomsTests : Escena
{
    /// <summary>
    /// One Player-tagged collider is shared by every trigger message in this class.
    /// </summary>
    readonly Collider jugador = Tocando("Player");

    /// <summary>
    /// Builds an enemy at a given sitio. It is either Foxy or Freddy, never both, since esFreddy is
    /// the inverse of esFoxy.
    /// </summary>
    static enemy Enemigo(int sitio, bool esFoxy)
    {
        enemy enemigo = Nuevo<enemy>();
        enemigo.sitio = sitio;
        enemigo.esFoxy = esFoxy;
        enemigo.esFreddy = !esFoxy;
        return enemigo;
    }

    [Fact]
    public void Holding_E_opens_the_left_door_for_both_enemies_and_releasing_closes_it()
    {
        puertaI puerta = Nuevo<puertaI>();
        // The left door holds Foxy in script and Freddy in script1. Both start at sitio 0, where
        // the door acts on them.
        enemy foxy = puerta.script = Enemigo(0, true);
        enemy freddy = puerta.script1 = Enemigo(0, false);
        // The key is pressed and a frame runs before the trigger message, so the door reads E as
        // held.
        Input.Press("e");
        Engine.Frame();
        puerta.gameObject.SendMessage("OnTriggerStay", this.jugador);
        Assert.True(puerta.puertaIAbierta.activeSelf);
        Assert.True(puerta.linterna.activeSelf);
        // One frame after opening, Foxy at sitio 0 shows its jumpscare and Freddy is moved off
        // sitio 0.
        Engine.Frame();
        Assert.True(foxy.jumpscare.activeSelf);
        Assert.NotEqual(0, freddy.sitio);

        // With E released, the next stay closes the door, shows the closing object and clears
        // puertaI on both enemies.
        Input.Release("e");
        Engine.Frame();
        puerta.gameObject.SendMessage("OnTriggerStay", this.jugador);
        Assert.False(puerta.puertaIAbierta.activeSelf);
        Assert.True(puerta.puertaICerrandose.activeSelf);
        Assert.False(foxy.puertaI || freddy.puertaI);
    }

    [Fact]
    public void The_centre_door_and_the_curtain_set_their_own_flags_and_leaving_closes_them()
    {
        puertaC puerta = Nuevo<puertaC>();
        cortinasD cortinas = Nuevo<cortinasD>();
        enemy freddy = puerta.script = cortinas.script = Enemigo(1, false);
        enemy foxy = puerta.script1 = cortinas.script1 = Enemigo(3, true);
        Input.Press("e");
        // A collider that is not tagged Player is ignored: no flag is set.
        puerta.gameObject.SendMessage("OnTriggerStay", Tocando("Untagged"));
        Assert.False(foxy.puertaC);
        // Opening the centre door moves Freddy from sitio 1 to 0. Foxy at sitio 3 is not scared by
        // this door.
        puerta.gameObject.SendMessage("OnTriggerStay", this.jugador);
        Engine.Frame();
        Assert.Equal(0, freddy.sitio);
        Assert.False(foxy.jumpscare.activeSelf);

        // The curtain is what exposes Foxy at sitio 3: its jumpscare shows after one frame.
        cortinas.gameObject.SendMessage("OnTriggerStay", this.jugador);
        Engine.Frame();
        Assert.True(foxy.jumpscare.activeSelf);
        Input.Release("e");
        Engine.Frame();
        puerta.gameObject.SendMessage("OnTriggerStay", this.jugador);
        Assert.False(freddy.puertaC || puerta.puertaCAbierta.activeSelf);
        // Leaving either trigger clears its flags on both enemies and closes the curtain.
        cortinas.gameObject.SendMessage("OnTriggerExit", this.jugador);
        puerta.gameObject.SendMessage("OnTriggerExit", this.jugador);
        Assert.False(foxy.cortinasD || foxy.puertaC || freddy.puertaC);
        Assert.False(cortinas.cortinasDAbierta.activeSelf);
    }

    [Fact]
    public void Peeking_through_the_open_door_on_a_roll_of_4_shows_the_jumpscare()
    {
        enemigo1 enemigo = Nuevo<enemigo1>();
        AbrirPuerta puerta = enemigo.script1 = Nuevo<AbrirPuerta>();
        // A roll of 4 is the only one the test shows producing the jumpscare. The right mouse
        // button alone does nothing while the door is shut.
        enemigo.cha = 4;
        Input.Press("mouse 1");
        Engine.Frame();
        Assert.False(enemigo.jumpscare.activeSelf);

        Input.Press("e");
        puerta.gameObject.SendMessage("OnTriggerStay", this.jugador);
        Engine.Frame();
        Assert.True(enemigo.jumpscare.activeSelf);
        // Changing the roll to 3 hides the jumpscare on the next frame.
        enemigo.cha = 3;
        Engine.Frame();
        Assert.False(enemigo.jumpscare.activeSelf);

        puerta.gameObject.SendMessage("OnTriggerExit", this.jugador);
        Assert.False(puerta.abrir);
    }

    [Fact]
    public void Monsters_scare_after_waiting_and_show_by_their_rolls()
    {
        monstruos bersker = Nuevo<monstruos>();
        bersker.esBersker = true;
        // A waiting Bersker holds for 14 frames and strikes on the 15th.
        bersker.esperando = true;
        monstruos silver = Nuevo<monstruos>();
        silver.esSilver = true;
        // numero picks what shows: Silver is visible on 2 and hidden on 1. Bailer sits in the
        // ducts on 2 and in the room on 3.
        silver.numero = 2;
        monstruos bailer = Nuevo<monstruos>();
        bailer.esBailer = true;
        bailer.numero = 2;
        Engine.Frame(14);
        Assert.False(bersker.jumpscare.activeSelf);
        Assert.True(silver.silver.activeSelf);
        Assert.True(bailer.bailerConductos.activeSelf);
        Assert.False(bailer.bailer.activeSelf);

        silver.numero = 1;
        bailer.numero = 3;
        Engine.Frame();
        Assert.True(bersker.jumpscare.activeSelf);
        Assert.False(silver.silver.activeSelf);
        Assert.False(bailer.bailerConductos.activeSelf);
        Assert.True(bailer.bailer.activeSelf);

        camAnim camaras = Nuevo<camAnim>();
        // Each camAnim button shows its own camera and hides the other.
        camaras.camaraBailer();
        Assert.True(camaras.camBailer.activeSelf && !camaras.camBersker.activeSelf);
        camaras.camaraBersker();
        Assert.True(camaras.camBersker.activeSelf && !camaras.camBailer.activeSelf);
    }

    [Fact]
    public void A_monitor_camera_shows_until_quitarCams_goes_back()
    {
        camsMover monitores = Nuevo<camsMover>();
        Engine.Frame();
        // Camera 2 turns on the first static layer and hides the player view, with a field of view
        // of 45.
        monitores.ponerCam2();
        Engine.Frame();
        Assert.True(monitores.cam2.activeSelf);
        Assert.False(monitores.noiseAndScratches2.activeSelf);
        Assert.True(monitores.noiseAndScratches1.activeSelf);
        Assert.False(monitores.personaje.activeSelf);
        Assert.Equal(45, monitores.camPersonaje.fieldOfView);

        // quitarCams hides the monitor camera and brings the player back.
        monitores.quitarCams();
        Engine.Frame();
        Assert.False(monitores.cam2.activeSelf);
        Assert.True(monitores.personaje.activeSelf);
    }

    [Fact]
    public void Holding_C_shows_the_monitor_camera_and_camS_sways_around_Y()
    {
        triggerSilla silla = Nuevo<triggerSilla>();
        camS vaiven = Nuevo<camS>();
        // While C is held, camS turns only around Y; X stays 0.
        vaiven.rotate_amount = 10;
        Input.Press("c");
        Engine.Frame(2);
        Assert.True(silla.camMonitores.activeSelf);
        Assert.False(silla.camPersonaje.activeSelf);
        Assert.NotEqual(0, vaiven.transform.eulerAngles.y);
        Assert.Equal(0, vaiven.transform.eulerAngles.x);
        // Releasing C switches back from the monitor camera to the player camera.
        Input.Release("c");
        Engine.Frame();
        Assert.True(silla.camPersonaje.activeSelf);
        Assert.False(silla.camMonitores.activeSelf);
    }

    [Fact]
    public void The_flashlight_drains_its_battery_and_goes_off_at_zero()
    {
        camara linterna = Nuevo<camara>();
        // Holding the right mouse button lights the flashlight and drains 0.1 per frame, from 100
        // to 99.9.
        Input.Press("mouse 1");
        Engine.Frame();
        Assert.True(linterna.luz.activeSelf);
        Assert.Equal(99.9f, linterna.bateria, 3);
        // At 0.05 the battery empties within 2 frames, which turns the light off and shows 0% in
        // the text.
        linterna.bateria = 0.05f;
        Engine.Frame(2);
        Assert.False(linterna.luz.activeSelf);
        Assert.Equal("Tienes: 0% de bateria", linterna.bateriaTexto.text);
    }
}
