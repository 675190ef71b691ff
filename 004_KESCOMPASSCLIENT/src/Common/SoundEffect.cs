/*
 * Plays the Windows Hand system sound to signal that an operation failed.
 */
using System.Media;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 操作の結果を知らせる音
    /// </summary>
    public static class SoundEffect
    {
        /// <summary>エラーの音を鳴らす</summary>
        public static void PlayError()
        {
            SystemSounds.Hand.Play();
        }
    }
}
