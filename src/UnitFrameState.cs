/*
 * Formats one unit's id, position, facing and every attribute as a single line for
 * GameFrameState's snapshot; Init must set the owner before GetState is called.
 */
using System.Text;
using System.Collections.Generic;

public class UnitFrameState {
    private Unit m_cOwner;
    private StringBuilder m_strBuilder = new StringBuilder();

    public UnitFrameState() {
    }

    public void Init(Unit cOwner) {
        m_cOwner = cOwner;
    }

    public string GetState() {
        UnitAttr attrs = m_cOwner.unitAttr;

        // The builder is reused, so it is emptied on each call.
        m_strBuilder.Remove(0, m_strBuilder.Length);
        m_strBuilder.Append("Id:");
        m_strBuilder.Append(m_cOwner.id);
        m_strBuilder.Append("  Pos:");
        m_strBuilder.Append(m_cOwner.curPosition.ToString());
        m_strBuilder.Append("  Dir:");
        m_strBuilder.Append(m_cOwner.curForward.ToString());

        // Attributes appear in the order GetAllKey returns them, so the line and its hash depend
        // on that order.
        List<int> lstId = attrs.GetAllKey();
        for (int idx = 0; idx != lstId.Count; ++idx) {
            int nId = lstId[idx];
            // The cast prints the enum name rather than the raw id.
            m_strBuilder.Append("  " + ((UnitAttrType)nId));
            m_strBuilder.Append(":" + attrs.GetValue(nId));
        }

        return m_strBuilder.ToString();
    }
}
