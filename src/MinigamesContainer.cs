/*
 * Lazily finds and caches the first container, which holds the current minigame, null until one is
 * assigned.
 */
using UnityEngine;
public class MinigamesContainer : MonoBehaviour
{
    public Minigame currentMinigame;

    static MinigamesContainer _instance;

    public static MinigamesContainer instance
    {
        get
        {
            if (_instance == null) _instance = FindObjectOfType<MinigamesContainer>();

            return _instance;
        }
    }
}
