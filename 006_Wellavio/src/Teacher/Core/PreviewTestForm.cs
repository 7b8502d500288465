/*
 * Seven test forms numbered 0 to 6, each mapping between Chinese, English, audio, text or images,
 * or asking for spelling.
 */
namespace Wellavio.Teacher.Core
{
	public enum PreviewTestForm
	{
		ChineseToEnglish = 0,
		EnglishToChinese = 1,
		Spell = 2,
		AudioToText = 3,
		AudioToImage = 4,
		TextToImage = 5,
		TextToAudio = 6
	}
}
