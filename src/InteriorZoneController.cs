/*
 * A single static flag for being inside, set by the tests' Frame helper.
 */
using UnityEngine;
public class InteriorZoneController : MonoBehaviour
{
    public static bool isInside;
}
