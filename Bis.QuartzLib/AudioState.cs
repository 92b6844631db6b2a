namespace Bis.QuartzLib
{
    /// <summary>
    /// 音频播放状态枚举
    /// </summary>
    public enum AudioState
    {        
        /// <summary>
        /// 错误
        /// </summary>
        Error = 0,

        /// <summary>
        /// 播放中
        /// </summary>
        Playing = 1,

        /// <summary>
        /// 暂停中
        /// </summary>
        Paused = 2,

        /// <summary>
        /// 停止
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// 准备
        /// </summary>
        Ready = 4
    }
}
