/*
 * Dictation forms 0 to 3, pairing a word or voice prompt with input or selection.
 */
namespace Wellavio.Teacher.Core
{
	public enum DictationForm
	{
		Word_Input = 0,
		Word_Select = 1,
		Voice_Input = 2,
		Voice_Select = 3
	}
}
