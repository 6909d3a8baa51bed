/*
 * Checks WeatherController through one scene built once during static initialisation, with the
 * tutorial flag on for every test. Frame sets the inside flag and runs a 10-second frame; the sky
 * updates before the controller because Scene.Build adds it first. The sky and static flags carry
 * over between tests, and some tests reset what they change.
 */
using UnityEngine;
using Xunit;
using static WeatherController;

public class WeatherTests
{
    static readonly Tenkoku.Core.TenkokuModule sky = Scene.Build().tenkoku;
    /// <summary>
    /// Taken right after Build, when AddComponent has already sent Awake but no frame has run.
    /// </summary>
    static readonly (bool, int, float) awoken = (sky.use24Clock, sky.currentHour, sky.timeCompression);

    static WeatherTests()
    {
        GameController.isDoingTutorial = true;
    }

    static void Frame(bool inside = false)
    {
        InteriorZoneController.isInside = inside;
        Engine.Frame(10f);
    }

    [Fact]
    public void AwakeSetsTheSkyClock()
    {
        Assert.Equal((true, 12, 50f), awoken);
    }

    [Fact]
    public void DayTurnsOnceInTheTutorialWithoutAProfile()
    {
        (sky.currentHour, sky.currentMinute, sky.timeCompression, hours) = (23, 59, 6f, 23);
        int turned = turnDay;
        // At compression 6, a 10-second frame adds 60 sky seconds, or one minute: 23:59 rolls to
        // 00:00 of the next day, and the second frame gives 00:01.
        Frame();
        Frame();
        Assert.Equal((0, 1, sky.currentDay, turned + 1), (hours, minutes, days, turnDay));
    }

    [Fact]
    public void TutorialHoldsTheSky()
    {
        (SaveController.currentProfileId, sky.timeCompression) = (0, 1f);
        Frame();
        // Restored at once so the other tests run without a profile.
        SaveController.currentProfileId = -1;
        Assert.Equal((23, 0f), (sky.currentHour, sky.timeCompression));
    }

    [Fact]
    public void LightPowerIsTheAlpha()
    {
        sky.worldlightObject.GetComponent<Light>().color.a = 0.25f;
        Frame();
        Assert.Equal(0.25f, instance.lightPower);
    }

    [Fact]
    public void SkySound()
    {
        Frame();
        Assert.Equal((true, 0.4f, 0.5f), (sky.enableSoundFX, sky.volumeWind, sky.overallVolume));
        Frame(true);
        Assert.Equal((0f, 0.1f), (sky.volumeWind, sky.overallVolume));
        LoadingController.instance.isLoading = true;
        Frame();
        Assert.Equal(0f, sky.overallVolume);
    }

    [Fact]
    public void NightVision()
    {
        NightVisionPostprocessingController.nightvisionOn = true;
        Frame();
        Frame();
        Assert.Equal((5f, 5f, true), (sky.sunBright, sky.skyBrightness, sky.nightBrightness > 0.5f));
        NightVisionPostprocessingController.nightvisionOn = false;
        Frame();
        Assert.Equal((0f, 0f), (sky.sunBright, sky.skyBrightness));
    }

    [Fact]
    public void InsideIsDarker()
    {
        foreach (var (minigame, target) in new[] { (null, 0.3f), (new Minigame(), 0.3f), (new Minigame { isSafeSpot = true }, 0.5f) })
        {
            MinigamesContainer.instance.currentMinigame = minigame;
            Frame(true);
            Assert.Equal(target, sky.nightBrightness);
        }
    }

    [Fact]
    public void InsideIsHandedOn()
    {
        Frame(true);
        // Time.time is read after the frame, so the expected window time is one second past that
        // frame's end.
        Assert.Equal((true, Time.time + 1f, false), (PlayerController.instance.wasInside, instance.insideTimeForWindows, InteriorZoneController.isInside));
    }

    [Fact]
    public void UniqueIdsDiffer()
    {
        var ids = new UniqueId[5];
        for (int i = 0; i < 5; i++) ids[i] = new GameObject().AddComponent<UniqueId>();
        (ids[0].uniqueId, ids[1].uniqueId, ids[4].uniqueId, ids[4].stopUpdateId) = ("id", "id", "id", true);
        Frame();
        Frame();
        Assert.Equal(("id", "id"), (ids[0].uniqueId, ids[4].uniqueId));
        // ids[..4] leaves out index 4, so the duplicate "id" on index 1 must have been replaced,
        // while index 0 and the stopped index 4 keep theirs.
        Assert.Distinct(System.Array.ConvertAll(ids[..4], id => id.uniqueId));
    }
}
