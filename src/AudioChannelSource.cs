/*
 * Wraps one Unity AudioSource on its own GameObject as a reusable playback channel for rows of the
 * audio table. A Play overload places the source, and the shared private PlayAudio then loads the
 * clip, sets up 3D playback and raises OnStartPlay. Stop, or Update once the clip has ended,
 * clears the row and raises OnStopPlay. A channel counts as playing while it holds a row, not by
 * the AudioSource's state, so Update must run each frame for finished clips to be released.
 */
using UnityEngine;

public class AudioChannelSource
{
    public delegate void AudioChannelHandler(ResTable.ResAudio resAudio);
    public event AudioChannelHandler OnStartPlay;
    public event AudioChannelHandler OnStopPlay;

    private AudioSource m_cAudioSource = null;
    private ResTable.ResAudio m_cResInfo = null;

    public AudioChannelSource(string name)
    {
        m_cAudioSource = new GameObject(name).AddComponent<AudioSource>();
        m_cAudioSource.playOnAwake = false;
    }

    /// <summary>
    /// True from PlayAudio until Stop, including the gap after the clip ends and before the next
    /// Update notices.
    /// </summary>
    public bool isPlaying
    {
        get { return m_cResInfo != null; }
    }

    public ResTable.ResAudio resInfo
    {
        get { return m_cResInfo; }
    }

    public int audioId
    {
        get { return m_cResInfo == null ? 0 : m_cResInfo.id; }
    }

    public void Play(ResTable.ResAudio resInfo, Vector3 pos)
    {
        // Scene sounds hang under the shared channel root. Every other type hangs under the
        // listener object, so its position is relative to the listener and moves with it.
        m_cAudioSource.transform.parent = (resInfo.type == (byte)AudioChannelType.SceneAudio) ? Singleton<AudioSys>.instance.AudioChannelObj.transform : Singleton<AudioSys>.instance.AudioListenerObj.transform;
        m_cAudioSource.transform.localPosition = pos;
        m_cAudioSource.transform.localEulerAngles = Vector3.zero;
        m_cAudioSource.transform.localScale = Vector3.one;

        PlayAudio(resInfo);
    }

    public void Play(ResTable.ResAudio resInfo, Transform trans)
    {
        m_cAudioSource.transform.parent = trans;
        m_cAudioSource.transform.localPosition = Vector3.zero;
        m_cAudioSource.transform.localEulerAngles = Vector3.zero;
        m_cAudioSource.transform.localScale = Vector3.one;

        PlayAudio(resInfo);
    }

    private void PlayAudio(ResTable.ResAudio resInfo)
    {
        // Set before the event fires, because handlers call SetVolume, which only acts while a row
        // is held.
        m_cResInfo = resInfo;

        var clip = (AudioClip)Singleton<CResourceSys>.instance.Load(EResType.EAudio, m_cResInfo.prefab);
        if (null == clip)
        {
            return;
        }

        m_cAudioSource.clip = clip;
        m_cAudioSource.loop = resInfo.loop;
        // BG gets Unity's top priority value 0, and every other type gets the middle value 128.
        m_cAudioSource.priority = m_cResInfo.type == (byte)AudioChannelType.BG ? 0 : 128;
        m_cAudioSource.spatialize = m_cResInfo.type == (byte)AudioChannelType.SceneAudio;
        m_cAudioSource.spatialBlend = 1.0f;
        m_cAudioSource.rolloffMode = AudioRolloffMode.Linear;
        // The table value is divided by 1000, so max_dis 20000 gives a linear rolloff out to 20
        // units.
        m_cAudioSource.maxDistance = m_cResInfo.max_dis / 1000.0f;
        m_cAudioSource.minDistance = 1.0f;

        if (OnStartPlay != null)
        {
            OnStartPlay(m_cResInfo);
        }

        m_cAudioSource.Play();
    }

    public void Update()
    {
        if (isPlaying && !m_cAudioSource.isPlaying)
        {
            Stop();
        }
    }

    public void Stop()
    {
        if (isPlaying)
        {
            m_cAudioSource.Stop();
            m_cAudioSource.clip = null;

            // The row is cleared before OnStopPlay, so listeners that rescan playing channels do
            // not count this one.
            var resAudio = m_cResInfo;
            m_cResInfo = null;

            if (OnStopPlay != null)
            {
                OnStopPlay(resAudio);
            }
        }
    }

    public void Clear()
    {
        // Handlers are dropped first, and the source is then stopped directly, so no stop event
        // fires.
        OnStartPlay = null;
        OnStopPlay = null;

        if (m_cAudioSource != null)
        {
            m_cAudioSource.Stop();
            m_cAudioSource.clip = null;

            GameObject.Destroy(m_cAudioSource.gameObject);
        }

        m_cAudioSource = null;
        m_cResInfo = null;
    }

    public void SetVolume(float value)
    {
        if (isPlaying)
        {
            float vol = 1.0f;
            // Only channels below the current top priority are ducked, by
            // priority_volume_rate/1000. For example, rate 300 with value 0.8 gives a volume of
            // 0.24.
            if (resInfo.priority < Singleton<AudioSys>.instance.maxPriority)
            {
                vol = resInfo.priority_volume_rate / 1000.0f;
            }
            m_cAudioSource.volume = value * vol;
        }
    }
}
