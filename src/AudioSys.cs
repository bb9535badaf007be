/*
 * Central audio manager that resolves audio table ids, gates playback by the enable switches,
 * hands each sound to a channel and keeps channel volumes in line with a priority ducking rule.
 * Background music has a single channel. Scene and UI sounds have a channel pool per group, sized
 * from the audio group table; idle channels are reused, and the oldest channel is taken over when
 * a pool is full. Every channel created here reports start and stop to handlers that track the
 * highest playing priority and how many sounds share it, and they recompute volumes when that
 * changes. Init should run before playback so group caps and saved switches are loaded, and Update
 * must run every frame so channels release finished clips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AudioSys : Singleton<AudioSys>
{
    /// <summary>
    /// Storage keys for the two persisted switches; a missing or empty stored value means the
    /// switch is on.
    /// </summary>
    private const string EnableBgStr = "combo_kill_20180614_enableBg";
    private const string EnableSoundStr = "combo_kill_20180614_enableSound";
    /// <summary>
    /// Pool cap for a group whose configured count is zero or has no row.
    /// </summary>
    private const int DefaultMaxCount = 2;

    private GameObject _audioListenerObj = null;
    private GameObject _audioChannelObj = null;

    private AudioChannelSource m_cMusic = null;

    private bool m_bEnableAudio = true;
    private bool m_bEnableBg = true;
    private bool m_bEnableSound = true;

    /// <summary>
    /// Number of playing sounds at m_nMaxPriority, kept in step by the start and stop handlers.
    /// </summary>
    private int m_nMaxPrioritySourceCount = 0;
    /// <summary>
    /// Highest priority among playing sounds. It is -1 after Clear or StopAll, or when a rescan
    /// finds nothing playing.
    /// </summary>
    private int m_nMaxPriority = 0;

    public float m_fDefaultVol = 1.0f;
    private float m_fBGVolume = 1.0f;
    private float m_fSceneAudioVolume = 1.0f;
    private float m_fUIAudioVolume = 1.0f;

    Dictionary<int, List<AudioChannelSource>> m_dicSceneAudio = new Dictionary<int, List<AudioChannelSource>>();
    Dictionary<int, List<AudioChannelSource>> m_dicUIAudio = new Dictionary<int, List<AudioChannelSource>>();

    /// <summary>
    /// Channel cap per group index, with one slot for each byte value, so group indices from the
    /// tables must lie in 0..255.
    /// </summary>
    int[] m_arrGroupCount = new int[byte.MaxValue + 1];

    public bool enableAudio
    {
        // Master switch, checked first in PlayAudio; unlike the other two switches it is not
        // persisted.
        set { m_bEnableAudio = value; }
        get { return m_bEnableAudio; }
    }

    public bool enableBg
    {
        // Stores an empty string for on and "false" for off. Init treats any non-empty value as
        // off.
        set { m_bEnableBg = value; Singleton<LocalStorage>.instance.SetString(EnableBgStr, m_bEnableBg ? string.Empty : "false"); }
        get { return m_bEnableBg; }
    }

    public bool enableSound
    {
        set { m_bEnableSound = value; Singleton<LocalStorage>.instance.SetString(EnableSoundStr, m_bEnableSound ? string.Empty : "false"); }
        get { return m_bEnableSound; }
    }

    public bool isMusicPlay
    {
        get { return m_cMusic != null && m_cMusic.isPlaying; }
    }

    public int maxPriority
    {
        get { return m_nMaxPriority; }
    }

    public void Init()
    {
        // Reading these properties creates the listener and the channel root objects now, before
        // any sound plays.
        var m_cAudioListener = AudioListenerObj;
        var m_cAudioMixer = AudioChannelObj;

        var lstGroup = DataReader<ResTable.ResAudioGroup>.DataList;
        for (int i = 0; i < lstGroup.Count; i++)
        {
            // Each group row sets the cap for its index; a later row with the same index
            // overwrites an earlier one.
            m_arrGroupCount[lstGroup[i].index] = lstGroup[i].count;
        }

        string bgStr = Singleton<LocalStorage>.instance.GetString(EnableBgStr, string.Empty);
        // A missing or empty stored value turns the switch on.
        m_bEnableBg = string.IsNullOrEmpty(bgStr);

        string soundStr = Singleton<LocalStorage>.instance.GetString(EnableSoundStr, string.Empty);
        m_bEnableSound = string.IsNullOrEmpty(soundStr);
    }

    public void Update()
    {
        // Each channel's Update stops it if its clip has ended, which runs OnStopPlayAudio below.
        if (m_cMusic != null)
        {
            m_cMusic.Update();
        }

        foreach (var kvp in m_dicSceneAudio)
        {
            var lst = kvp.Value;
            for (int i = 0; i < lst.Count; i++)
            {
                lst[i].Update();
            }
        }

        foreach (var kvp in m_dicUIAudio)
        {
            var lst = kvp.Value;
            for (int i = 0; i < lst.Count; i++)
            {
                lst[i].Update();
            }
        }
    }

    public void Clear()
    {
        // Tracking is reset here because Clear on a channel destroys it without raising a stop
        // event.
        m_nMaxPriority = -1;
        m_nMaxPrioritySourceCount = 0;

        if (m_cMusic != null)
        {
            m_cMusic.Clear();
            m_cMusic = null;
        }

        foreach (var kvp in m_dicSceneAudio)
        {
            for (int i = 0; i < kvp.Value.Count; i++)
            {
                kvp.Value[i].Clear();
            }
        }
        m_dicSceneAudio.Clear();

        foreach (var kvp in m_dicUIAudio)
        {
            for (int i = 0; i < kvp.Value.Count; i++)
            {
                kvp.Value[i].Clear();
            }
        }
        m_dicUIAudio.Clear();
    }

    public GameObject AudioListenerObj
    {
        get
        {
            if (_audioListenerObj == null)
            {
                _audioListenerObj = new GameObject("AudioListen");

                _audioListenerObj.AddComponent<AudioListener>();

                GameObject.DontDestroyOnLoad(_audioListenerObj);
            }
            return _audioListenerObj;
        }
    }

    public GameObject AudioChannelObj
    {
        get
        {
            if (_audioChannelObj == null)
            {
                _audioChannelObj = new GameObject("AudioChannels");
                _audioChannelObj.transform.position = Vector3.zero;

                GameObject.DontDestroyOnLoad(_audioChannelObj);
            }

            return _audioChannelObj;
        }
    }

    /// <summary>
    /// Stores the base volume for one type and pushes it to every channel of that type. Each
    /// channel applies its own ducking in SetVolume, and idle channels ignore the call.
    /// </summary>
    public void SetVol(AudioChannelType type, float value)
    {
        switch (type)
        {
            case AudioChannelType.BG:
                m_fBGVolume = value;
                if (m_cMusic != null)
                {
                    m_cMusic.SetVolume(m_fBGVolume);
                }
                break;

            case AudioChannelType.SceneAudio:
                m_fSceneAudioVolume = value;
                foreach (var kvp in m_dicSceneAudio)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        kvp.Value[i].SetVolume(m_fSceneAudioVolume);
                    }
                }
                break;

            case AudioChannelType.UIAudio:
                m_fUIAudioVolume = value;
                foreach (var kvp in m_dicUIAudio)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        kvp.Value[i].SetVolume(m_fUIAudioVolume);
                    }
                }
                break;
        }
    }

    public void SetAllVol(float value)
    {
        m_fBGVolume = value;
        if (m_cMusic != null)
        {
            m_cMusic.SetVolume(m_fBGVolume);
        }

        m_fSceneAudioVolume = value;
        foreach (var kvp in m_dicSceneAudio)
        {
            for (int i = 0; i < kvp.Value.Count; i++)
            {
                kvp.Value[i].SetVolume(m_fSceneAudioVolume);
            }
        }

        m_fUIAudioVolume = value;
        foreach (var kvp in m_dicUIAudio)
        {
            for (int i = 0; i < kvp.Value.Count; i++)
            {
                kvp.Value[i].SetVolume(m_fUIAudioVolume);
            }
        }
    }

    private void PlayAudio(ResTable.ResAudio resInfo, Vector3 pos)
    {
        // The gates run in order: master switch, then the music or sound switch by type. A type
        // other than the three known ones passes the gates and then gets no channel from
        // GetChannel.
        if (!m_bEnableAudio)
        {
            return;
        }

        if (resInfo.type == (byte)AudioChannelType.BG)
        {
            if (!m_bEnableBg)
            {
                return;
            }
        }

        if (resInfo.type == (byte)AudioChannelType.SceneAudio || resInfo.type == (byte)AudioChannelType.UIAudio)
        {
            if (!m_bEnableSound)
            {
                return;
            }
        }

        AudioChannelSource cChannel = GetChannel((AudioChannelType)resInfo.type, resInfo.group);
        if (cChannel == null)
        {
            return;
        }

        // A busy channel that was taken over is stopped first. Its stop event lowers the priority
        // count before the new sound's start event raises it.
        if (cChannel.isPlaying)
        {
            cChannel.Stop();
        }

        cChannel.Play(resInfo, pos);
    }

    private void PlayAudio(ResTable.ResAudio resInfo, Transform trans)
    {
        if (!m_bEnableAudio)
        {
            return;
        }

        if (resInfo.type == (byte)AudioChannelType.BG)
        {
            if (!m_bEnableBg)
            {
                return;
            }
        }

        if (resInfo.type == (byte)AudioChannelType.SceneAudio || resInfo.type == (byte)AudioChannelType.UIAudio)
        {
            if (!m_bEnableSound)
            {
                return;
            }
        }

        AudioChannelSource cChannel = GetChannel((AudioChannelType)resInfo.type, resInfo.group);
        if (cChannel == null)
        {
            return;
        }

        if (cChannel.isPlaying)
        {
            cChannel.Stop();
        }

        cChannel.Play(resInfo, trans);
    }

    public void Play(int id)
    {
        PlayByPos(id, Vector3.zero);
    }

    public void PlayByPos(int id, Vector3 pos)
    {
        // Ids of zero or below mean no sound.
        if (id <= 0)
        {
            return;
        }

        var resInfo = DataReader<ResTable.ResAudio>.Get(id);
        if (resInfo == null)
        {
            return;
        }

        PlayAudio(resInfo, pos);
    }

    public void PlayByPosLmt(int id, Vector3 origin, Vector3 pos)
    {
        if (id <= 0)
        {
            return;
        }

        var resInfo = DataReader<ResTable.ResAudio>.Get(id);
        if (resInfo == null)
        {
            return;
        }

        // A max_dis of zero or less turns the check off. Otherwise the straight-line distance is
        // compared with the raw table value; for example, max_dis 15 with origin at zero and pos
        // (10,0,12) gives about 15.6, so the sound is skipped.
        if (resInfo.max_dis > 0)
        {
            if ((origin - pos).magnitude > resInfo.max_dis)
            {
                return;
            }
        }

        PlayAudio(resInfo, pos);
    }

    public void PlayByTrans(int id, Transform trans)
    {
        if (id <= 0)
        {
            return;
        }

        var resInfo = DataReader<ResTable.ResAudio>.Get(id);
        if (resInfo == null)
        {
            return;
        }

        PlayAudio(resInfo, trans);
    }

    public void Stop(int id)
    {
        if (id <= 0)
        {
            return;
        }

        var resInfo = DataReader<ResTable.ResAudio>.Get(id);
        if (resInfo == null)
        {
            return;
        }

        switch (resInfo.type)
        {
            case (byte)AudioChannelType.BG:
                // Music is stopped only when its current row has this id.
                if (m_cMusic != null && m_cMusic.audioId == resInfo.id)
                {
                    m_cMusic.Stop();
                }
                break;

            case (byte)AudioChannelType.SceneAudio:
                // Every scene channel holding this id is stopped, so overlapping plays of one
                // sound all end.
                foreach (var kvp in m_dicSceneAudio)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        if (kvp.Value[i].audioId == resInfo.id)
                        {
                            kvp.Value[i].Stop();
                        }
                    }
                }
                break;

            case (byte)AudioChannelType.UIAudio:
                foreach (var kvp in m_dicUIAudio)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        if (kvp.Value[i].audioId == resInfo.id)
                        {
                            kvp.Value[i].Stop();
                        }
                    }
                }
                break;
        }
    }

    public void Stop(AudioChannelType channelType)
    {
        switch (channelType)
        {
            // Channels are only stopped here, not destroyed, so the pools remain for reuse.
            case AudioChannelType.BG:
                if (m_cMusic != null)
                {
                    m_cMusic.Stop();
                }
                break;

            case AudioChannelType.SceneAudio:
                foreach (var kvp in m_dicSceneAudio)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        kvp.Value[i].Stop();
                    }
                }
                break;

            case AudioChannelType.UIAudio:
                foreach (var kvp in m_dicUIAudio)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        kvp.Value[i].Stop();
                    }
                }
                break;
        }
    }

    public void StopAll()
    {
        // With the maximum reset to -1, the stop events raised below leave the tracking alone
        // unless a row's priority is -1.
        m_nMaxPriority = -1;
        m_nMaxPrioritySourceCount = 0;

        if (m_cMusic != null)
        {
            m_cMusic.Stop();
        }

        foreach (var kvp in m_dicSceneAudio)
        {
            for (int i = 0; i < kvp.Value.Count; i++)
            {
                kvp.Value[i].Stop();
            }
        }

        foreach (var kvp in m_dicUIAudio)
        {
            for (int i = 0; i < kvp.Value.Count; i++)
            {
                kvp.Value[i].Stop();
            }
        }
    }

    /// <summary>
    /// The group index is the pool key for scene and UI sounds and is ignored for music.
    /// </summary>
    private AudioChannelSource GetChannel(AudioChannelType channelType, int layer)
    {
        AudioChannelSource cChannel = null;

        switch (channelType)
        {
            case AudioChannelType.BG:
                if (m_cMusic == null)
                {
                    // The music channel is created on first use and kept afterwards.
                    m_cMusic = new AudioChannelSource("bg");

                    AddListener(m_cMusic);
                }
                cChannel = m_cMusic;
                break;

            case AudioChannelType.SceneAudio:
                cChannel = GetChannel("scene_audio", m_dicSceneAudio, layer);
                break;

            case AudioChannelType.UIAudio:
                cChannel = GetChannel("ui_audio", m_dicUIAudio, layer);
                break;
        }

        return cChannel;
    }

    #region 音源监听

    /// <summary>
    /// Each channel is subscribed once, when GetChannel creates it.
    /// </summary>
    private void AddListener(AudioChannelSource source)
    {
        source.OnStartPlay += OnStartPlayAudio;
        source.OnStopPlay += OnStopPlayAudio;
    }

    private void OnStartPlayAudio(ResTable.ResAudio resInfo)
    {
        // A new, higher priority restarts the count, so the increment below makes it 1.
        if (resInfo.priority > m_nMaxPriority)
        {
            m_nMaxPrioritySourceCount = 0;
            m_nMaxPriority = resInfo.priority;
        }

        if (resInfo.priority == m_nMaxPriority)
        {
            m_nMaxPrioritySourceCount += 1;
        }

        // A count of 1 recomputes all three types, which covers a new top level where lower
        // channels must now duck. Otherwise only the starting sound's type is refreshed so its new
        // channel gets its ducked or full volume. Example: a priority 2 sound plays and a priority
        // 5 sound starts, giving count 1, so the priority 2 sound drops to its rate. A second
        // priority 5 sound makes the count 2, and only its own type is refreshed.
        if (m_nMaxPrioritySourceCount == 1)
        {
            UpdateVolume();
        }
        else
        {
            switch (resInfo.type)
            {
                case (byte)AudioChannelType.BG:
                    SetVol(AudioChannelType.BG, m_fBGVolume);
                    break;

                case (byte)AudioChannelType.SceneAudio:
                    SetVol(AudioChannelType.SceneAudio, m_fSceneAudioVolume);
                    break;

                case (byte)AudioChannelType.UIAudio:
                    SetVol(AudioChannelType.UIAudio, m_fUIAudioVolume);
                    break;
            }
        }
    }

    private void OnStopPlayAudio(ResTable.ResAudio resInfo)
    {
        // Stops below the top priority do not change the tracking.
        if (resInfo.priority == m_nMaxPriority)
        {
            m_nMaxPrioritySourceCount -= 1;
            // When the last top-priority sound ends, the next level is found by rescanning; the
            // stopped channel has already cleared its row, so it is not counted. With nothing
            // playing, the scan gives -1 and a count of 0. Volumes are then recomputed so channels
            // at the new top level are no longer ducked.
            if (m_nMaxPrioritySourceCount <= 0)
            {
                m_nMaxPriority = GetMaxPriority();
                m_nMaxPrioritySourceCount = GetPriorityCount(m_nMaxPriority);

                UpdateVolume();
            }
        }
    }

    private void UpdateVolume()
    {
        SetVol(AudioChannelType.BG, m_fBGVolume);
        SetVol(AudioChannelType.SceneAudio, m_fSceneAudioVolume);
        SetVol(AudioChannelType.UIAudio, m_fUIAudioVolume);
    }

    /// <summary>
    /// Counts channels that hold a row at exactly this priority across the music, scene and UI
    /// channels, judged by the held row rather than the AudioSource state.
    /// </summary>
    public int GetPriorityCount(int priority)
    {
        int cnt = 0;
        if (m_cMusic != null && m_cMusic.isPlaying && m_cMusic.resInfo.priority == priority)
        {
            cnt++;
        }

        foreach (var kvp in m_dicSceneAudio)
        {
            var lst = kvp.Value;
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].isPlaying && lst[i].resInfo.priority == priority)
                {
                    cnt++;
                }
            }
        }

        foreach (var kvp in m_dicUIAudio)
        {
            var lst = kvp.Value;
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].isPlaying && lst[i].resInfo.priority == priority)
                {
                    cnt++;
                }
            }
        }

        return cnt;
    }

    public int GetMaxPriority()
    {
        // Stays -1 when no channel holds a row.
        int maxPriority = -1;
        if (m_cMusic != null)
        {
            maxPriority = GetMaxPriority(maxPriority, m_cMusic);
        }

        foreach (var kvp in m_dicSceneAudio)
        {
            var lst = kvp.Value;
            for (int i = 0; i < lst.Count; i++)
            {
                maxPriority = GetMaxPriority(maxPriority, lst[i]);
            }
        }

        foreach (var kvp in m_dicUIAudio)
        {
            var lst = kvp.Value;
            for (int i = 0; i < lst.Count; i++)
            {
                maxPriority = GetMaxPriority(maxPriority, lst[i]);
            }
        }

        return maxPriority;
    }

    /// <summary>
    /// A channel only raises the running maximum while it holds a row.
    /// </summary>
    private int GetMaxPriority(int priority, AudioChannelSource source)
    {
        if (source.isPlaying && source.resInfo.priority > priority)
        {
            return source.resInfo.priority;
        }

        return priority;
    }

    #endregion

    #region 通道相关

    /// <summary>
    /// Each group's list is kept in order of assignment: the chosen channel is removed and appended
    /// at the end, so index 0 is the channel assigned longest ago.
    /// </summary>
    private AudioChannelSource GetChannel(string name, Dictionary<int, List<AudioChannelSource>> dic, int layer)
    {
        AudioChannelSource cChannel = null;

        List<AudioChannelSource> lstSource = null;
        dic.TryGetValue(layer, out lstSource);
        if (lstSource == null)
        {
            lstSource = new List<AudioChannelSource>();
            dic.Add(layer, lstSource);
        }

        int i = 0;
        // The first idle channel in the list is reused.
        for (i = 0; i < lstSource.Count; i++)
        {
            if (lstSource[i].isPlaying == false)
            {
                cChannel = lstSource[i];
                break;
            }
        }

        if (cChannel != null)
        {
            lstSource.RemoveAt(i);
        }
        else
        {
            // A cap of 0, or a group with no row, falls back to 2. Example: with cap 2 and list
            // [A, B] both busy, A is taken over and the list becomes [B, A].
            int maxCount = m_arrGroupCount[layer];
            if (maxCount <= 0)
            {
                maxCount = DefaultMaxCount;
            }
            if (lstSource.Count < maxCount)
            {
                // New channels are named after the pool and group, for example scene_audio_3.
                cChannel = new AudioChannelSource(name + "_" + layer);

                AddListener(cChannel);
            }
            else
            {
                cChannel = lstSource[0];
                lstSource.RemoveAt(0);
            }
        }

        lstSource.Add(cChannel);

        return cChannel;
    }

    #endregion
}
