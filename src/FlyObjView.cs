/*
 * Moves the object straight toward a target at a set speed per second, snapping onto it once the
 * gap fits within one frame's step. Init must run first, since Update reads the transform it
 * caches.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlyObjView : MonoBehaviour{
    private Vector3 m_sTargetPos;
    private float m_fSpeed;
    private Transform m_cTransform;
    public void Init(Vector3 sOrgPos) {
        m_cTransform = transform;
        m_cTransform.position = sOrgPos;
    }

    public void SetTargetPosition(Vector3 sTargetPos, float fSpeed) {
        m_sTargetPos = sTargetPos;
        m_fSpeed = fSpeed;
    }

    public void Update() {
        Vector3 vDirection = m_sTargetPos - m_cTransform.position;
        if(CMath.IsZero(vDirection.x) && CMath.IsZero(vDirection.z) && CMath.IsZero(vDirection.y)) {
            return;
        }
        float fMove = m_fSpeed * Time.deltaTime;
        // Snapping when the gap is within one step keeps the object from overshooting and
        // oscillating around the target.
        if(vDirection.sqrMagnitude <= fMove * fMove) {
            m_cTransform.position = m_sTargetPos;
            return;
        }
        Vector3 vMove = fMove * vDirection.normalized;
        m_cTransform.position += vMove;
    }

}
