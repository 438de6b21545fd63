// Stand-in for the MMS host framework: its event service, which here writes log lines to standard error.
using System;
using System.Collections.Generic;
using System.Text.Json;
using Obvifen.MMS.Entities.Performance;
using Obvifen.MMS.Entities.Performance.Interfaces;

namespace MarsFramework.Helpers
{
    public static class EventServiceHelper
    {
        private static readonly Dictionary<string, int> serviceIds = new Dictionary<string, int>();
        private static readonly JsonSerializerOptions fieldsOptions = new JsonSerializerOptions { IncludeFields = true };

        public static void MakeLogEntry(string message, IEvent iEvent, Exception ex, string applicationName, Severity severity)
        {
            WriteLogLine(severity, applicationName, message, iEvent, ex.GetType().FullName + ": " + ex.Message);
        }

        public static void MakeLogEntry(string message, IEvent iEvent, string applicationName, object logObject, Severity severity)
        {
            WriteLogLine(severity, applicationName, message, iEvent, JsonSerializer.Serialize(logObject, fieldsOptions));
        }

        public static void CreateEvent(MMSEvent mmsEvent)
        {
            Console.Error.WriteLine("EVENT {0} service={1} mode={2} start={3:O} end={4:O}", mmsEvent.EventID, mmsEvent.ServiceID, mmsEvent.Mode, mmsEvent.StartDateTime, mmsEvent.EndDateTime);
        }

        public static int GetServiceIdFromServiceCode(string serviceCode)
        {
            lock (serviceIds)
            {
                int serviceId;
                if (!serviceIds.TryGetValue(serviceCode, out serviceId))
                {
                    serviceId = serviceIds.Count + 1;
                    serviceIds.Add(serviceCode, serviceId);
                }
                return serviceId;
            }
        }

        private static void WriteLogLine(Severity severity, string applicationName, string message, IEvent iEvent, string detail)
        {
            Console.Error.WriteLine("{0} [{1}] {2} event={3} {4}", severity, applicationName, message, iEvent == null ? "-" : iEvent.EventID.ToString(), detail);
        }
    }
}
