/*
 * One download entry: identifier, status, destination path, progress and a mobile-network flag; as
 * an INotifyPropertyChanged it can raise change events for bound views.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Wellavio.Shared.Interface
{
    public interface IDownloadItem : INotifyPropertyChanged
    {
        string Identifier { get; set; }
        DownloadStatus Status { get; set; }
        string DestPath { get; set; }
        double Progress { get; set; }
        bool AllowMobileNet { get; set; }

    }
}
