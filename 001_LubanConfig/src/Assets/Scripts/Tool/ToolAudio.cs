/*
 * Plays background music and sound effects through two AudioSources kept in static fields shared
 * by every caller. InitAudioSource must supply both sources before any play or stop call. Each
 * play call replaces the current clip on its source, so a new effect cuts off the one playing.
 * Music always loops, while effects loop only when asked.
 */
using UnityEngine;

namespace Tool
{
    /// <summary>
    /// 声音工具：背景音乐与音效各用一个 AudioSource，声音在 Resources/Audio 下
    /// </summary>
    public class ToolAudio
    {
        private static AudioSource sBgmSource;
        private static AudioSource sEffectSource;

        public static void InitAudioSource(AudioSource bgmSource, AudioSource effectSource)
        {
            sBgmSource = bgmSource;
            sEffectSource = effectSource;
        }

        public static void PlayBGMAudio(string name)
        {
            sBgmSource.clip = Resources.Load<AudioClip>("Audio/" + name);
            sBgmSource.loop = true;
            sBgmSource.Play();
        }

        public static void PlayEffectAudio(string name, bool loop = false)
        {
            sEffectSource.clip = Resources.Load<AudioClip>("Audio/" + name);
            sEffectSource.loop = loop;
            sEffectSource.Play();
        }

        public static void StopEffectAudio()
        {
            sEffectSource.Stop();
        }
    }
}
