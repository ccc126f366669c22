using System;
using System.IO;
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
                if (!File.Exists(fileName)) return false;
                // 先同步载入,载入错误在此处返回 false 而不是出现在异步播放线程中
                player = new SoundPlayer(Path.GetFullPath(fileName));
                player.Load();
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
