/*
 * Each frame, in the editor and at play time, assigns this component a GUID string distinct from
 * other live instances, tracked in a shared static registry.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class UniqueId : MonoBehaviour
{
    public string uniqueId;

    public bool stopUpdateId = false;

    private static Dictionary<string, UniqueId> allGuids = new Dictionary<string, UniqueId>();

    private void Update()
    {
        if (stopUpdateId) return;

        // A fresh id is drawn when empty or registered to another live component; a destroyed
        // holder compares equal to null, so its id is reclaimed.
        if (string.IsNullOrEmpty(uniqueId) || (allGuids.TryGetValue(uniqueId, out var holder) && holder != this && holder != null))
        {
            uniqueId = System.Guid.NewGuid().ToString();
        }
        allGuids[uniqueId] = this;
    }

   
}
