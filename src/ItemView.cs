/*
 * Animates a pickup item: ExplodeToPosition flies it from one point to another with a brief scale
 * pulse, Update spins and breathes its scale while the main hero is near, and Clear stops any
 * running flight and resets the scale to one.
 */
using UnityEngine;
using DG.Tweening;

public class ItemView : MonoBehaviour
{
    /// <summary>
    /// Compared against a squared distance, so the idle animation runs only within about 17.3 units
    /// of the hero.
    /// </summary>
    public const float FIELD_DISTANCE_SQR = 300;

    private Sequence m_cSequence;

    private Transform m_cTransform;

    /// <summary>
    /// Rotate takes degrees, and this amount is applied once per frame rather than scaled by frame
    /// time.
    /// </summary>
    private float m_rotateSpeed = 1.5707963267948966192313216916398f;
    private float m_scaleSpeed = 0.4f;
    private float m_fScaleMin = 0.8f;
    private float m_fScaleMax = 1.2f;

    public void Awake()
    {
        m_cTransform = transform;
    }

    public void Init()
    {
    }

    public void SetPosition(Vector3 sPos)
    {
        transform.position = sPos;
    }

    public void Clear()
    {
        if (m_cSequence != null)
        {
            // Passing true completes the sequence before killing it, so the item snaps to its end
            // state.
            m_cSequence.Kill(true);
            m_cSequence = null;
        }

        transform.localScale = Vector3.one;
    }

    public void ExplodeToPosition(Vector3 start, Vector3 end)
    {
        transform.position = start;

        m_cSequence = DOTween.Sequence();
        m_cSequence.Insert(0f, transform.DOMove(end, 0.5f).SetEase(Ease.OutExpo));
        // Both scale steps end at 0.5 s, the same moment the move finishes.
        m_cSequence.Insert(0f, transform.DOScale(new Vector3(1.4f, 1.4f, 1.4f), 0.2f));
        m_cSequence.Insert(0.2f, transform.DOScale(Vector3.one, 0.3f));

        m_cSequence.OnComplete(() => {
            m_cSequence = null;
        });
    }

    void Update()
    {
        Hero hero = Singleton<BattleScene>.instance.mainHero;
        if (hero == null)
            return;

        Vector3 sHeroPos = hero.curPosition.ToUnity(0.001f);
        if (Vector3.SqrMagnitude(sHeroPos - m_cTransform.position) > FIELD_DISTANCE_SQR)
            return;

        m_cTransform.Rotate(Vector3.up, m_rotateSpeed);

        // The direction flips only after the scale passes a bound: at 0.4 per second, growing from
        // 1 crosses 1.2 after about 0.5 s.
        if (m_scaleSpeed > 0f && transform.localScale.x > m_fScaleMax
            || m_scaleSpeed < 0f && m_cTransform.localScale.x < m_fScaleMin)
            m_scaleSpeed = -m_scaleSpeed;
        m_cTransform.localScale += Vector3.one * m_scaleSpeed * Time.deltaTime;
    }
}
