namespace Wellavio.Shared.Model
{
    public enum TalkieTitleDisplayType //晨读标题的模式
    {
        /// <summary>
        /// Values 2 to 4 add an image, with a recording, an explanatory audio, or both.
        /// </summary>
        DisplayOnly = 0,    //仅展示
        NeedRecord = 1,     //需要录
        ImageWithRecord = 2,    //图片带录音
        ImageWithAudio = 3, //图片带说明录音
        ImageWithAudioAndRecord = 4,    //图片带说明录音和课堂录音
    }
}
