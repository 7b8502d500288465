namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The outcome of a service call: its state and a status key with a value.
    /// </summary>
    public class PendingData<T1, T2>
    {
        public PendingDataState State { get; set; }

        public KeyValue ExtraKeyValue { get; set; }

        public class KeyValue
        {
            public T1 Key { get; set; }

            public T2 Value { get; set; }
        }
    }
}
