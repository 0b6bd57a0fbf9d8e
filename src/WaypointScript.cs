/*
 * Holds one public integer index for the object this component is on.
 */
using UnityEngine;

public class WaypointScript: MonoBehaviour {
    public int index;
}
