/*
 * Animates a UI Text counting from one integer to another over a given time. SetNumberAtStart
 * stores the range and duration and shows the first value. Update then moves the shown value
 * toward the end each frame until the remaining time runs out.
 */
using UnityEngine;

public class DynamicNumber : MonoBehaviour
{
	private UnityEngine.UI.Text			m_cTxt;
	private int 						m_nStartNum;			//初始值
	private int 						m_nNum;					//最终值
	private float 						m_nTime;				//动态增长时间
	private float						m_nCurTime;			    //当前剩余时间

	private void Awake()
	{
		m_cTxt 		= this.GetComponent<UnityEngine.UI.Text>();
		m_nCurTime 	= 0f;
	}

	public void SetNumberAtStart(int startNum, int endNum, float time)
	{
		// When both values are equal there is nothing to animate, so the end value is shown at
		// once.
		if(startNum == endNum) {
			time = 0f;
		}

		m_nStartNum = startNum;
		m_nNum = endNum;
		m_nTime = time;
		m_nCurTime = time;
		if(m_cTxt != null) {
			if(m_nTime <= 0f) {
				m_cTxt.text = m_nNum.ToString();
			} else {
				m_cTxt.text = m_nStartNum.ToString();
			}
		}
	}

	public void SetNumber(int num, float time)
	{
		SetNumberAtStart(0, num, time);
	}

	private void Update()
	{
		if(m_nCurTime > 0f && m_cTxt != null) {
			m_nCurTime -= Time.deltaTime;
			// The elapsed fraction of the range is rounded up. For example, with start 0, end 10,
			// time 2 and 0.5 s elapsed, this gives ceil(2.5) = 3. The clamp holds the last frame
			// in range once m_nCurTime goes negative.
			int curNum = Mathf.CeilToInt((float)(m_nTime - m_nCurTime)/ (float)m_nTime *(float) (m_nNum - m_nStartNum));
			curNum += m_nStartNum;
            m_cTxt.text = Mathf.Clamp(curNum, Mathf.Min(m_nStartNum, m_nNum), Mathf.Max(m_nStartNum, m_nNum)).ToString();
		}
	}
}
