/*
 * Lazily finds and caches the first LoadingController, whose isLoading flag belongs to that
 * instance rather than being static.
 */
using UnityEngine;
public class LoadingController : MonoBehaviour
{
    public bool isLoading;

    static LoadingController _instance;

    public static LoadingController instance
    {
        get
        {
            if (_instance == null) _instance = FindObjectOfType<LoadingController>();

            return _instance;
        }
    }
}
