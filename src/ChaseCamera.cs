using UnityEngine;

/// <summary>
/// 跟随相机: keeps the scene camera at a fixed offset behind and above the unit it follows,
/// looking at it, and adds a vertical shake on request.
/// </summary>
public class ChaseCamera : Singleton<ChaseCamera>
{
    private Camera m_cCamera;
    private Unit m_cFollower;
    private Vector3 m_sOffset = new Vector3(0f, 14f, -10f);    // 相机相对跟随者的偏移

    // 切换跟随时, 在这段时间内移到跟随位置(秒)
    private float m_fBlendTime;

    // 震屏
    private float m_fShakeTime;     // 剩余时间(秒)
    private float m_fShakeRange;    // 幅度
    private float m_fShakeSpeed;    // 每秒移动距离
    private float m_fShakePhase;

    public void Init()
    {
        if (null == m_cCamera)
        {
            GameObject go = new GameObject("ChaseCamera");
            GameObject.DontDestroyOnLoad(go);
            m_cCamera = go.AddComponent<Camera>();
        }
        m_fShakeTime = 0f;
        m_fBlendTime = 0f;
    }

    public void Clear()
    {
        m_cFollower = null;
        m_fShakeTime = 0f;
        m_fBlendTime = 0f;
    }

    /// <summary>
    /// fTime 0 puts the camera on the unit at once; a longer time moves it there over that many
    /// seconds, so a jump of the unit is not a jump of the view.
    /// </summary>
    public void SetFllower(Unit cUnit, float fTime)
    {
        m_cFollower = cUnit;
        m_fBlendTime = fTime;
    }

    /// <summary>
    /// nTime in milliseconds; nRange and nSpeed in thousandths of a unit (per second for speed).
    /// </summary>
    public void Shake(int nTime, int nRange, int nSpeed)
    {
        m_fShakeTime = nTime / 1000f;
        m_fShakeRange = nRange / 1000f;
        m_fShakeSpeed = nSpeed / 1000f;
        m_fShakePhase = m_fShakeRange;
    }

    public void Update()
    {
        if (null == m_cCamera || null == m_cFollower || null == m_cFollower.unitView)
        {
            return;
        }

        Vector3 sLookAt = m_cFollower.unitView.transform.position;
        Vector3 sTarget = sLookAt + m_sOffset;
        Transform cTrans = m_cCamera.transform;
        if (m_fBlendTime > Time.deltaTime)
        {
            cTrans.position += (sTarget - cTrans.position) * (Time.deltaTime / m_fBlendTime);
            m_fBlendTime -= Time.deltaTime;
        }
        else
        {
            m_fBlendTime = 0f;
            cTrans.position = sTarget;
        }
        cTrans.LookAt(sLookAt);

        if (m_fShakeTime > 0f)
        {
            m_fShakeTime -= Time.deltaTime;
            // 在 -range 与 range 之间往返
            m_fShakePhase += m_fShakeSpeed * Time.deltaTime;
            float fCycle = m_fShakeRange * 4f;
            float fPos = fCycle > 0f ? m_fShakePhase % fCycle : 0f;
            float fOffset = fPos < m_fShakeRange * 2f ? fPos - m_fShakeRange : m_fShakeRange * 3f - fPos;
            cTrans.position += new Vector3(0f, fOffset, 0f);
        }
    }
}
