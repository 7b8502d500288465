/*
 * Internal editing contract: append text, clear, or remove from the end.
 */
namespace Wellavio.Shared.Interface
{
    interface ITextEditable
    {
        void AddText(string text);
        void Clear();
        void RemoveEnd();
    }
}
