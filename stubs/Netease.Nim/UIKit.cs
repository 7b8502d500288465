// Stand-in for the Netease NIM UI kit and the Aimnext UI helpers (not served here): teams by id, options and the resource map.
using System.Collections.Generic;
using Android.Runtime;
using Com.Netease.Nimlib.Sdk.Team.Model;
using Java.Interop;

namespace Com.Netease.Nim.Uikit.Api
{
    public interface ITeamProvider : IJavaObject, IJavaPeerable
    {
        ITeam GetTeamById(string teamId);
    }

    [Register("com/netease/nim/uikit/api/UIKitOptions", DoNotGenerateAcw = true)]
    public class UIKitOptions : Java.Lang.Object
    {
    }

    [Register("com/netease/nim/uikit/api/NimUIKit", DoNotGenerateAcw = true)]
    public class NimUIKit : Java.Lang.Object
    {
        public static ITeamProvider TeamProvider { get; } = new MemoryTeamProvider();

        /// <summary>Teams known to this device, made on first lookup (named by their id: there is no team data here).</summary>
        sealed class MemoryTeamProvider : Java.Lang.Object, ITeamProvider
        {
            readonly Dictionary<string, ITeam> teams = new Dictionary<string, ITeam>();

            public ITeam GetTeamById(string teamId)
            {
                if (string.IsNullOrEmpty(teamId))
                    return null;
                lock (teams)
                {
                    if (!teams.TryGetValue(teamId, out var team))
                        teams[teamId] = team = new Team(teamId, teamId);
                    return team;
                }
            }
        }

        sealed class Team : Java.Lang.Object, ITeam
        {
            public Team(string id, string name)
            {
                Id = id;
                Name = name;
            }

            public string Id { get; }
            public string Name { get; }
        }
    }
}

namespace Com.Aimnext.Nim.Uikit.Utils.Helper
{
    [Register("com/aimnext/nim/uikit/utils/helper/AimCache", DoNotGenerateAcw = true)]
    public class AimCache : Java.Lang.Object
    {
        /// <summary>The drawables the chat UI shows (input buttons, avatars), by name.</summary>
        static IDictionary<string, Java.Lang.Integer> resourceMap;

        public static void SetResourceMap(IDictionary<string, Java.Lang.Integer> map) => resourceMap = map;
    }
}
