// Stand-in for the Unity engine: what src/ calls, and Engine.Frame for the player loop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal static List<Component> all = new();

    public static T FindObjectOfType<T>() where T : Object
    {
        return all.Find(component => component is T) as T;
    }
}

public class Component : Object { }

public class MonoBehaviour : Component { }

public class Light : Component
{
    /// <summary>
    /// A field here, so color.a can be set in place; Unity's Light.color is a property, where that
    /// does not compile.
    /// </summary>
    public Color color;
}

public struct Color
{
    public float r, g, b, a;
}

public class ExecuteInEditMode : Attribute { }

public class GameObject : Object
{
    List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T();
        components.Add(component);
        all.Add(component);
        Engine.Send(component, "Awake");
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        return components.Find(component => component is T) as T;
    }
}

public static class Time
{
    public static float time, deltaTime;
}

public static class Mathf
{
    // An exact step of a critically damped spring that stops at the target.
    public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
    {
        float omega = 2f / smoothTime, offset = current - target, push = (currentVelocity + omega * offset) * Time.deltaTime;
        float decay = (float)Math.Exp(-omega * Time.deltaTime), next = (offset + push) * decay;
        currentVelocity = offset * next > 0f ? (currentVelocity - omega * push) * decay : 0f;
        return offset * next > 0f ? target + next : target;
    }
}

public static class Engine
{
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (var component in Object.all) Send(component, "Update");
        foreach (var component in Object.all) Send(component, "LateUpdate");
    }

    internal static void Send(Component component, string message)
    {
        // Finds only non-public methods, so a public Update is skipped, unlike Unity.
        component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}
