/*
 * Holds the night vision switch as one static flag.
 */
using UnityEngine;
public class NightVisionPostprocessingController : MonoBehaviour
{
    public static bool nightvisionOn;
}
