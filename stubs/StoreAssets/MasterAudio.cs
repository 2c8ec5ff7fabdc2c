// Stand-in for the DarkTonic MasterAudio store asset. There is no sound device: what would play is
// printed, such as "[SE] クリック音" or "[BGM] 戦時体制".
using System;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public static class MasterAudio
    {
        public static float MasterVolumeLevel = 1f;
        public static float PlaylistMasterVolume = 1f;

        public static void PlaySound(string sType, float volumePercentage, float? pitch, float delaySoundTime, string variationName)
        {
            Console.WriteLine("[SE] " + variationName);
        }

        public static void TriggerPlaylistClip(string clipName)
        {
            Console.WriteLine("[BGM] " + clipName);
        }

        public static void StopPlaylist()
        {
            Console.WriteLine("[BGM] 停止");
        }
    }

    // The volumes that the sliders set; the next slider that opens shows them.
    public static class PersistentAudioSettings
    {
        public static float MusicVolume
        {
            get { return MasterAudio.PlaylistMasterVolume; }
            set { MasterAudio.PlaylistMasterVolume = value; }
        }

        public static float MixerVolume
        {
            get { return MasterAudio.MasterVolumeLevel; }
            set { MasterAudio.MasterVolumeLevel = value; }
        }
    }

    public class PlaylistController : MonoBehaviour
    {
        public void ChangePlaylist(string playlistName, bool playFirstClip)
        {
            if (playFirstClip) { Console.WriteLine("[BGM] " + playlistName); }
        }
    }
}
