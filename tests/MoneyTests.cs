/*
 * Tests for the money scripts. The constructor wires a dinero counter to a crearDinero factory
 * whose "billete" object, carrying a money script, becomes a prefab, so every bill in play is a
 * copy. Each test then runs frames and trigger messages against that setup.
 */
using UnityEngine;
using Xunit;

public class MoneyTests : Escena
{
    readonly dinero dinero;
    readonly crearDinero fabrica;

    public MoneyTests()
    {
        this.dinero = Nuevo<dinero>();
        this.fabrica = Nuevo<crearDinero>();
        this.fabrica.script = this.dinero;
        this.fabrica.billete = new GameObject("billete");
        // The bill's money script points back at its own object and at the factory. When the
        // prefab is copied, the reference to its own object is remapped to the copy.
        this.fabrica.script2 = this.fabrica.billete.AddComponent<money>();
        this.fabrica.script2.dinero = this.fabrica.billete;
        this.fabrica.script2.script = this.fabrica;
        // As a prefab the bill leaves the scene, so FindObjectOfType<money> can only find a
        // spawned copy.
        Engine.MakePrefab(this.fabrica.billete);
    }

    [Fact]
    public void A_click_in_the_trigger_adds_money_and_a_bill_that_expires()
    {
        // The first frame runs Start on every script before any input is held.
        Engine.Frame();
        Input.Press("mouse 0");
        this.fabrica.gameObject.SendMessage("OnTriggerStay", Tocando("Untagged"));
        // Two trigger calls are made, one untagged and one tagged "Player", but the expected total
        // after the frame is 1.
        this.fabrica.gameObject.SendMessage("OnTriggerStay", Tocando("Player"));
        Engine.Frame();
        Assert.Equal("Tu dinero es: 1", this.dinero.textoDinero.text);
        Assert.NotNull(Object.FindObjectOfType<money>());
        // The bill counts its life in frames: it is still present after the clicking frame and
        // gone within 51 more.
        Engine.Frame(51);
        Assert.Null(Object.FindObjectOfType<money>());
    }

    [Fact]
    public void The_shop_takes_the_price_once_when_there_is_enough_money()
    {
        comprar tienda = Nuevo<comprar>();
        tienda.script = this.dinero;
        Engine.Frame();
        this.dinero.money = 24;
        tienda.gameObject.SendMessage("OnTriggerEnter", Tocando("Player"));
        // 24 is not enough to buy: nothing is taken and Objeto stays hidden.
        Assert.Equal(24, this.dinero.money);
        Assert.False(tienda.Objeto.activeSelf);

        this.dinero.money = 30;
        tienda.gameObject.SendMessage("OnTriggerEnter", Tocando("Player"));
        // With 30 the price is taken once: 30 - 25 = 5.
        Assert.Equal(5, this.dinero.money);
        Assert.False(tienda.esteObjeto.activeSelf);
        Assert.True(tienda.Objeto.activeSelf && tienda.Objeto2.activeSelf && tienda.Objeto3.activeSelf);
    }

    [Fact]
    public void Servers_and_workers_pay_by_frames_and_workers_take_a_wage()
    {
        servers servidor = Nuevo<servers>();
        servidor.script = this.dinero;
        servidor.script2 = this.fabrica;
        trabajador obrero = Nuevo<trabajador>();
        obrero.script = Nuevo<dinero>();
        obrero.script2 = this.fabrica;
        // Nothing is paid for 99 frames. On the 100th the server adds 10 to dinero and the worker
        // adds 15 to its own counter.
        Engine.Frame(99);
        Assert.Equal(0, this.dinero.money);
        Engine.Frame();
        Assert.Equal(10, this.dinero.money);
        Assert.Equal(15, obrero.script.money);

        obrero.restarDineroTiempo = 0.1f;
        Engine.Frame();
        // Setting restarDineroTiempo makes the next frame take a wage of 25: 15 - 25 = -10.
        Assert.Equal(-10, obrero.script.money);
    }
}
