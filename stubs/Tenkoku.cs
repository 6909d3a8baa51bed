// Stand-in for the Tenkoku sky asset: its fields and clock; it draws and plays nothing.
using UnityEngine;

namespace Tenkoku.Core;

public class TenkokuModule : MonoBehaviour
{
    public bool use24Clock, enableSoundFX;
    public int currentHour, currentMinute, currentDay;
    public float timeCompression, sunBright, skyBrightness, nightBrightness, volumeTurb1, volumeTurb2, volumeWind, overallVolume;
    public GameObject worldlightObject;
    float seconds;

    void Update()
    {
        seconds += Time.deltaTime * timeCompression;
        currentMinute += (int)(seconds / 60f);
        seconds %= 60f;
        currentHour += currentMinute / 60;
        currentMinute %= 60;
        currentDay += currentHour / 24;
        currentHour %= 24;
    }
}
