using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and builds it as the Inspector would: a script on its own
/// object, and every empty GameObject, Text, Button or Camera field set to a new object, which
/// starts hidden.
/// </summary>
public abstract class Escena
{
    protected Escena()
    {
        Engine.Reset();
    }

    protected static T Nuevo<T>() where T : MonoBehaviour, new()
    {
        T script = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            System.Type tipo = field.FieldType;
            if (field.GetValue(script) == null && (tipo == typeof(GameObject) || tipo == typeof(Text) || tipo == typeof(Button) || tipo == typeof(Camera)))
            {
                var objeto = new GameObject(field.Name);
                objeto.SetActive(false);
                field.SetValue(script, tipo == typeof(GameObject) ? objeto : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tipo).Invoke(objeto, null));
            }
        }
        return script;
    }

    protected static Collider Tocando(string tag)
    {
        Collider collider = new GameObject(tag).AddComponent<Collider>();
        collider.tag = tag;
        return collider;
    }
}
