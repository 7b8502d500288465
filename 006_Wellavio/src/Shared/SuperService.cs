using System.Threading.Tasks;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Service of the class overview page. No endpoint in the app serves that page's lists, so
    /// only what the client knows is checked: the network, and that a dean is signed in.
    /// </summary>
    public class SuperService
    {
        public Task<PendingData<string, float>> GetListPageInfo(bool checkPermission)
        {
            var data = new PendingData<string, float>();
            if (!Uti.CheckNetworkStatus())
            {
                data.State = PendingDataState.Failed;
            }
            else if (checkPermission && LoginInfo.RoleType != RoleType.Dean)
            {
                data.State = PendingDataState.ServiceOK;
                data.ExtraKeyValue = new PendingData<string, float>.KeyValue { Key = ServiceStatusCode.NO_PERMISSION };
            }
            else
            {
                data.State = PendingDataState.DataOK;
                data.ExtraKeyValue = new PendingData<string, float>.KeyValue { Key = ServiceStatusCode.OK };
            }
            return Task.FromResult(data);
        }
    }
}
