// Stand-in for the MMS host framework: the Obvifen.MMS.Entities.PointsBank types that the points-bank plug-ins use.
using Obvifen.MMS.Entities.Core;

namespace Obvifen.MMS.Entities.PointsBank
{
    public class Participant
    {
        public ParticipantIdentity participantIdentity { get; set; }
        public ParticipantPointBalance pointBalance { get; set; }
    }

    public class ParticipantPointBalance
    {
        public string pointBalance { get; set; }
    }

    public class PointBalanceSearchResult
    {
        public ServiceStatus status { get; set; }
        public Participant participant { get; set; }
    }

    public class AccountInfoSearchResult { public ServiceStatus status { get; set; } }
    public class ServiceStausSearchResult { public ServiceStatus status { get; set; } }
    public class CancelPointsSearchResult { public ServiceStatus status { get; set; } }
    public class DemographicsSearchResult { public ServiceStatus status { get; set; } }
    public class IssuePointsSearchResult { public ServiceStatus status { get; set; } }
    public class RedeemPointsSearchResult { public ServiceStatus status { get; set; } }
    public class ReturnPointsSearchResult { public ServiceStatus status { get; set; } }
    public class ReversePointsSearchResult { public ServiceStatus status { get; set; } }
    public class TransactionSearchResult { public ServiceStatus status { get; set; } }
    public class HoldPointsSearchResult { public ServiceStatus status { get; set; } }

    public class ServiceStatusCheckSearchOptions { }
    public class CancelPointsSearchOptions { }
    public class IssuePointsSearchOptions { }
    public class RedeemPointsSearchOptions { }
    public class ReturnPointsSearchOptions { }
    public class ReversePointsSearchOptions { }
    public class TransactionSearchOptions { }
    public class HoldPointsSearchOptions { }
}
