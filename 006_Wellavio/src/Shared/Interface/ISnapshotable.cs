using System;

namespace Wellavio.Shared.Interface
{
    public interface ISnapshotable
    {
        /// <summary>
        /// Takes the path, zoom flag and gray flag, plus a callback told whether the save
        /// succeeded.
        /// </summary>
        Func<string, bool, bool, Action<bool>, bool> OnSnapshot { get; set; }  // 函数签名：path, zoom, gray, snapshoted(save path)
    }
}
