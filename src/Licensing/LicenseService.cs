using System.ServiceModel;

namespace Licensing
{
    [ServiceContract]
    internal interface LicenseService
    {
    }
}
