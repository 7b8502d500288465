// Stand-in for Xamarin.Essentials (the served package only throws off a device): the device's network, internet over Wi-Fi unless the host changes it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public enum ConnectionProfile
    {
        Unknown,
        Bluetooth,
        Cellular,
        Ethernet,
        WiFi
    }

    public static class Connectivity
    {
        private static NetworkAccess _networkAccess = NetworkAccess.Internet;
        private static ConnectionProfile[] _connectionProfiles = { ConnectionProfile.WiFi };

        public static NetworkAccess NetworkAccess => _networkAccess;

        public static IEnumerable<ConnectionProfile> ConnectionProfiles => _connectionProfiles;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>
        /// Not in Xamarin.Essentials: the device host (or a test) switches the network here. A
        /// change raises ConnectivityChanged on the calling thread.
        /// </summary>
        public static void SetNetwork(NetworkAccess networkAccess, params ConnectionProfile[] connectionProfiles)
        {
            if (networkAccess == _networkAccess && connectionProfiles.SequenceEqual(_connectionProfiles))
            {
                return;
            }
            _networkAccess = networkAccess;
            _connectionProfiles = connectionProfiles.ToArray();
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(_networkAccess, _connectionProfiles));
        }
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> connectionProfiles)
        {
            NetworkAccess = access;
            ConnectionProfiles = connectionProfiles;
        }

        public NetworkAccess NetworkAccess { get; }

        public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }
}
