namespace JALBETIX.CALMEZA81
{
    /// <summary>
    /// 亚音频组别：ZalriLinDataLib.subAudio 的第一个下标
    /// </summary>
    public enum SubAudioSets
    {
        RxSubAudio = 0,//接收亚音频（解码）
        TxSubAudio = 1//发射亚音频（编码）
    }
}
