/*
 * Bundles a tip type with an optional data payload and a Result flag, which the constructor always
 * starts at false.
 */
namespace Wellavio.Teacher.Core
{
    public struct PromptPageData
    {
        public TipType Type { get; set; }
        public object Data { get; set; }

        public bool Result { get; set; }
        public PromptPageData(TipType type, object data = null)
        {
            Type = type;
            Data = data;
            Result = false;
        }

    }


}
