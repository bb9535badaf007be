/*
 * Holds an effect's normal and trail parts, plus timings in seconds.
 */
using UnityEngine;

public class TrailEffect : MonoBehaviour
{
    public GameObject mNormalGO = null;
    public GameObject mTrailGO = null;

    public float mRecycleTotalTime = 0f;
    public float mDelayDestroyTime = 0f;
}
