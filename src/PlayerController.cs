/*
 * Lazily finds and caches the first PlayerController, which keeps whether the player was inside as
 * an instance field.
 */
using UnityEngine;
public class PlayerController : MonoBehaviour
{
    public bool wasInside;

    static PlayerController _instance;

    public static PlayerController instance
    {
        get
        {
            if (_instance == null) _instance = FindObjectOfType<PlayerController>();

            return _instance;
        }
    }
}
