// Stand-in for the MMS host framework: the Obvifen.MMS.Entities.Performance event types that the plug-ins record.
using System;
using Obvifen.MMS.Entities.Performance.Interfaces;

namespace Obvifen.MMS.Entities.Performance.Interfaces
{
    /// <summary>
    /// A timed step of a transaction, as the host's event service records it.
    /// </summary>
    public interface IEvent
    {
        MMSEvent ParentEvent { get; set; }
        Guid EventID { get; set; }
        Guid TransactionID { get; set; }
        int ServiceID { get; set; }
        string ClientName { get; set; }
        DateTime StartDateTime { get; set; }
        DateTime EndDateTime { get; set; }
        Mode Mode { get; set; }
    }
}

namespace Obvifen.MMS.Entities.Performance
{
    public enum Mode
    {
        Online,
        Offline,
        Backoffice
    }

    public enum Severity
    {
        INFO,
        ERROR
    }

    public class MMSEvent : IEvent
    {
        public MMSEvent ParentEvent { get; set; }
        public Guid EventID { get; set; }
        public Guid TransactionID { get; set; }
        public int ServiceID { get; set; }
        public string ClientName { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public Mode Mode { get; set; }
    }
}
