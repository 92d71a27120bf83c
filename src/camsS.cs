using UnityEngine;

/// <summary>
/// The camera being watched, 1 to 10. foxy, gF and noiseYShits read and set cam.
/// </summary>
public class camsS : MonoBehaviour
{
    public int cam;
}
