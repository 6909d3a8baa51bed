/*
 * Builds the scene and runs 60 fps frames until WeatherController's static days is nonzero and
 * hours reaches 12. It logs the clock, turn count, light power and two sky values on each hour
 * change, then prints the scene's UniqueId.
 */
using System;
using UnityEngine;
using static WeatherController;

var weather = Scene.Build();
while (days == 0 || hours < 12)
{
    // Captured before the frame, so a line prints only when that frame changed the hour.
    int hour = hours;
    Engine.Frame(1f / 60f);
    if (hours != hour) Console.WriteLine($"day {days} {hours:00}:{minutes:00} turnDay {turnDay} lightPower {weather.lightPower} nightBrightness {weather.tenkoku.nightBrightness:0.00} overallVolume {weather.tenkoku.overallVolume}");
}
Console.WriteLine($"uniqueId {GameObject.FindObjectOfType<UniqueId>().uniqueId}");

public static class Scene
{
    public static WeatherController Build()
    {
        var world = new GameObject();
        var sky = world.AddComponent<Tenkoku.Core.TenkokuModule>();
        sky.worldlightObject = new GameObject();
        sky.worldlightObject.AddComponent<Light>().color.a = 0.8f;
        world.AddComponent<GameController>();
        world.AddComponent<LoadingController>();
        world.AddComponent<PlayerController>();
        world.AddComponent<MinigamesContainer>();
        world.AddComponent<UniqueId>();
        return world.AddComponent<WeatherController>();
    }
}
