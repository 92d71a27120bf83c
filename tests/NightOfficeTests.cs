/*
 * Checks the night-office scripts: power use and drain, noise, temperature modes, the clock, the
 * animatronics and the camera static. The constructor builds one energia, ruido and grados and
 * links each of them to the other two through their script and script2 fields, so an action on one
 * can be checked on another, such as a door raising usage and then the noise indicator. A camsS is
 * also built and handed to the camera-watching scripts. Tests set fields or call button methods
 * directly, advance time with Engine.Frame and check active flags, texts and counters. Many
 * expectations are exact frame counts, so changing any timer rate moves them.
 */
using UnityEngine;
using Xunit;

public class NightOfficeTests : Escena
{
    readonly energia energia;
    readonly ruido ruido;
    readonly grados grados;
    readonly camsS camaras;

    public NightOfficeTests()
    {
        this.energia = Nuevo<energia>();
        this.ruido = Nuevo<ruido>();
        this.grados = Nuevo<grados>();
        this.camaras = Nuevo<camsS>();
        // The three scripts point at each other in a ring. Tests that read ruido after acting on
        // energia, or grados after changing ruido.sonido, depend on these links.
        this.energia.script = this.ruido;
        this.energia.script2 = this.grados;
        this.grados.script = this.energia;
        this.grados.script2 = this.ruido;
        this.ruido.script = this.grados;
        this.ruido.script2 = this.energia;
    }

    [Fact]
    public void Doors_and_lights_change_usage_bars_and_noise()
    {
        // Two closed doors and one light give a usage of 4, one more than the three devices. After
        // one door opens, usage is 3, so the count starts from a base of 1.
        this.energia.activarPuertaI();
        this.energia.activarPuertaD();
        this.energia.activarLuzI();
        Engine.Frame();
        // Usage 4 lights bars up to energia4 and leaves energia5 off. The medium noise indicator
        // follows from the same devices.
        Assert.Equal(4, this.energia.usage);
        Assert.True(this.energia.energia4.activeSelf);
        Assert.False(this.energia.energia5.activeSelf);
        Assert.True(this.energia.puertaIG.activeSelf);
        Assert.True(this.ruido.ruidoMedio.activeSelf);
        // One frame is not enough to drain any power, so the text still reads 100%.
        Assert.Equal("energia: 100%", this.energia.textoEnergia.text);

        // Opening the right door lowers usage to 3. That hides bar 4, hides the right door graphic
        // and drops the noise to the low indicator.
        this.energia.desactivarPuertaD();
        Engine.Frame();
        Assert.Equal(3, this.energia.usage);
        Assert.False(this.energia.energia4.activeSelf);
        Assert.False(this.energia.puertaDG.activeSelf);
        Assert.True(this.ruido.ruidoBajo.activeSelf);
    }

    [Fact]
    public void More_usage_drains_power_faster()
    {
        // With the base usage only, power holds at 100 for 46 frames and drops to 99 on the 47th.
        Engine.Frame(46);
        Assert.Equal(100, this.energia.energiaLuz);
        Engine.Frame();
        Assert.Equal(99, this.energia.energiaLuz);
        // With usage 4, the next 10 frames take 3 more points, from 99 to 96. The percentage text
        // shows the same value.
        this.energia.activarPuertaI();
        this.energia.activarPuertaD();
        this.energia.activarLuzI();
        Engine.Frame(10);
        Assert.Equal(96, this.energia.energiaLuz);
        Assert.Equal("energia: 96%", this.energia.textoEnergia.text);
    }

    [Fact]
    public void Only_one_side_light_stays_on()
    {
        // Turning on the right light while the left one is on switches the left off. Usage is then
        // 2, the base plus the one light.
        this.energia.activarLuzI();
        this.energia.activarLuzD();
        Engine.Frame();
        Assert.False(this.energia.luzI);
        Assert.Equal(2, this.energia.usage);
        Assert.False(this.energia.luzIG.activeSelf);
        Assert.True(this.energia.luzDG.activeSelf);
    }

    [Fact]
    public void Below_zero_power_hides_the_panels_and_turns_on_the_AC()
    {
        this.energia.canvasCams.SetActive(true);
        this.energia.canvasPuertas.SetActive(true);
        // Power at 0 with a drain timer of -1 goes below zero on the next frames, to -1. That
        // triggers the power-out state.
        this.energia.energiaLuz = 0;
        this.energia.tiempoQuitarEnergia = -1;
        this.grados.temperatura = 90;
        // The left door is requested, but the expected usage of 1 and noise of 0 show that the
        // power-out state overrides devices and sound.
        this.energia.activarPuertaI();
        Engine.Frame(2);
        Assert.Equal(1, this.energia.usage);
        Assert.Equal(0, this.ruido.sonido);
        Assert.Equal(-1, this.energia.energiaLuz);
        Assert.False(this.energia.canvasCams.activeSelf);
        Assert.False(this.energia.canvasPuertas.activeSelf);
        Assert.True(this.energia.noEnergiaEvento.activeSelf);
        // Losing power also forces the Power A/C mode, which pulls the temperature from 90 down to
        // its floor of 60.
        Assert.Equal("Power A/C", this.grados.escoge);
        Assert.Equal(60, this.grados.temperatura);
    }

    [Fact]
    public void Mode_buttons_set_the_mode_the_noise_and_the_pressable_buttons()
    {
        // Each mode button sets escoge, its label and a noise level: A/C 1, generator 2,
        // ventilation 1. It also disables its own button and re-enables the other two.
        this.grados.powerAC();
        Engine.Frame();
        Assert.Equal("Usas: Power A/C", this.grados.texto3.text);
        Assert.Equal(1, this.ruido.sonido);
        Assert.False(this.grados.PowerAC.interactable);
        Assert.True(this.grados.PowerGenerator.interactable);
        Assert.True(this.grados.SilVent.interactable);

        // These calls are checked without a frame between them, so each button updates noise and
        // interactability at once.
        this.grados.powerGenerator();
        Assert.Equal(2, this.ruido.sonido);
        Assert.False(this.grados.PowerGenerator.interactable);
        this.grados.silenciarVentilacion();
        Assert.Equal("Sil. Ventilation", this.grados.escoge);
        Assert.Equal(1, this.ruido.sonido);
        Assert.False(this.grados.SilVent.interactable);
        Assert.True(this.grados.PowerAC.interactable);
    }

    [Fact]
    public void Temperature_moves_by_mode_and_stays_between_60_and_120()
    {
        // Silenced ventilation heats the room. Starting at 119, 250 frames end at the ceiling of
        // 120, not above it.
        this.grados.temperatura = 119;
        this.grados.silenciarVentilacion();
        Engine.Frame(250);
        Assert.Equal(120, this.grados.temperatura);
        Assert.Equal("120º", this.grados.texto1.text);

        // In A/C mode with temp reset to 0, the temperature goes from 61 to 60 within 31 frames. A
        // further 60 frames keep it at the floor of 60.
        this.grados.powerAC();
        this.grados.temp = 0;
        this.grados.temperatura = 61;
        Engine.Frame(31);
        Assert.Equal(60, this.grados.temperatura);
        Engine.Frame(60);
        Assert.Equal(60, this.grados.temperatura);
    }

    [Fact]
    public void The_generator_warms_the_room_and_adds_power()
    {
        // The generator adds power. With ganarEnergia at 20, 20 frames raise power from 50 to 70.
        this.energia.energiaLuz = 50;
        this.grados.ganarEnergia = 20;
        Engine.Frame(20);
        Assert.Equal(70, this.energia.energiaLuz);
        // Setting temp to 10 makes the next frame add one degree, giving 61 from the starting
        // temperature.
        this.grados.temp = 10;
        Engine.Frame();
        Assert.Equal(61, this.grados.temperatura);
    }

    [Fact]
    public void At_100_degrees_the_heat_animatronics_appear_and_below_they_hide()
    {
        // A fixed seed makes the random choice of shown animatronics repeatable. With seed 6, both
        // E1 and E5 appear at 100 degrees.
        Random.InitState(6);
        this.grados.temperatura = 100;
        // A short tiempo lets the heat check run on the first frame.
        this.grados.tiempo = 0.1f;
        Engine.Frame();
        Assert.True(this.grados.texto2G.activeSelf);
        Assert.False(this.grados.texto1G.activeSelf);
        Assert.True(this.grados.animatronicoE1.activeSelf);
        Assert.True(this.grados.animatronicoE5.activeSelf);

        // One degree below the threshold hides both animatronics again on the next frame.
        this.grados.temperatura = 99;
        Engine.Frame();
        Assert.False(this.grados.animatronicoE1.activeSelf);
        Assert.False(this.grados.animatronicoE5.activeSelf);
    }

    [Fact]
    public void Noise_shows_one_indicator_and_at_five_forces_the_ventilation()
    {
        // Each noise level shows only its own indicator. Level 3 leaves the generator mode as it
        // was.
        this.ruido.sonido = 3;
        Engine.Frame();
        Assert.True(this.ruido.ruidoAlto.activeSelf);
        Assert.False(this.ruido.ruidoMedio.activeSelf);
        Assert.Equal("Power Generator", this.grados.escoge);

        // Level 5 switches grados to Sil. Ventilation through the ruido-to-grados link set in the
        // constructor.
        this.ruido.sonido = 5;
        Engine.Frame();
        Assert.False(this.ruido.ruidoAlto.activeSelf);
        Assert.True(this.ruido.ruidoMaximo.activeSelf);
        Assert.Equal("Sil. Ventilation", this.grados.escoge);
    }

    [Fact]
    public void The_clock_advances_and_stops_at_the_last_hour()
    {
        // The clock is built alone because it needs none of the linked scripts.
        hora hora = Nuevo<hora>();
        hora.tiempoParaPasarDeHora = 10;
        hora.subirTiempo = 1;
        // With 10 units per hour, a step of 1 and a last hour of 2, the text reads 1 AM after 10
        // frames. It reaches 2 AM and turns on activarAlFinalizar within 30 more frames.
        hora.maxAm = 2;
        Engine.Frame(10);
        Assert.Equal("Hora: 1 AM", hora.texto.text);
        Assert.False(hora.activarAlFinalizar.activeSelf);
        Engine.Frame(30);
        Assert.Equal("Hora: 2 AM", hora.texto.text);
        Assert.True(hora.activarAlFinalizar.activeSelf);
    }

    [Fact]
    public void A_door_animatronic_moves_and_at_its_door_the_door_flag_decides()
    {
        animatronic1 freddy = Nuevo<animatronic1>();
        freddy.script = this.energia;
        freddy.esFreddy = true;
        // posicion 3 moves the animatronic to spawn3, placed at x = 3 here so the move can be
        // seen, and turns on the kitchen sound.
        freddy.spawn3.transform.position = new Vector3(3, 0, 0);
        freddy.posicion = 3;
        Engine.Frame();
        Assert.Equal(3, freddy.animatronico.transform.position.x);
        Assert.True(freddy.sonidoCocina.activeSelf);

        // At posicion 7 with the left door closed, 200 frames bring it to the door and turn off
        // the kitchen sound, but no jumpscare happens.
        freddy.posicion = 7;
        this.energia.puertaI = true;
        Engine.Frame(200);
        Assert.True(freddy.estaEnLaPuerta);
        Assert.False(freddy.sonidoCocina.activeSelf);
        Assert.False(freddy.jumpscare.activeSelf);
        // Once the left door opens, the jumpscare waits exactly 166 frames and shows on the 167th.
        this.energia.puertaI = false;
        Engine.Frame(166);
        Assert.False(freddy.jumpscare.activeSelf);
        Engine.Frame();
        Assert.True(freddy.jumpscare.activeSelf);
    }

    [Fact]
    public void The_right_door_animatronic_reads_the_right_door_and_strikes_sooner()
    {
        animatronic1 chica = Nuevo<animatronic1>();
        chica.script = this.energia;
        // puertaD makes this instance check the right door. A closed left door does not stop it,
        // and it strikes on the 8th frame instead of the 167th.
        chica.puertaD = true;
        chica.posicion = 7;
        this.energia.puertaI = true;
        Engine.Frame(7);
        Assert.False(chica.jumpscare.activeSelf);
        Engine.Frame();
        Assert.True(chica.jumpscare.activeSelf);
    }

    /// <summary>
    /// Builds a GameObject with a Collider and registers it through Engine.MakePrefab. fJ receives
    /// it as its audio object.
    /// </summary>
    static GameObject SonidoDePuerta()
    {
        GameObject sonido = new GameObject("puerta");
        sonido.AddComponent<Collider>();
        Engine.MakePrefab(sonido);
        return sonido;
    }

    [Fact]
    public void Foxy_runs_and_a_closed_left_door_sends_it_back_while_an_open_one_lets_it_in()
    {
        foxy foxy = Nuevo<foxy>();
        fJ final = Nuevo<fJ>();
        foxy.script = final.script = this.energia;
        foxy.script2 = this.camaras;
        final.script2 = foxy;
        final.audio = SonidoDePuerta();
        // A tiempo of 50 puts Foxy in the running state, shown at spawn2.
        foxy.tiempo = 50;
        Engine.Frame();
        Assert.True(foxy.corriendo);
        Assert.True(foxy.spawn2.activeSelf);

        // With the left door closed, fJ's jumpscare sends Foxy back: tiempo resets to 500 and a
        // Collider can be found in the scene. On the next frame Foxy is at spawn0 with no
        // jumpscare.
        this.energia.puertaI = true;
        final.jumpscare = true;
        Engine.Frame();
        Assert.Equal(500, foxy.tiempo);
        Assert.NotNull(Object.FindObjectOfType<Collider>());
        Engine.Frame();
        Assert.True(foxy.spawn0.activeSelf);
        Assert.False(foxy.jumpscareGO.activeSelf);

        // The same run with the door open shows the jumpscare instead.
        foxy.tiempo = 50;
        this.energia.puertaI = false;
        final.jumpscare = true;
        Engine.Frame();
        Assert.True(foxy.jumpscareGO.activeSelf);
    }

    [Fact]
    public void Foxy_watches_between_200_and_300_and_camera_7_holds_its_timer()
    {
        foxy foxy = Nuevo<foxy>();
        foxy.script = this.energia;
        foxy.script2 = this.camaras;
        // tiempo 250 lies in the 200-300 band, where moverse is 2 and Foxy shows at spawn1.
        foxy.tiempo = 250;
        Engine.Frame();
        Assert.Equal(2, foxy.moverse);
        Assert.True(foxy.spawn1.activeSelf);
        // While camera 7 is watched, tiempo only drops from 250 to about 249.7 in 100 frames.
        this.camaras.cam = 7;
        Engine.Frame(100);
        Assert.Equal(249.7f, foxy.tiempo, 2);
    }

    [Fact]
    public void Watching_camera_9_long_enough_shows_its_jumpscare()
    {
        gF golden = Nuevo<gF>();
        golden.script = this.camaras;
        // Time spent on camera 8 does not count. After switching to camera 9, the jumpscare stays
        // hidden for 100 frames and shows on the 101st.
        this.camaras.cam = 8;
        Engine.Frame(200);
        this.camaras.cam = 9;
        Engine.Frame(100);
        Assert.False(golden.jumpscare.activeSelf);
        Engine.Frame();
        Assert.True(golden.jumpscare.activeSelf);
    }

    [Fact]
    public void Static_shows_for_a_while_and_switches_the_camera()
    {
        noiseYShits estatica = Nuevo<noiseYShits>();
        estatica.script = this.camaras;
        // Starting at 0.06, the static shows within 19 frames and picks a camera from 1 to 10. On
        // the next frame it hides and the timer resets to 15.
        estatica.tiempoParaActivar = 0.06f;
        Engine.Frame(19);
        Assert.True(estatica.noiseAndScratches.activeSelf);
        Assert.InRange(this.camaras.cam, 1, 10);
        Engine.Frame();
        Assert.False(estatica.noiseAndScratches.activeSelf);
        Assert.Equal(15, estatica.tiempoParaActivar);
    }

    [Fact]
    public void The_side_door_animatronic_waits_and_only_its_side_light_sends_it_back()
    {
        FF funtime = Nuevo<FF>();
        funtime.script = this.energia;
        // A large tiempoParaMoverse keeps FF from moving by itself. spawn4 is placed at x = 4 so
        // its position can be checked.
        funtime.tiempoParaMoverse = 1000;
        funtime.spawn4.transform.position = new Vector3(4, 0, 0);
        funtime.posicion = 4;
        // At posicion 4, FF counts as on the right, so the left light does not send it back, even
        // after 214 frames.
        this.energia.luzI = true;
        Engine.Frame(214);
        Assert.True(funtime.derecha);
        Assert.Equal(4, funtime.funtimeFreddy.transform.position.x);
        Assert.False(funtime.jumpscare.activeSelf);

        // The right light sends it back to posicion 0 and resets tiempoJumpscare to 15.
        this.energia.luzD = true;
        Engine.Frame();
        Assert.Equal(0, funtime.posicion);
        Assert.Equal(15, funtime.tiempoJumpscare);
        Assert.False(funtime.jumpscare.activeSelf);

        // After 100 frames at posicion 3, a return to posicion 4 marks only the right side again.
        funtime.posicion = 3;
        this.energia.luzD = false;
        Engine.Frame(100);
        funtime.posicion = 4;
        Engine.Frame();
        Assert.True(funtime.derecha && !funtime.izquierda);
        // At posicion 1, tiempoJumpscare is back at 15. At posicion 3 with no light, 216 frames
        // end in the jumpscare.
        funtime.posicion = 1;
        Engine.Frame();
        Assert.Equal(15, funtime.tiempoJumpscare);
        funtime.posicion = 3;
        Engine.Frame(216);
        Assert.True(funtime.jumpscare.activeSelf);
    }
}
