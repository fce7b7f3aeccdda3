using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds through AudioSources on its object: one looping background source and
/// a pool of sources for one-shot effects. Clips are "audio/&lt;name&gt;" resources; a missing clip
/// plays nothing. closeBack mutes the background, closeMusic the effects; both are kept in the
/// player's settings (PlayerSetting.AudioBg / AudioSound).
/// </summary>
public class AudioManager : MonoBehaviour
{
    private static AudioManager m_instance;

    public bool closeBack
    {
        get { return !Singleton<PlayerSetting>.Instance.AudioBg; }
        set { Singleton<PlayerSetting>.Instance.AudioBg = !value; }
    }

    public bool closeMusic
    {
        get { return !Singleton<PlayerSetting>.Instance.AudioSound; }
        set { Singleton<PlayerSetting>.Instance.AudioSound = !value; }
    }

    private AudioSource m_back;
    private float m_backVol = 1f;
    private float m_allVol = 1f;
    private List<AudioSource> m_sounds = new List<AudioSource>();

    /// <summary>
    /// The one GameCenter adds; made on a kept object if asked for before that.
    /// </summary>
    public static AudioManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                GameObject go = new GameObject("AudioManager");
                DontDestroyOnLoad(go);
                go.AddComponent<AudioManager>();
            }
            return m_instance;
        }
    }

    private void Awake()
    {
        m_instance = this;
        m_back = gameObject.AddComponent<AudioSource>();
        m_back.loop = true;
    }

    private AudioClip GetClip(string name)
    {
        return Singleton<ResMgr>.Instance.GetObj("audio/" + name) as AudioClip;
    }

    public void PlaySoundOnce(string name, float vol = 1f)
    {
        if (closeMusic)
            return;
        AudioClip clip = GetClip(name);
        if (clip == null)
            return;
        AudioSource source = m_sounds.Find(s => !s.isPlaying);
        if (source == null)
        {
            source = gameObject.AddComponent<AudioSource>();
            m_sounds.Add(source);
        }
        source.clip = clip;
        source.volume = vol * m_allVol;
        source.Play();
    }

    /// <summary>
    /// Replaces the background loop; while closeBack is set it is kept but not played.
    /// </summary>
    public void PlaySoundBack(string name, float vol = 1f)
    {
        m_back.Stop();
        m_back.clip = GetClip(name);
        m_backVol = vol;
        m_back.volume = vol * m_allVol;
        if (!closeBack && m_back.clip != null)
            m_back.Play();
    }

    public void StopSoundBack()
    {
        m_back.Stop();
        m_back.clip = null;
    }

    /// <summary>
    /// Stops the background and every effect at once (there is no sound to fade over fadeTime).
    /// </summary>
    public void StopAllSound(float fadeTime)
    {
        StopSoundBack();
        foreach (AudioSource source in m_sounds)
        {
            source.Stop();
        }
    }

    public void CloseBack(bool close)
    {
        closeBack = close;
        if (close)
            m_back.Stop();
        else if (m_back.clip != null && !m_back.isPlaying)
            m_back.Play();
    }

    /// <summary>
    /// Scales every volume, e.g. 0.1 while voice chat plays, 1 to restore.
    /// </summary>
    public void SetAllAudioVol(float vol)
    {
        m_allVol = vol;
        m_back.volume = m_backVol * vol;
    }
}
