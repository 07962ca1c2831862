/*
 * Plays one clip on this GameObject's own AudioSource, which is added if absent. The clip is
 * loaded asynchronously by URL, starting at Start unless global effects are muted. Each accepted
 * request increments _playSeq. The load coroutine captures that number and drops its clip if a
 * newer request arrived or mute was switched on. Volume is the local Volume times
 * SoundManage.SoundVolume at play time. After OnDestroy, requests are ignored.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SolroVo;

public class SoundPlay : MonoBehaviour {
    public string URL = null;
    public bool LoopAudio = false;
    public float DelayPlaySecs = 0;
    private AudioSource _source;
    public float Volume = 1.0f;
    private bool IsDestroy = false;
    /// <summary>
    /// Request counter; only the coroutine holding the current value may play.
    /// </summary>
    private int _playSeq = 0;

    /// <summary>
    /// Finds or adds the AudioSource on first use and then caches it.
    /// </summary>
    AudioSource m_source
    {
        get
        {
            if (_source == null)
            {
                _source = this.gameObject.GetComponent<AudioSource>();
            }
            if (null == _source)
            {
                _source = this.gameObject.AddComponent<AudioSource>();
            }
            return _source;

        }
    }
    void Start()
    { 
        if (SoundManage.Instance.StopSound)
        {
            return;
        }

        PlayAudio(URL, LoopAudio);
    }

    void OnDestroy()
    {
        IsDestroy = true;
    }
    public void PlayAudio(string url, bool loop = false, bool force = false)
    {
        if (IsDestroy)
        {
            return ;
        }

        // Clearing URL makes the same-url check below fail, so a playing clip restarts.
        if (force)
        {
            URL = null;
        }

        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        if (SoundManage.Instance.StopSound)
        {
            return;
        }

        // A repeat of the clip already playing is ignored. A finished or stopped one reloads.
        if (url == URL && m_source.isPlaying)
        {
            return;
        }
        StopPlay();
        _playSeq++;
        URL = url;
        LoopAudio = loop;
        // Coroutines can't start on an inactive object, so URL is still recorded but nothing loads
        // until PlayAudio runs again while the object is active.
        if (NGUITools.GetActive(gameObject))
        {
            StartCoroutine(DownloadAudioSourceAndPlay());
        }
    }

    IEnumerator DownloadAudioSourceAndPlay()
    {
        bool isError = false;
        int seq = _playSeq;

        var async_data = ResourceManager.AsyncLoadObjectData.Create();
        // Reads the URL field, set just before the coroutine started. A later request changes it,
        // but it also changes _playSeq, which discards this load.
        var e = ResourceManager.Instance.LoadResourceAsync(URL, async_data, null, true, 60f);
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        AudioClip audioClip = async_data.m_obj as AudioClip;
        async_data.Release();

        // Mute switched on during the load, or a newer request, discards the clip.
        if (SoundManage.Instance.StopSound || seq != _playSeq)
        {
            yield break;
        }

        if (!isError && m_source != null)
        {
            if (m_source.isPlaying)
            {
                m_source.Stop();
                m_source.clip = null;
            }
            if (null != audioClip)
            {
                m_source.clip = audioClip;
                m_source.loop = LoopAudio;
                m_source.volume = Volume * SoundManage.Instance.SoundVolume;
                // DelayPlaySecs applies only to loads. PlayAgain restarts with no delay.
                if (DelayPlaySecs > 0)
                {
                    m_source.PlayDelayed(DelayPlaySecs);
                }
                else
                {
                    m_source.Play();
                }
            }
        }
    }

    public bool IsPlaying()
    {
        return m_source.isPlaying;
    }

    public void StopPlay()
    {
        // Clears the clip only while playing, so a finished clip stays assigned for PlayAgain.
        if (m_source.isPlaying)
        {
            m_source.Stop();
            m_source.clip = null;
        }
    }

    /// <summary>
    /// 播放重读
    /// </summary>
    public void PlayAgain()
    {
        // Replays the assigned clip from the start without reloading or checking mute.
        if (null == m_source.clip)
        {
            return;
        }

        m_source.Stop();
        m_source.Play();
    }
}
