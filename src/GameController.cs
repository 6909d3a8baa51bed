/*
 * Gives lazy, cached access to the first GameController found, and holds a static tutorial flag
 * and a per-instance story flag.
 */
using UnityEngine;
public class GameController : MonoBehaviour
{
    public static bool isDoingTutorial;
    public bool testingStory;

    static GameController _instance;

    public static GameController instance
    {
        get
        {
            if (_instance == null) _instance = FindObjectOfType<GameController>();

            return _instance;
        }
    }
}
