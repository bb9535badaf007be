/*
 * Holds named hang points for a unit model in parallel serialized lists. One pair of lists maps
 * names to Transforms; the other maps names to SVector3 offsets and forwards. GetPosition and
 * GetForward rotate the stored vector about the up axis by the unit's facing, using an integer
 * angle. When a name is not found they return the current position or forward unchanged. SetActive
 * switches every transform hang point on or off, and when hiding it removes child effects marked
 * autoDestory.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitHangPoint : MonoBehaviour
{
    [SerializeField]
    private List<string> m_lstTransName = new List<string>();
    [SerializeField]
    private List<Transform> m_lstTrans = new List<Transform>();

    [SerializeField]
    private List<string> m_lstPosName = new List<string>();
    [SerializeField]
    private List<SVector3> m_lstPos = new List<SVector3>();
    [SerializeField]
    private List<SVector3> m_lstForward = new List<SVector3>();

    public Transform GetTransform(string strName)
    {
        // Names and transforms are matched by index, so the two lists must be the same length.
        // With duplicate names, IndexOf returns the first match.
        int nIndex = m_lstTransName.IndexOf(strName);
        if (nIndex >= 0)
        {
            return m_lstTrans[nIndex];
        }
        return null;
    }

    public SVector3 GetPosition(string strName, SVector3 curPos, SVector3 curForward, int scale = GlobalLogic.VALUE_1000)
    {
        // Position lookups share their index with m_lstPos and m_lstForward, so all three lists
        // must line up.
        int nIndex = m_lstPosName.IndexOf(strName);
        if (nIndex > -1)
        {
            // 与服务器同步,使用取整
            int angle = SVector3.Angle(SVector3.forward, curForward);
            // The angle measured from forward does not say which side the facing is on. A facing
            // with negative x is therefore mirrored, so 90 becomes 270 and the turn covers the
            // full circle.
            if (curForward.x < 0)
            {
                angle = 360 - angle;
            }

            SVector3 ofs = m_lstPos[nIndex];
            SQuaternion r = SQuaternion.AngleAxis(angle, SVector3.up);
            // The offset is rotated into the unit's facing, then each axis is scaled in
            // thousandths. For example, scale 1500 turns x = 200 into 200*1500/1000 = 300. The
            // long cast keeps the product from overflowing int.
            SVector3 target = r * ofs;
            // 缩放
            target.x = (int)((long)target.x * scale / GlobalLogic.VALUE_1000);
            target.y = (int)((long)target.y * scale / GlobalLogic.VALUE_1000);
            target.z = (int)((long)target.z * scale / GlobalLogic.VALUE_1000);

            return target + curPos;
        }
        return curPos;
    }

    public SVector3 GetForward(string strName, SVector3 curPos, SVector3 curForward)
    {
        int nIndex = m_lstPosName.IndexOf(strName);
        if (nIndex > -1)
        {
            SVector3 f = m_lstForward[nIndex];
            // A stored forward equal to SVector3.forward means the point faces the same way as the
            // unit, so no rotation is needed.
            if (f == SVector3.forward)
            {
                return curForward;
            }
            else
            {
                // 与服务器同步,使用取整
                int angle = SVector3.Angle(SVector3.forward, curForward);
                // The angle is mirrored the same way as in GetPosition, so positions and forwards
                // rotate together.
                if (curForward.x < 0)
                {
                    angle = 360 - angle;
                }

                SQuaternion r = SQuaternion.AngleAxis(angle, SVector3.up);
                return r * f;
            }
        }
        return curForward;
    }

    public void SetActive(bool active)
    {
        for (int i = 0, count = m_lstTrans.Count; i < count; ++i)
        {
            GameObject hangPoint = m_lstTrans[i].gameObject;
            // Objects already in the requested state are skipped, so effects are removed only when
            // a hang point actually turns off.
            if (hangPoint.activeSelf != active)
            {
                hangPoint.SetActive(active);

                // 挂架设置false时立即销毁自动销毁的特效
                if (!active)
                {
                    int effCount = hangPoint.transform.childCount;
                    // Children are walked from last to first, so removing one does not shift the
                    // indexes of those not yet visited.
                    for (int iEff = effCount - 1; iEff > -1; --iEff)
                    {
                        Transform child = hangPoint.transform.GetChild(iEff);
                        EffectCtrl effect = child.GetComponent<EffectCtrl>();
                        // Only effects marked autoDestory are removed. Other children stay on the
                        // hidden hang point.
                        if (null != effect && effect.autoDestory)
                        {
                            Singleton<EffectManager>.instance.DestoryImmediate(child.gameObject);
                        }
                    }
                }
            }
        }
    }
}
