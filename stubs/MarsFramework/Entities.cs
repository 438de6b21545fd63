// Stand-in for the MMS host framework: what the host hands to a plug-in on each call.
using Obvifen.MMS.Entities.Performance.Interfaces;

namespace MarsFramework.Entities
{
    public class ImplementationDataObject
    {
        public object MethodData { get; set; }
        public ApplicationData appData { get; set; }
        public IEvent iEvent { get; set; }
    }

    public class ApplicationData
    {
    }
}
