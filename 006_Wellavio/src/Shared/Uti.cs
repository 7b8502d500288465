/*
 * Two static helpers: a network check that counts only full internet access as online, and a
 * generic wrapper over Newtonsoft JSON parsing.
 */
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace Wellavio.Teacher.Core
{
    public static class Uti
    {
        public static bool CheckNetworkStatus()
        {
            // Local or constrained access gives false, as does no connection.
            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }

        public static T JsonToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
