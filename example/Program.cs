// The start: plays the engine's part for one night at the office. It builds the office scene from
// the scripts in src/ on the stand-in engine, runs its frames and plays through the buttons of the
// office's UI. Every figure it prints is written by the scripts themselves.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Noche
{
    // A script on an object of its own; each empty GameObject, Text or Button field gets a new,
    // hidden object, as the scene would give it.
    static T Pieza<T>(string nombre) where T : MonoBehaviour, new()
    {
        T script = new GameObject(nombre).AddComponent<T>();
        foreach (FieldInfo campo in typeof(T).GetFields())
        {
            Type tipo = campo.FieldType;
            if (campo.GetValue(script) == null && (tipo == typeof(GameObject) || tipo == typeof(Text) || tipo == typeof(Button)))
            {
                var objeto = new GameObject(nombre + "." + campo.Name);
                objeto.SetActive(false);
                campo.SetValue(script, tipo == typeof(Text) ? objeto.AddComponent<Text>() : tipo == typeof(Button) ? objeto.AddComponent<Button>() : objeto);
            }
        }
        return script;
    }

    static void Main()
    {
        UnityEngine.Random.InitState(2);
        energia energia = Pieza<energia>("energia");
        ruido ruido = Pieza<ruido>("ruido");
        grados grados = Pieza<grados>("grados");
        energia.script = ruido;
        energia.script2 = grados;
        grados.script = energia;
        grados.script2 = ruido;
        ruido.script = grados;
        ruido.script2 = energia;

        hora hora = Pieza<hora>("hora");
        hora.maxAm = 6;
        hora.tiempoParaPasarDeHora = 3000;
        hora.subirTiempo = 1;

        animatronic1 freddy = Pieza<animatronic1>("Freddy");
        freddy.script = energia;
        freddy.esFreddy = true;
        animatronic1 bonnie = Pieza<animatronic1>("Bonnie");
        bonnie.script = energia;
        bonnie.puertaD = true;

        camsS camaras = Pieza<camsS>("camsS");
        noiseYShits estatica = Pieza<noiseYShits>("noiseYShits");
        estatica.script = camaras;
        foxy foxy = Pieza<foxy>("Foxy");
        foxy.script = energia;
        foxy.script2 = camaras;
        fJ finalDeFoxy = Pieza<fJ>("fJ");
        finalDeFoxy.script = energia;
        finalDeFoxy.script2 = foxy;
        Engine.MakePrefab(finalDeFoxy.audio);

        for (int horaVista = -1; ; )
        {
            // The player: a door closes while an animatronic stands at it or Foxy runs, and opens
            // after; the A/C cools the office when it gets hot, and the generator runs otherwise.
            Puerta(freddy.estaEnLaPuerta || foxy.corriendo, energia.puertaI, energia.activarPuertaI, energia.desactivarPuertaI);
            Puerta(bonnie.estaEnLaPuerta, energia.puertaD, energia.activarPuertaD, energia.desactivarPuertaD);
            if (grados.temperatura >= 95 && grados.PowerAC.interactable)
            {
                grados.powerAC();
            }
            if (grados.temperatura <= 70 && grados.PowerGenerator.interactable)
            {
                grados.powerGenerator();
            }

            Engine.Frame();
            // The clip at the end of Foxy's run.
            if (foxy.corriendo)
            {
                finalDeFoxy.jumpscare = true;
            }

            string fin = hora.activarAlFinalizar.activeSelf ? "the clock reached " + hora.maxAm + " AM"
                : energia.noEnergiaEvento.activeSelf ? "the power ran out"
                : freddy.jumpscare.activeSelf ? "Freddy's jumpscare"
                : bonnie.jumpscare.activeSelf ? "Bonnie's jumpscare"
                : foxy.jumpscareGO.activeSelf ? "Foxy's jumpscare" : null;
            if (hora.am != horaVista || fin != null)
            {
                horaVista = hora.am;
                Console.WriteLine(hora.texto.text + " | " + energia.textoEnergia.text + " | " + grados.texto1.text + " | " + grados.texto3.text);
            }
            if (fin != null)
            {
                Console.WriteLine("The night ends: " + fin + ".");
                return;
            }
        }
    }

    static void Puerta(bool cerrar, bool cerrada, Action activar, Action desactivar)
    {
        if (cerrar && !cerrada)
        {
            activar();
        }
        if (!cerrar && cerrada)
        {
            desactivar();
        }
    }
}
