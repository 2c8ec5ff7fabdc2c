// Stand-in for the DarkTonic MasterAudio store asset. There is no sound device: what would play is
// printed, such as "[SE] クリック音" or "[BGM] 戦時体制".
using System;
using System.Globalization;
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

    // The volumes that the sliders set; the next slider that opens shows them. They are kept
    // between runs in one file in the working folder, read when the player starts.
    public static class PersistentAudioSettings
    {
        const string File = "audiosettings.txt";

        public static float MusicVolume
        {
            get { return MasterAudio.PlaylistMasterVolume; }
            set { MasterAudio.PlaylistMasterVolume = value; Save(); }
        }

        public static float MixerVolume
        {
            get { return MasterAudio.MasterVolumeLevel; }
            set { MasterAudio.MasterVolumeLevel = value; Save(); }
        }

        public static void Load()
        {
            if (!System.IO.File.Exists(File)) { return; }
            string[] v = System.IO.File.ReadAllText(File).Split(' ');
            MasterAudio.PlaylistMasterVolume = float.Parse(v[0], CultureInfo.InvariantCulture);
            MasterAudio.MasterVolumeLevel = float.Parse(v[1], CultureInfo.InvariantCulture);
        }

        static void Save()
        {
            System.IO.File.WriteAllText(File, MasterAudio.PlaylistMasterVolume.ToString(CultureInfo.InvariantCulture)
                + " " + MasterAudio.MasterVolumeLevel.ToString(CultureInfo.InvariantCulture));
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
