using System;
using System.Media;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 播放声音文件
    /// </summary>
    public static class Sound
    {
        private static SoundPlayer player;

        public static bool Play(string fileName, PlaySoundFlags flags)
        {
            try
            {
                if (player != null) player.Stop();
                player = new SoundPlayer(fileName);
                if ((flags & PlaySoundFlags.SND_LOOP) == PlaySoundFlags.SND_LOOP) player.PlayLooping();
                else if ((flags & PlaySoundFlags.SND_ASYNC) == PlaySoundFlags.SND_ASYNC) player.Play();
                else player.PlaySync();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
