// Stand-in for the MMS host framework: the Obvifen.MMS.Entities.Core types that the points-bank plug-ins use.
using System.Collections.ObjectModel;

namespace Obvifen.MMS.Entities.Core
{
    /// <summary>
    /// Outcome of a call, as the host hands it back to its caller.
    /// </summary>
    public class ServiceStatus
    {
        public int StatusCode { get; set; }
        public string StatusMessage { get; set; }
        public string DisplayMessage { get; set; }
        public Collection<string> DetailedMessage { get; set; }
    }

    public class ParticipantIdentity
    {
        public string accountIdentifier { get; set; }
        public AccountParm[] accountParms { get; set; }
    }

    public class AccountParm
    {
        public string parmName { get; set; }
        public string parmValue { get; set; }
    }
}
