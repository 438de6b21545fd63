/*
 * Runs one IPointsBankImpl member named on the command line against a RalsaRioPointBankService,
 * passing it an ImplementationDataObject built from an optional account identifier, an optional
 * applicationId and a new event. It then prints the returned status and, for a
 * PointBalanceSearchResult, the balance.
 */
using System;
using MarsFramework.Entities;
using MarsFramework.Interfaces;
using Obvifen.MMS.Entities.Core;
using Obvifen.MMS.Entities.Performance;
using Obvifen.MMS.Entities.PointsBank;
using RalsaRio;

namespace PointsBankHost
{
    /// <summary>
    /// Does what the MMS host does on a call: creates the plug-in, builds the call's data and calls one IPointsBankImpl member.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The lookup is case-sensitive, so "pointbalance" finds nothing and exits with usage.
            // A member name with overloads makes GetMethod throw instead.
            var method = args.Length > 0 ? typeof(IPointsBankImpl).GetMethod(args[0]) : null;
            if (method == null)
            {
                Console.Error.WriteLine("usage: PointsBankHost <IPointsBankImpl member, e.g. PointBalance> [accountIdentifier] [applicationId]");
                return 1;
            }

            var participantIdentity = new ParticipantIdentity { accountIdentifier = args.Length > 1 ? args[1] : null };
            if (args.Length > 2)
            {
                // The application id reaches the plug-in only as an account parameter named
                // "applicationId".
                participantIdentity.accountParms = new[] { new AccountParm { parmName = "applicationId", parmValue = args[2] } };
            }

            var data = new ImplementationDataObject
            {
                MethodData = participantIdentity,
                appData = new ApplicationData(),
                iEvent = new MMSEvent { EventID = Guid.NewGuid(), TransactionID = Guid.NewGuid(), ClientName = "PointsBankHost" }
            };

            using (var service = new RalsaRioPointBankService())
            {
                // The member must take exactly this one argument. Typing the result as dynamic
                // lets status be read from any result type at runtime.
                dynamic result = method.Invoke(service, new object[] { data });
                ServiceStatus status = result.status;

                Console.WriteLine("StatusCode: " + status.StatusCode);
                Console.WriteLine("StatusMessage: " + status.StatusMessage);
                Console.WriteLine("DisplayMessage: " + status.DisplayMessage);
                foreach (string detailedMessage in status.DetailedMessage)
                {
                    Console.WriteLine("DetailedMessage: " + detailedMessage);
                }

                var pointBalanceResult = result as PointBalanceSearchResult;
                if (pointBalanceResult != null && pointBalanceResult.participant.pointBalance != null)
                {
                    Console.WriteLine("PointBalance: " + pointBalanceResult.participant.pointBalance.pointBalance);
                }
            }

            // Exit code 0 means the call returned, whatever StatusCode says.
            return 0;
        }
    }
}
