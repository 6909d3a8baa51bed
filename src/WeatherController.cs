/*
 * Keeps a Tenkoku sky module in step with a static game clock, and sets its sound and brightness
 * each frame. Awake pushes the static hours, minutes and days into the module and stores its
 * starting sun and sky brightness. Update copies the module's clock back into those statics.
 * LateUpdate picks volumes and eases night brightness toward a target chosen by night vision and
 * being indoors.
 */
using UnityEngine;
using Tenkoku.Core;
using Tenkoku;
public class WeatherController : MonoBehaviour
{
    public static int hours = 12;
    public static int minutes;
    public static int days;
    /// <summary>
    /// Counts how many times Update has seen the hour wrap to midnight.
    /// </summary>
    public static int turnDay;
    public int dayHourStart = 7;
    public int dayHourEnd = 18;
    public float timeCompression = 50f;
    public float lightPower;
    public Light worldLight;
    private float ambientAmountStart;
    private float skyAmountStart;
    public Tenkoku.Core.TenkokuModule tenkoku;

    static WeatherController _instance;

    public static WeatherController instance
    {
        get
        {
            // Finds the first instance in the scene on first access and caches it.
            if (_instance == null) _instance = FindObjectOfType<WeatherController>();

            return _instance;
        }
    }


    private void Awake()
    {
        tenkoku = FindObjectOfType<Tenkoku.Core.TenkokuModule>();
        tenkoku.use24Clock = true;
        tenkoku.currentHour = hours;
        tenkoku.currentMinute = minutes;
        tenkoku.currentDay = days;
        tenkoku.timeCompression = timeCompression;


        ambientAmountStart = tenkoku.sunBright;
        skyAmountStart = tenkoku.skyBrightness;

    }
    void Update()
    {

        // In the tutorial the clock is pinned at 23:00 with zero compression, so time stops.
        if (SaveController.currentProfileId > -1 || GameController.instance.testingStory)
        {
            if (GameController.isDoingTutorial)
            {
                tenkoku.currentHour = 23;
                tenkoku.timeCompression = 0f;

            }

        }

        if (tenkoku.worldlightObject != null)
        {
            worldLight = tenkoku.worldlightObject.GetComponent<Light>();
        }

        if (worldLight != null)
        {
            lightPower = worldLight.color.a;

        }


        minutes = tenkoku.currentMinute;
        // Comparing with the previous static hour counts the day once, on the frame the hour
        // becomes 0, not on every frame of hour 0.
        if (tenkoku.currentHour == 0 && WeatherController.hours != 0)
        {
            turnDay++;
        }
        hours = tenkoku.currentHour;
        days = tenkoku.currentDay;

    }


    /// <summary>
    /// One SmoothDamp velocity is shared by all three brightness targets.
    /// </summary>
    float lSpeed;
    bool wasNightVision;
    public float insideTimeForWindows;
    void LateUpdate()
    {
        tenkoku.enableSoundFX = true;
        tenkoku.volumeTurb1 = 0f;
        tenkoku.volumeTurb2 = 0f;
        tenkoku.volumeWind = 0.4f;
        tenkoku.overallVolume = 0.5f;

        if (InteriorZoneController.isInside)
        {
            tenkoku.overallVolume = 0.1f;
            tenkoku.volumeWind = 0f;
        }

        if (NightVisionPostprocessingController.nightvisionOn)
        {

            tenkoku.nightBrightness = Mathf.SmoothDamp(tenkoku.nightBrightness, 1f, ref lSpeed, 0.2f);

            // Sun and sky are forced to 5 only from the second consecutive night-vision frame on.
            if (wasNightVision)
            {
                tenkoku.sunBright = 5;
                tenkoku.skyBrightness = 5;

            }
            wasNightVision = true;
            goto AfterBrightness;
        }

        if (InteriorZoneController.isInside)
        {
            // A safe-spot minigame skips this branch and takes the outdoor target below.
            if (MinigamesContainer.instance.currentMinigame == null || !MinigamesContainer.instance.currentMinigame.isSafeSpot)
            {
                if (wasNightVision)
                {
                    tenkoku.nightBrightness = 0f;


                    tenkoku.sunBright = ambientAmountStart;
                    tenkoku.skyBrightness = skyAmountStart;




                }

                tenkoku.nightBrightness = Mathf.SmoothDamp(tenkoku.nightBrightness, 0.3f, ref lSpeed, 0.7f);
                wasNightVision = false;
                goto AfterBrightness;
            }
        }



        // On the first frame after night vision, the starting sun and sky brightness come back
        // before easing toward 0.5.
        if (wasNightVision)
        {
            tenkoku.nightBrightness = 0.5f;
            tenkoku.sunBright = ambientAmountStart;
            tenkoku.skyBrightness = skyAmountStart;

        }

        tenkoku.nightBrightness = Mathf.SmoothDamp(tenkoku.nightBrightness, 0.5f, ref lSpeed, 0.5f);
        wasNightVision = false;



    AfterBrightness:


        if (LoadingController.instance.isLoading)
        {
            tenkoku.overallVolume = 0;
        }

        PlayerController.instance.wasInside = InteriorZoneController.isInside;
        if (InteriorZoneController.isInside)
        {
            // Holds one second past the last frame spent inside.
            insideTimeForWindows = Time.time + 1f;
        }
        // The flag is cleared every frame after being copied to the player's wasInside.
        InteriorZoneController.isInside = false;






    }
}
