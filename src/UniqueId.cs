using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class UniqueId : MonoBehaviour
{
    public string uniqueId;

    public bool stopUpdateId = false;

    /// <summary>
    /// Shared by every instance, mapping each identifier to its component.
    /// </summary>
    private static Dictionary<string, UniqueId> allGuids = new Dictionary<string, UniqueId>();

   
}
