/*
 * Holds the current profile id statically, starting at -1, the value tests restore after using 0.
 */
using UnityEngine;
public class SaveController : MonoBehaviour
{
    public static int currentProfileId = -1;
}
