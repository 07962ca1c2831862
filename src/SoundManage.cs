/*
 * Holds one lazily created instance that drives three AudioSources, each found by GameObject name
 * on first use and then cached: effects on "SoundSource", music on "BGSoundSource" and the UI
 * source on "2D Camera". Effects play from the ResourceManager cache at once or load in a
 * coroutine, and music always loads in a coroutine on MainGame. Each request records its path
 * before loading, and each coroutine compares that field after the load, so only the latest
 * request of each kind plays. Two mute flags gate requests and are checked again when loads
 * finish. If a source object is missing, calls return without sound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Runtime;
using SolroVo;


public class SoundManage
{
    bool m_isStopSound                        = false;
    AudioSource m_curPlaySound                = null;
    AudioSource m_curUISound                  = null;
    /// <summary>
    /// canReplace of the last accepted effect. The value 0 makes the playing effect block later
    /// requests whose canReplace is 1.
    /// </summary>
    int mLastCanReplace                       = 1;
    string m_Soundpath                        = string.Empty;
    float m_soundVolume                       = 1.0f;

    bool m_isStopBGSound                      = false;
    AudioSource m_curPlayBGSound              = null;
    float m_BGSoundVolume                     = 1.0f;
    string m_BGSoundpath                      = string.Empty;

    /// <summary>
    /// Runs effect loads. Music loads run on MainGame.Singleton instead.
    /// </summary>
    static SingletonCoroutine ms_Coroutine = new SingletonCoroutine();
    static private SoundManage m_instance = null;

    #region Audio属性
    /// <summary>
    /// Created on first access and kept for the whole run.
    /// </summary>
    static public SoundManage Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new SoundManage();
            }
            return m_instance;
        }
    }

    public bool StopSound
    {
        get { return m_isStopSound; }
        set
        {
            // Acts only on a change. Effects already playing on the effect source keep playing,
            // and muting only blocks new PlaySound calls.
            if (m_isStopSound != value)
            {
                m_isStopSound = value;

                if (null == m_curUISound)
                {
                    GameObject source = GameObject.Find("2D Camera");
                    m_curUISound = source == null ? null : source.GetComponent<AudioSource>();
                }

                if (null != m_curUISound)
                {
                    // If the UI source isn't found, only the flag changes. Otherwise NGUI volume
                    // drops to 0 while muted and is restored from SoundVolume on unmute, which
                    // picks up any volume set meanwhile.
                    m_curUISound.enabled = !value;

                    if (m_curUISound.enabled)
                    {
                        NGUITools.soundVolume = SoundVolume;
                    }
                    else
                    {
                        NGUITools.soundVolume = 0.0f;
                    }
                }
            }
        }
    }

    public float SoundVolume
    {
        get { return m_soundVolume; }
        set
        {
            if (m_soundVolume != value)
            {
                m_soundVolume = value;
            }

            // The value is always stored but reaches NGUI only while unmuted. Effects get it
            // through PlaySound_ when they start, not while playing.
            if (!m_isStopSound)
            {
                NGUITools.soundVolume = value;
            }
        }
    }

    public bool StopBGSound
    {
        get { return m_isStopBGSound; }
        set
        {
            if (m_isStopBGSound == value)
            {
                return;
            }

            m_isStopBGSound = value;
            if (m_isStopBGSound)
            {
                if (null != m_curPlayBGSound && m_curPlayBGSound.isPlaying)
                {
                    // Pausing keeps the clip assigned, so unmuting takes the Play branch below
                    // without reloading.
                    m_curPlayBGSound.Pause();
                }
            }
            else
            {
                if (null != m_curPlayBGSound && null != m_curPlayBGSound.clip)
                {
                    if (!m_curPlayBGSound.isPlaying)
                    {
                        m_curPlayBGSound.Play();
                    }
                }
                else
                {
                    // No clip is loaded, for example when PlayBGSound ran while muted and
                    // only recorded the path, so the remembered path is loaded now.
                    PlayBGSound(m_BGSoundpath);
                }
            }
        }
    }

    /// <summary>
    /// Write-only. The value applies at once if the music source is known; otherwise it is stored
    /// and applied by Cor_PlayBGSound when a track starts.
    /// </summary>
    public float BGSoundVolume
    {
        set
        {
            if (m_BGSoundVolume == value)
            {
                return;
            }

            m_BGSoundVolume = value;
            if (m_curPlayBGSound != null)
            {
                m_curPlayBGSound.volume = m_BGSoundVolume;
            }
        }
    }

    #endregion


    public void PlaySound(string path, bool isloop = false, int canReplace = 1, int dynamicObjUID = 0)
    {
        // Unlike music, a muted effect request is dropped completely and its path isn't recorded.
        if (m_isStopSound)
        {
            return;
        }

        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        if (m_curPlaySound == null)
        {
            GameObject source = GameObject.Find("SoundSource");
            m_curPlaySound = source == null ? null : source.GetComponent<AudioSource>();
            if (null == m_curPlaySound)
            {
                return;
            }
        }

        // Example: an effect requested with canReplace 0 is playing. A new request with canReplace
        // 1 is ignored, but one with canReplace 0 replaces it. Once the source stops, any request
        // plays.
        if(m_curPlaySound.isPlaying && mLastCanReplace == 0 && canReplace == 1)
        {
            return;
        }

        // Recorded before loading so that Cor_PlaySound can tell whether its clip is still the
        // latest request.
        m_Soundpath = path;
        mLastCanReplace = canReplace;

        // A cache hit plays at once. A miss loads asynchronously and plays later unless muted or
        // replaced by a newer request by then.
        UnityEngine.Object obj = ResourceManager.Instance.LoadResourceFromCache(path, 10f); 
        if (obj != null)
        {
            PlaySound_(obj as AudioClip, isloop, canReplace, dynamicObjUID);
        }
        else
        {
            ms_Coroutine.RunCoroutine(Cor_PlaySound(path, isloop, canReplace, dynamicObjUID));
        }
    }

    public void PlaySoundBytes(byte[] data)
    {
        // The buffer layout is three 4-byte ints followed by 4-byte float samples. The first int
        // goes to AudioClip.Create as the sample length, the second as the channel count and the
        // third as the frequency.
        if (data == null || data.Length < 12)
        {
            Debug.LogError("PlaySoundBytes data is null");
            return;
        }

        int samplerate = 0;
        int nChannel = 0;
        int nFrequency = 0;
        byte[] bt = new byte[4];
        // Example: a 52-byte buffer gives (52 - 12) / 4 = 10 samples.
        float[] floatData = new float[(data.Length - 12) / 4];
        int nPos = 0;
        for (int i = 0; i < data.Length; i += 4)
        {
            bt[0] = data[i + 0];
            bt[1] = data[i + 1];
            bt[2] = data[i + 2];
            bt[3] = data[i + 3];

            // The first three words fill the header, and each later word fills the next sample
            // slot.
            if (i == 0)
            {
                samplerate = BitConverter.ToInt32(bt, 0);
            }
            else if (i == 4)
            {
                nChannel = BitConverter.ToInt32(bt, 0);
            }
            else if (i == 8)
            {
                nFrequency = BitConverter.ToInt32(bt, 0);
            }
            else
            {
                floatData[nPos] = BitConverter.ToSingle(bt, 0);
                nPos ++;
            }
        }

        AudioClip clip = AudioClip.Create("myvoice", samplerate, nChannel, nFrequency, false);
        clip.SetData(floatData, 0);

        if (m_curPlaySound == null)
        {
            GameObject source = GameObject.Find("SoundSource");
            m_curPlaySound = source == null ? null : source.GetComponent<AudioSource>();
            if (null == m_curPlaySound)
                return;
        }

        // Plays at full volume. It doesn't check StopSound or use SoundVolume, and it bypasses the
        // canReplace check.
        m_curPlaySound.volume = 1.0f;
        m_curPlaySound.clip = clip;
        m_curPlaySound.loop = false;
        m_curPlaySound.Play();
    }

    /// <summary>
    /// Expects m_curPlaySound to be resolved already, which PlaySound does before calling. A null
    /// clip, from a failed load or a non-audio object, leaves the current sound untouched.
    /// </summary>
    public void PlaySound_(AudioClip clip, bool isloop, int bindActorID, int dynamicObjUID)
    {
        if (clip != null)
        {
            m_curPlaySound.volume = m_soundVolume;
            m_curPlaySound.clip = clip;
            m_curPlaySound.loop = isloop;
            m_curPlaySound.Play();
        }
    }

    IEnumerator Cor_PlaySound(string path, bool isloop, int bindActorID, int dynamicObjUID)
    {
        var async_data = ResourceManager.AsyncLoadObjectData.Create();
        var e = ResourceManager.Instance.LoadResourceAsync(path, async_data, null, true, 60f);
        // Steps the loader by hand and forwards each yield, so the load runs inside this
        // coroutine.
        while (e.MoveNext())
        {
            yield return e.Current;
        }

        AudioClip clip = async_data.m_obj as AudioClip;
        // The clip reference is taken before the load data is released.
        async_data.Release();

        // Mute is checked again because it may have been switched on while the clip was loading;
        // a newer effect requested meanwhile also discards this clip.
        if (!m_isStopSound && path == m_Soundpath)
        {
            PlaySound_(clip, isloop, bindActorID, dynamicObjUID);
        }

    }
    //背景音乐
    public void PlayBGSound(string path)
    {
        // The source lookup happens before the path check. With no music source, even the path
        // isn't recorded.
        if (m_curPlayBGSound == null)
        {
            GameObject source = GameObject.Find("BGSoundSource");
            m_curPlayBGSound = source == null ? null : source.GetComponent<AudioSource>();
            if (null == m_curPlayBGSound)
            {
                return;
            }
        }

        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        // The same path is restarted only when not playing, for example after EndBGSound or a
        // pause.
        if (string.Compare(m_BGSoundpath, path) == 0 && m_curPlayBGSound.isPlaying)
        {
            return;
        }

        m_BGSoundpath = path;

        // While muted, the track is stopped and its clip is cleared, but the path is kept.
        // StopBGSound(false) then finds no clip and loads this path.
        if (m_isStopBGSound)
        {
            m_curPlayBGSound.Stop();
            m_curPlayBGSound.clip = null;
            return;
        }

        MainGame.Singleton.StartCoroutine(Cor_PlayBGSound(path)); 
    }

    public void EndBGSound()
    {
        // Stops without forgetting m_BGSoundpath, so a later PlayBGSound with the same path passes
        // the check at 430 and reloads.
        if (m_curPlayBGSound != null)
        {
            m_curPlayBGSound.Stop();
        }
    }

    public void EndSound()
    {
        if (m_curPlaySound != null)
        {
            m_curPlaySound.Stop();
        }
    }

    IEnumerator Cor_PlayBGSound(string path)
    {
        var async_data = ResourceManager.AsyncLoadObjectData.Create();
        var e = ResourceManager.Instance.LoadResourceAsync(path, async_data, null, true, 0f);
        while (e.MoveNext())
        {
            yield return e.Current;
        }

        AudioClip audioClip = async_data.m_obj as AudioClip;
        async_data.Release();

        // Muting during the load, or a newer track requested meanwhile, discards the clip; the
        // path stays remembered for unmuting.
        if (m_isStopBGSound || path != m_BGSoundpath)
        {
            yield break;
        }

        // Volume is applied as the track starts. Music always loops.
        if (null != audioClip && m_curPlayBGSound != null)
        {
            m_curPlayBGSound.volume = m_BGSoundVolume;
            m_curPlayBGSound.clip = audioClip;
            m_curPlayBGSound.loop = true;
            m_curPlayBGSound.Play();
        }
    }
}
