/*
 * Checks two fallback answers of RalsaRioPointBankService that need no server. RedeemPoints, which
 * the service does not offer, answers NOT_IMPLEMENTED, and PointBalance with null data answers
 * PROCESS_FAILURE. Each test splits the ErrorFields entry on '|' and expects the numeric first
 * field as StatusCode. It also expects the third field, the caller message, as StatusMessage.
 */
using System;
using MarsFramework;
using MarsFramework.Entities;
using MarsFramework.Interfaces;
using Obvifen.MMS.Entities.Core;
using Obvifen.MMS.Entities.Performance;
using Obvifen.MMS.Entities.PointsBank;
using Xunit;

namespace RalsaRio.Tests
{
    public class PointsBankServiceTests
    {
        [Fact]
        public void OperationRalsaRioDoesNotOfferAnswersNotImplemented()
        {
            IPointsBankImpl service = new RalsaRioPointBankService();
            var data = new ImplementationDataObject
            {
                MethodData = new RedeemPointsSearchOptions(),
                appData = new ApplicationData(),
                iEvent = new MMSEvent { TransactionID = Guid.NewGuid(), ClientName = "Tests" }
            };

            ServiceStatus status = service.RedeemPoints(data).status;

            // For example, the split gives "1001", the log text and "This operation is not
            // available", and only the first and third parts are checked.
            string[] notImplemented = ErrorFields.NOT_IMPLEMENTED.Split('|');
            Assert.Equal(int.Parse(notImplemented[0]), status.StatusCode);
            Assert.Equal(notImplemented[2], status.StatusMessage);
        }

        [Fact]
        public void CallWithoutDataAnswersProcessFailure()
        {
            IPointsBankImpl service = new RalsaRioPointBankService();

            ServiceStatus status = service.PointBalance(null).status;

            string[] processFailure = ErrorFields.PROCESS_FAILURE.Split('|');
            Assert.Equal(int.Parse(processFailure[0]), status.StatusCode);
            Assert.Equal(processFailure[2], status.StatusMessage);
            // This is the PROCESS_FAILURE log template with its placeholders filled:
            // ExternalServiceCallName as RalsaRio, ErrorCode as 1000 and ErrorDescription as
            // ProcessingError.
            Assert.Equal("RalsaRio call failed with code 1000: ProcessingError", Assert.Single(status.DetailedMessage));
        }
    }
}
