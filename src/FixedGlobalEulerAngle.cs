/*
 * Sets the object's world rotation to fixedAngle in LateUpdate each frame, after all Update calls
 * have run.
 */
using UnityEngine;

public class FixedGlobalEulerAngle : MonoBehaviour {
    public Vector3 fixedAngle;

    public void SetFixedEulerAngle(float x, float y, float z)
    {
        fixedAngle = new Vector3(x, y, z);
    }

    // Update is called once per frame
    void LateUpdate()
    {
        transform.eulerAngles = fixedAngle;
    }
}
