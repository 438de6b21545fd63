using System;
using System.Net;
using System.Net.Sockets;
using MarsFramework;
using MarsFramework.Entities;
using MarsFramework.Interfaces;
using Obvifen.MMS.Entities.Core;
using Obvifen.MMS.Entities.Performance;
using Obvifen.MMS.Entities.PointsBank;
using RalsaRio.AccountManagement;
using Xunit;

namespace RalsaRio.Tests
{
    /// <summary>
    /// Starts the AccountManagement stand-in on a free loopback port for the tests of one class.
    /// </summary>
    public sealed class AccountManagementServerFixture : IDisposable
    {
        readonly AccountManagementServer server;

        public AccountManagementServerFixture()
        {
            Url = "http://127.0.0.1:" + FreeLoopbackPort() + "/";
            server = new AccountManagementServer(Url);
            server.Start();
        }

        public string Url { get; }

        public static int FreeLoopbackPort()
        {
            // Port 0 asks the operating system to pick an unused port, which LocalEndpoint then
            // reports.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            // Closing the listener makes the server thread's GetContext throw, and Serve returns
            // on that exception; xUnit disposes a class fixture after the last test of its class.
            server.Dispose();
        }
    }

    // Every test that sets RALSARIO_ACCOUNT_MANAGEMENT_URL stays in this class, so that none runs at once with another.
    public class PointBalanceTests : IClassFixture<AccountManagementServerFixture>
    {
        readonly AccountManagementServerFixture fixture;

        public PointBalanceTests(AccountManagementServerFixture fixture)
        {
            this.fixture = fixture;
        }

        static PointBalanceSearchResult PointBalance(string url, string accountIdentifier, string applicationId)
        {
            Environment.SetEnvironmentVariable("RALSARIO_ACCOUNT_MANAGEMENT_URL", url + "CardManagementV3/services/AccountManagement");
            var participantIdentity = new ParticipantIdentity { accountIdentifier = accountIdentifier };
            // With a null applicationId, accountParms stays null, which is how the missing-field
            // theory leaves out the application.
            if (applicationId != null)
            {
                participantIdentity.accountParms = new[] { new AccountParm { parmName = "applicationId", parmValue = applicationId } };
            }

            IPointsBankImpl service = new RalsaRioPointBankService();
            // Each call gets fresh event and transaction IDs, so log lines from different tests
            // can be told apart.
            return service.PointBalance(new ImplementationDataObject
            {
                MethodData = participantIdentity,
                appData = new ApplicationData(),
                iEvent = new MMSEvent { EventID = Guid.NewGuid(), TransactionID = Guid.NewGuid(), ClientName = "Tests" }
            });
        }

        /// <summary>
        /// Takes the numeric first field of a code|log message|caller message entry, e.g.
        /// "1004|..." gives 1004.
        /// </summary>
        static int Code(string errorField)
        {
            return int.Parse(errorField.Split('|')[0]);
        }

        [Fact]
        public void AccountOfTheCsvAnswersItsBalance()
        {
            PointBalanceSearchResult result = PointBalance(fixture.Url, "100200300", "MMS01");

            Assert.Equal(Code(ErrorFields.SUCCESS), result.status.StatusCode);
            // A decimal keeps the scale of its literal, so the expected text is 1250.50 (with the
            // current culture's separator), not 1250.5.
            Assert.Equal(1250.50m.ToString(), result.participant.pointBalance.pointBalance);
        }

        [Fact]
        public void UnknownPuidAnswersParticipantErrorWithTheServerMessage()
        {
            PointBalanceSearchResult result = PointBalance(fixture.Url, "999999", "MMS01");

            Assert.Equal(Code(ErrorFields.PARTICIPANT_ERROR), result.status.StatusCode);
            Assert.Equal("Account 999999 not found for application MMS01", result.status.DisplayMessage);
            // The result still carries a participant, but with no pointBalance filled in.
            Assert.Null(result.participant.pointBalance);
        }

        [Theory]
        [InlineData(null, "MMS01", "accountIdentifier")]
        [InlineData("100200300", null, "applicationId")]
        public void MissingIdentityFieldAnswersMissingRequiredField(string accountIdentifier, string applicationId, string fieldName)
        {
            // Each row leaves out one identity field, and exactly one detailed message must name
            // that field.
            PointBalanceSearchResult result = PointBalance(fixture.Url, accountIdentifier, applicationId);

            Assert.Equal(Code(ErrorFields.MISSING_REQUIRED_FIELD), result.status.StatusCode);
            Assert.Contains(fieldName, Assert.Single(result.status.DetailedMessage));
        }

        [Fact]
        public void UnreachableServerAnswersSubsystemException()
        {
            // A fresh free port has no listener, so the connection fails, and SUBSYTEM_EXCEPTION
            // (1007) is expected.
            PointBalanceSearchResult result = PointBalance("http://127.0.0.1:" + AccountManagementServerFixture.FreeLoopbackPort() + "/", "100200300", "MMS01");

            Assert.Equal(Code(ErrorFields.SUBSYTEM_EXCEPTION), result.status.StatusCode);
        }
    }
}
