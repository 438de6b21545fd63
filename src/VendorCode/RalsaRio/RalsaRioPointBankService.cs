/*
 * Adapts one external points-bank provider to the IPointsBankImpl contract, and only the
 * point-balance query actually contacts the provider. Each public interface method takes an
 * ImplementationDataObject, casts its MethodData and forwards to a typed overload. It turns any
 * exception from that overload into a PROCESS_FAILURE status, so callers get a result object
 * rather than an exception. For point balance, the typed overload validates the identity, builds
 * an accountInquiryRequest and calls the provider client inside a child provider event that
 * records timing and online or offline mode. It then maps the reply, or any transport failure,
 * onto a ServiceStatus. Every other operation returns a NOT_IMPLEMENTED status and logs it.
 * Statuses come from pipe-separated error strings of the form "code|log message|caller message",
 * and the instance fields marsEvent and providerEvent carry event state from one step of a call to
 * the next.
 */
using System;
using System.Net;
using System.Collections.Generic;
using Obvifen.MMS.Entities.Performance.Interfaces;
using Obvifen.MMS.Entities.Core;
using Obvifen.MMS.Entities.PointsBank;
using Obvifen.MMS.Entities.Performance;
using MarsFramework;
using MarsFramework.Entities;
using MarsFramework.Interfaces;
using MarsFramework.Helpers;
using RalsaRio.com.evvorio.www;
using System.Linq;

namespace RalsaRio
{
    /// <summary>
    /// Summary description for RalsaRioPointBankService
    /// </summary>
    public class RalsaRioPointBankService : MarshalByRefObject, IPointsBankImpl, IDisposable
    {
        /// <summary>
        /// Holds the caller's event; each typed overload stores it on entry, and it is then used as
        /// the parent of the provider event, as the source of the client name, and as the log
        /// target in every wrapper's catch block.
        /// </summary>
        IEvent marsEvent;
        /// <summary>
        /// Holds the child event for the current outbound provider call; InitializeProviderEvent
        /// replaces it on each call and UpdateProviderEvent stamps its end time and mode, so those
        /// two must run in that order on the same instance.
        /// </summary>
        IEvent providerEvent;

        /// <summary>
        /// Turns on TLS 1.1 and 1.2 with a bitwise OR, so protocols that are already enabled stay
        /// on; ServicePointManager.SecurityProtocol is process-wide, so building any instance
        /// changes outbound connections for the whole application domain.
        /// </summary>
        public RalsaRioPointBankService()
        {
            //Enable secured connections
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        #region IPointsBankImpl Members
        /// <summary>
        /// Interface entry point that unpacks the request and forwards to the typed AccountInfo
        /// overload, and the nine wrappers below follow the same pattern. An exception anywhere in
        /// the try, including a null data argument, ends in a result whose status is
        /// PROCESS_FAILURE rather than reaching the caller.
        /// </summary>
        public AccountInfoSearchResult AccountInfo(ImplementationDataObject data)
        {
            AccountInfoSearchResult results = null;

            try
            {
                // The as cast yields null instead of throwing when MethodData holds some other
                // type, so the typed overload receives null in that case.
                results = AccountInfo(data.MethodData as ParticipantIdentity, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    // The only statement in the try is the assignment, so whenever the catch runs,
                    // results is still null and a fresh, otherwise empty result is created here.
                    results = new AccountInfoSearchResult();
                }
                // These keys are substituted into the detailed-message template by PopulateStatus;
                // ErrorCode is the numeric code taken from the first pipe-separated part of
                // PROCESS_FAILURE, converted back to text.
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                // Logs against marsEvent, which is whatever event the most recent typed overload
                // on this instance stored, not necessarily data.iEvent if the failure happened
                // before the overload ran.
                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Same exception guard as AccountInfo; the typed ServiceStatusCheck reports
        /// NOT_IMPLEMENTED, so PROCESS_FAILURE appears here only when that overload or its logging
        /// throws.
        /// </summary>
        public ServiceStausSearchResult ServiceStatusCheck(ImplementationDataObject data)
        {
            ServiceStausSearchResult results = null;

            try
            {
                results = ServiceStatusCheck(data.MethodData as ServiceStatusCheckSearchOptions, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new ServiceStausSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Same guard pattern for cancelling points; the typed overload ignores its search options
        /// and returns NOT_IMPLEMENTED.
        /// </summary>
        public CancelPointsSearchResult CancelPoints(ImplementationDataObject data)
        {
            CancelPointsSearchResult results = null;

            try
            {
                results = CancelPoints(data.MethodData as CancelPointsSearchOptions, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new CancelPointsSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Same guard pattern for demographics, casting MethodData to ParticipantIdentity like
        /// AccountInfo and PointBalance do.
        /// </summary>
        public DemographicsSearchResult Demographics(ImplementationDataObject data)
        {
            DemographicsSearchResult results = null;

            try
            {
                results = Demographics(data.MethodData as ParticipantIdentity, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new DemographicsSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Same guard pattern for issuing points; only the cast type and the result type differ
        /// from the other wrappers.
        /// </summary>
        public IssuePointsSearchResult IssuePoints(ImplementationDataObject data)
        {
            IssuePointsSearchResult results = null;

            try
            {
                results = IssuePoints(data.MethodData as IssuePointsSearchOptions, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new IssuePointsSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Wrapper for the one operation that calls the provider; validation and provider failures
        /// come back as statuses inside the result, so only unexpected exceptions, such as a failed
        /// event lookup or logging call, reach this catch.
        /// </summary>
        public PointBalanceSearchResult PointBalance(ImplementationDataObject data)
        {
            PointBalanceSearchResult results = null;

            try
            {
                // If MethodData is not a ParticipantIdentity, the typed overload receives null and
                // validation answers with MISSING_REQUIRED_FIELD for accountIdentifier instead of
                // throwing.
                results = PointBalance(data.MethodData as ParticipantIdentity, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new PointBalanceSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Same guard pattern for redeeming points, which the typed overload reports as not
        /// implemented.
        /// </summary>
        public RedeemPointsSearchResult RedeemPoints(ImplementationDataObject data)
        {
            RedeemPointsSearchResult results = null;

            try
            {
                results = RedeemPoints(data.MethodData as RedeemPointsSearchOptions, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new RedeemPointsSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Same guard pattern for returning points.
        /// </summary>
        public ReturnPointsSearchResult ReturnPoints(ImplementationDataObject data)
        {
            ReturnPointsSearchResult results = null;

            try
            {
                results = ReturnPoints(data.MethodData as ReturnPointsSearchOptions, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new ReturnPointsSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Same guard pattern for reversing points.
        /// </summary>
        public ReversePointsSearchResult ReversePoints(ImplementationDataObject data)
        {
            ReversePointsSearchResult results = null;

            try
            {
                results = ReversePoints(data.MethodData as ReversePointsSearchOptions, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new ReversePointsSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Same guard pattern for transaction history; the typed overload does not read the date
        /// range or any other search option.
        /// </summary>
        public TransactionSearchResult TransactionHistory(ImplementationDataObject data)
        {
            TransactionSearchResult results = null;

            try
            {
                results = TransactionHistory(data.MethodData as TransactionSearchOptions, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new TransactionSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        /// <summary>
        /// Same guard pattern for holding points.
        /// </summary>
        public HoldPointsSearchResult HoldPoints(ImplementationDataObject data)
        {
            HoldPointsSearchResult results = null;

            try
            {
                results = HoldPoints(data.MethodData as HoldPointsSearchOptions, data.appData, data.iEvent);
            }
            catch (Exception ex)
            {
                // Initialize results
                if (results == null)
                {
                    results = new HoldPointsSearchResult();
                }
                var pl = new Dictionary<string, string> { { "ExternalServiceCallName", "RalsaRio" }, { "ErrorCode", GetStatusCodeFromErrorMessage(ErrorFields.PROCESS_FAILURE).ToString() }, { "ErrorDescription", "ProcessingError" } };
                results.status = PopulateStatus(ErrorFields.PROCESS_FAILURE, pl, true);

                EventServiceHelper.MakeLogEntry("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }

            return results;
        }

        #endregion

        #region Implementation methods
        /// <summary>
        /// Point-balance pipeline: store the caller's event, create a result that echoes the
        /// identity, validate, then either query the provider or return the validation status.
        /// marsEvent must be set before ProcessPointBalanceResponse runs, because the provider
        /// event is parented to it and copies its client name.
        /// </summary>
        public PointBalanceSearchResult PointBalance(ParticipantIdentity participantIdentity, ApplicationData appData, IEvent iEvent)
        {
            PointBalanceSearchResult result = null;
            accountInquiryRequest accountInquiryRequest = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                // The result exists before validation so that a validation failure still returns
                // the participant identity alongside the status.
                result = InitializePointBalanceResponse(participantIdentity);

                // Validation fails on a missing accountIdentifier or applicationId; this check
                // guarantees that BuildPointBalanceRequest finds a non-null applicationId
                // parameter.
                var serviceCallStatus = ValidatePointBalanceRequest(participantIdentity, appData);

                // Success is recognised by comparing numeric codes only, each parsed from the
                // first pipe-separated part of ErrorFields.SUCCESS.
                if (serviceCallStatus.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    // The request is built only after validation passes, because
                    // BuildPointBalanceRequest dereferences the applicationId parameter without
                    // checking it.
                    accountInquiryRequest = BuildPointBalanceRequest(participantIdentity, appData);
                    // PointBalance Request (NOTE: This request calls a out-of-process service in single thread mode
                    // so that we can measure the service call timings)
                    ProcessPointBalanceResponse(accountInquiryRequest, ref result);
                }
                else
                {
                    // The validation status replaces the empty one, and result.participant keeps
                    // no point balance.
                    result.status = serviceCallStatus;
                }
            }
            catch
            {
                // Rethrows unchanged, so the wrapper's catch is the single place where exceptions
                // become PROCESS_FAILURE.
                throw;
            }

            return result;
        }


        /// <summary>
        /// Get Account Information
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="participantIdentity"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public AccountInfoSearchResult AccountInfo(ParticipantIdentity participantIdentity, ApplicationData appData, IEvent iEvent)
        {
            AccountInfoSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new AccountInfoSearchResult();

                // With null parameters no placeholder substitution or brace stripping happens, so
                // the detailed message is the raw second part of NOT_IMPLEMENTED.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                // The whole result object, status included, is logged at INFO, since being
                // unimplemented is treated as a normal outcome rather than an error.
                EventServiceHelper.MakeLogEntry("AccountInfoResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Redeem Points
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public RedeemPointsSearchResult RedeemPoints(RedeemPointsSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            RedeemPointsSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new RedeemPointsSearchResult();

                // searchOptions and appData are never read; every call returns the same
                // NOT_IMPLEMENTED status.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                EventServiceHelper.MakeLogEntry("RedeemPointsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }


        /// <summary>
        /// Demographics
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="participantIdentity"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public DemographicsSearchResult Demographics(ParticipantIdentity participantIdentity, ApplicationData appData, IEvent iEvent)
        {
            DemographicsSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new DemographicsSearchResult();

                // Same not-implemented response as AccountInfo, and the participant identity is
                // not echoed into the result.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                EventServiceHelper.MakeLogEntry("DemographicsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// ServiceStatusCheck
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public ServiceStausSearchResult ServiceStatusCheck(ServiceStatusCheckSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            ServiceStausSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new ServiceStausSearchResult();

                // No provider call is made, so this status check never reflects whether the
                // provider is reachable.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                EventServiceHelper.MakeLogEntry("ServiceStatusCheckResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Cancel Points
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public CancelPointsSearchResult CancelPoints(CancelPointsSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            CancelPointsSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new CancelPointsSearchResult();

                // Returns NOT_IMPLEMENTED without touching the provider or the provider event.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                EventServiceHelper.MakeLogEntry("CancelPointsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Return Points
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public ReturnPointsSearchResult ReturnPoints(ReturnPointsSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            ReturnPointsSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new ReturnPointsSearchResult();

                // Returns NOT_IMPLEMENTED; the log entry name below is the only difference from
                // the sibling methods.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                EventServiceHelper.MakeLogEntry("ReturnPointsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Reverse Points
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public ReversePointsSearchResult ReversePoints(ReversePointsSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            ReversePointsSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new ReversePointsSearchResult();

                // Returns NOT_IMPLEMENTED without reading the options.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                EventServiceHelper.MakeLogEntry("ReversePointsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Issue Points
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public IssuePointsSearchResult IssuePoints(IssuePointsSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            IssuePointsSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new IssuePointsSearchResult();

                // Returns NOT_IMPLEMENTED, and no points are issued.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                EventServiceHelper.MakeLogEntry("IssuePointsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// TransactionHistory
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public TransactionSearchResult TransactionHistory(TransactionSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            TransactionSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new TransactionSearchResult();

                // Returns NOT_IMPLEMENTED with no transaction list.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                EventServiceHelper.MakeLogEntry("TransactionHistoryResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// HoldPoints
        /// NOTE:: Not implemented function.
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public HoldPointsSearchResult HoldPoints(HoldPointsSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            HoldPointsSearchResult result = null;

            try
            {
                //Setup the events
                marsEvent = iEvent;

                result = new HoldPointsSearchResult();

                // Returns NOT_IMPLEMENTED, and no hold is placed.
                result.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);

                EventServiceHelper.MakeLogEntry("HoldPointsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, result, Severity.INFO);
            }
            catch
            {
                throw;
            }

            return result;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the provider's account-inquiry request for a balance lookup, identifying the
        /// account by puid and applicationId and leaving the other identifiers empty. It assumes
        /// ValidatePointBalanceRequest has already passed.
        /// </summary>
        private accountInquiryRequest BuildPointBalanceRequest(ParticipantIdentity participantIdentity, ApplicationData applicationData)
        {
            accountInquiryRequest accountInquiryRequest = null;

            try
            {
                accountInquiryRequest = new accountInquiryRequest();
                // Takes the first parameter whose name matches applicationId case-insensitively,
                // so a list holding both "applicationId" and "APPLICATIONID" uses whichever comes
                // first; if none matched, FirstOrDefault would return null and this line would
                // throw.
                accountInquiryRequest.application_id = participantIdentity.accountParms.FirstOrDefault(ap => ap.parmName != null && ap.parmName.Equals("applicationId", StringComparison.CurrentCultureIgnoreCase)).parmValue;
                // card_number, ppd and mobile_phone are sent as empty strings rather than null, so
                // the account is identified only by puid and application_id.
                accountInquiryRequest.card_number = "";
                accountInquiryRequest.puid = participantIdentity.accountIdentifier;
                accountInquiryRequest.ppd = "";
                accountInquiryRequest.mobile_phone = "";
                // Only balance_detail is set to 1; the journal and registration detail flags are
                // 0, which matches reading only accountInquiryReturn.balance from the reply.
                accountInquiryRequest.balance_detail = 1;
                accountInquiryRequest.journal_detail = 0;
                accountInquiryRequest.registration_detail = 0;
                // The start date, end date and max_items are all sent as 0.
                accountInquiryRequest.start_date = 0;
                accountInquiryRequest.end_date = 0;
                accountInquiryRequest.max_items = 0;
            }
            catch
            {
                throw;
            }

            return accountInquiryRequest;
        }

        /// <summary>
        /// Calls the provider and fills pointBalanceResponse in place, choosing its status from one
        /// of three outcomes: a transport failure, a reply with code 0, or a reply with another
        /// code. If the reply, its accountInquiryReturn or its response is null, the status set
        /// when the result was created is left as it is.
        /// </summary>
        private void ProcessPointBalanceResponse(accountInquiryRequest balanceDetailRequest, ref PointBalanceSearchResult pointBalanceResponse)
        {
            try
            {
                ServiceStatus serviceCallStatus;
                // Never throws for provider failures; it reports them through serviceCallStatus
                // and returns a null response, so the status must be checked before the response
                // is used.
                accountInquiryResponse balanceDetailResponse = InitializeRalsaRioForPointBalance(balanceDetailRequest, out serviceCallStatus);
                // SUCCESS here means only that the call completed, and the provider's own result
                // code is checked separately below.
                if (serviceCallStatus.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    // A completed call can still yield a null response, in which case no status is
                    // assigned.
                    if (balanceDetailResponse != null)
                    {
                        // A response code of 0 is treated as success, and any other code goes to
                        // the mapping below.
                        if (balanceDetailResponse.accountInquiryReturn != null && balanceDetailResponse.accountInquiryReturn.response != null && balanceDetailResponse.accountInquiryReturn.response.code == 0)
                        {
                            // result.participant is always non-null because
                            // InitializePointBalanceResponse created it, so the balance object can
                            // be assigned directly.
                            pointBalanceResponse.participant.pointBalance = new ParticipantPointBalance();
                            if (balanceDetailResponse.accountInquiryReturn.balance != null)
                            {
                                // The numeric available balance is stored as text, for example
                                // 1250 becomes "1250"; if the reply has no balance block, the
                                // balance object stays empty but the status is still SUCCESS.
                                pointBalanceResponse.participant.pointBalance.pointBalance = balanceDetailResponse.accountInquiryReturn.balance.balance_available.ToString();
                            }
                            // An empty dictionary means the placeholder loop in PopulateStatus
                            // does not run, so the SUCCESS detail text is kept as written.
                            pointBalanceResponse.status = PopulateStatus(ErrorFields.SUCCESS, new Dictionary<string, string>(), true);
                        }
                        else if (balanceDetailResponse.accountInquiryReturn != null && balanceDetailResponse.accountInquiryReturn.response != null)
                        {
                            // A non-zero provider code is translated into the platform's status
                            // set, keeping the provider's own message as the display text.
                            pointBalanceResponse.status = GetMarsStatusFromRalsaRioResponse(balanceDetailResponse.accountInquiryReturn.response);
                        }
                    }
                }
                else
                {
                    // Transport failures surface as TIMEOUT or SUBSYTEM_EXCEPTION from
                    // InitializeRalsaRioForPointBalance.
                    pointBalanceResponse.status = serviceCallStatus;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Performs the actual account-inquiry call inside a provider event and returns the raw
        /// reply plus a status describing only whether the call itself went through. Every
        /// exception is caught here, so callers see failures only through serviceCallStatus and a
        /// null return value.
        /// </summary>
        private accountInquiryResponse InitializeRalsaRioForPointBalance(accountInquiryRequest balanceDetailRequest, out ServiceStatus serviceCallStatus)
        {
            IAccountManagementJaxRPC svc;
            accountInquiryResponse response = null;
            // Gives the out parameter a value before the try, as C# requires, so it is assigned
            // even if an exception interrupts the try.
            serviceCallStatus = new ServiceStatus();

            try
            {
                // Creates and records the child event before the call, with service code
                // "RalsaRio.AccountInquiry"; it needs marsEvent to have been set by PointBalance.
                InitializeProviderEvent(marsEvent, "AccountInquiry");
                // A new client is created for each call, and only its accountInquiry method is
                // used.
                svc = new AccountManagementJaxRPCClient();

                // The request object is logged before sending, against the provider event rather
                // than the caller's event.
                EventServiceHelper.MakeLogEntry("Sending PointBalanceRequest to RalsaRio", providerEvent, AppDomain.CurrentDomain.FriendlyName, balanceDetailRequest, Severity.INFO);
                // The start time is reset here, after client construction and logging, so the
                // recorded duration covers only the remote call.
                providerEvent.StartDateTime = DateTime.Now;
                // Blocking call; its outcome decides between the Online update below and the
                // Offline update in the catch blocks.
                response = svc.accountInquiry(balanceDetailRequest);
                // Stamps the end time and marks the event Online, then records it again with the
                // same EventID.
                UpdateProviderEvent(Mode.Online);
                EventServiceHelper.MakeLogEntry("Received PointBalanceResponse from RalsaRio", providerEvent, AppDomain.CurrentDomain.FriendlyName, response, Severity.INFO);
                // Reached only if the call and both log entries succeed; any exception before this
                // point leaves the status to the catch blocks.
                serviceCallStatus = PopulateStatus(ErrorFields.SUCCESS, new Dictionary<string, string>(), true);
            }
            catch (WebException wex)
            {
                // Marks the provider event Offline before choosing between a timeout status and a
                // general subsystem status.
                UpdateProviderEvent(Mode.Offline);
                // Only the Timeout status is mapped to TIMEOUT, so a refused connection, DNS
                // failure or protocol error becomes SUBSYTEM_EXCEPTION.
                if (wex != null && wex.Status == WebExceptionStatus.Timeout)
                {
                    serviceCallStatus = PopulateStatus(ErrorFields.TIMEOUT, new Dictionary<string, string>(), true);
                }
                else
                {
                    serviceCallStatus = PopulateStatus(ErrorFields.SUBSYTEM_EXCEPTION, new Dictionary<string, string>(), true);
                }
                EventServiceHelper.MakeLogEntry("ProcessingError", providerEvent, wex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }
            catch (Exception ex)
            {
                // Any non-web exception, including one thrown while creating the provider event or
                // logging, is also reported as SUBSYTEM_EXCEPTION with the event marked Offline.
                UpdateProviderEvent(Mode.Offline);
                serviceCallStatus = PopulateStatus(ErrorFields.SUBSYTEM_EXCEPTION, new Dictionary<string, string>(), true);
                EventServiceHelper.MakeLogEntry("ProcessingError", providerEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.ERROR);
            }
            finally
            {
                svc = null;
            }

            // Null whenever the call did not complete; a non-null value can still carry a provider
            // error code.
            return response;
        }

        /// <summary>
        /// Generates an error.
        /// </summary>
        private ServiceStatus PopulateStatus(string errorMessage, Dictionary<string, string> parameters, bool populateDetailedMessage)
        {
            // Splits a "code|log template|caller message" string into a ServiceStatus: part 0
            // becomes StatusCode, part 1 becomes the detailed message when requested, and part 2
            // always becomes StatusMessage. The code reads indexes 1 and 2 without checking the
            // length, so errorMessage must have at least three parts.
            int statusCode = 0;
            string loggMessage;
            ServiceStatus status = null;

            try
            {
                status = new ServiceStatus();
                status.DetailedMessage = new System.Collections.ObjectModel.Collection<string>();

                // String.Split always returns at least one element, even for an empty string, so
                // the length check below always passes for a non-null input.
                string[] exceptionDetail = errorMessage.Split('|');

                if (exceptionDetail.Length > 0)
                {
                    // A non-numeric first part gives StatusCode 0, the same fallback that
                    // GetStatusCodeFromErrorMessage uses.
                    status.StatusCode = int.TryParse(exceptionDetail[0], out statusCode) ? statusCode : 0;
                    if (populateDetailedMessage)
                    {
                        // Part 1 is used as a template in which each parameter key is replaced by
                        // its value.
                        loggMessage = exceptionDetail[1];
                        if (parameters != null)
                        {
                            foreach (var param in parameters)
                            {
                                // Replaces the bare key text, then removes every brace. For
                                // example, "{RequiredFieldName} is null" with RequiredFieldName
                                // mapped to applicationId becomes "applicationId is null".
                                loggMessage = loggMessage.Replace(param.Key, param.Value);
                                // Braces are removed only inside the loop, so with null or empty
                                // parameters any braces in the template remain in the message.
                                loggMessage = loggMessage.Replace("{", "");
                                loggMessage = loggMessage.Replace("}", "");
                            }
                        }

                        // DetailedMessage starts empty, so when populateDetailedMessage is false
                        // the collection stays empty unless a caller adds to it later.
                        status.DetailedMessage.Add(loggMessage);
                    }
                    // Part 2, the caller-facing text, is set whether or not the detailed message
                    // was requested.
                    status.StatusMessage = exceptionDetail[2];
                }
            }
            catch
            {
                throw;
            }

            return status;
        }

        /// <summary>
        /// Generates an error.
        /// </summary>
        private ServiceStatus PopulateStatus(string errorMessage, Dictionary<string, string> parameters, bool populateDetailedMessage, string displayMessage)
        {
            // Builds the status from the pipe-separated string exactly as the three-argument
            // overload does, then overrides DisplayMessage with caller-supplied text.
            ServiceStatus status = null;

            try
            {
                status = PopulateStatus(errorMessage, parameters, populateDetailedMessage);
                // Any exception from the inner call propagates before this line, so DisplayMessage
                // is set only on a fully built status.
                status.DisplayMessage = displayMessage;
            }
            catch
            {
                throw;
            }

            return status;
        }

        private IEvent InitializeEvent(string serviceCode, string clientName, IEvent parentEvent)
        {
            // Creates a child event that inherits the parent's TransactionID, gets a new EventID,
            // and resolves its ServiceID from the dotted service code. Its mode starts as
            // Backoffice until UpdateProviderEvent sets Online or Offline.
            IEvent lEvent = null;

            try
            {
                lEvent = new MMSEvent();
                // The as cast leaves ParentEvent null when the parent is some other IEvent
                // implementation, while TransactionID below is still copied from it.
                lEvent.ParentEvent = parentEvent as MMSEvent;
                lEvent.EventID = Guid.NewGuid();
                // parentEvent is dereferenced here, so a null parent throws at this point.
                lEvent.TransactionID = parentEvent.TransactionID;
                // ServiceID comes from a lookup keyed by the service code, such as
                // "RalsaRio.AccountInquiry" for the balance call.
                lEvent.ServiceID = EventServiceHelper.GetServiceIdFromServiceCode(serviceCode);
                lEvent.ClientName = clientName;
                lEvent.StartDateTime = DateTime.Now;
                // Backoffice is only the initial mode; the provider call overwrites it with Online
                // or Offline once it finishes.
                lEvent.Mode = Mode.Backoffice;
            }
            catch
            {
                throw;
            }

            return lEvent;
        }

        /// <summary>
        /// Initializes the provider event.
        /// </summary>
        /// <param name="parentEvent">The parent event.</param>
        private void InitializeProviderEvent(IEvent parentEvent, string operationName)
        {
            try
            {
                // The provider name is joined to the operation name with a dot to form the service
                // code.
                string providerName = "RalsaRio";
                // The client name is read from the marsEvent field rather than from parentEvent;
                // the only caller passes marsEvent for both.
                var pEvent = InitializeEvent(providerName + "." + operationName, marsEvent.ClientName, parentEvent);
                providerEvent = pEvent;
                var me = pEvent as MMSEvent;
                // Records the event at the start of the call; UpdateProviderEvent later records
                // the same event object again with its end time and mode.
                EventServiceHelper.CreateEvent(me);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Updates the provider event.
        /// </summary>
        /// <param name="mode">The mode.</param>
        private void UpdateProviderEvent(Mode mode)
        {
            try
            {
                // Must follow InitializeProviderEvent on the same call, because providerEvent is
                // the event that method stored.
                providerEvent.EndDateTime = DateTime.Now;
                providerEvent.Mode = mode;
                var me = providerEvent as MMSEvent;
                // Passes the same EventID and StartDateTime as the first CreateEvent call, now
                // with EndDateTime and the final mode set.
                EventServiceHelper.CreateEvent(me);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Get Status code from the provided error message. Error message will be in the
        /// following format:
        /// statusCde|Message for logging|Message to send to the calling service
        /// 1001|AccountIdentifier is null|No identifier was passed in
        /// 1001 - statusCode can be used to pass failure type back to the calling function
        /// AccountIdentifier is null - Logging message which is used in the logs
        /// "No identifier was passed in" - Message which is send to the caller
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private long GetStatusCodeFromErrorMessage(string errorMessage)
        {
            // Returns 0 for a null or blank string and for a first part that is not a number, so
            // such inputs compare equal to any error string whose code part also fails to parse.
            long statusCode = 0;

            try
            {
                // The blank check guards the Split below against a null reference.
                if (!string.IsNullOrWhiteSpace(errorMessage))
                {
                    string[] exceptionDetail = errorMessage.Split('|');

                    if (exceptionDetail.Length > 0)
                    {
                        // The TryParse result is ignored, because a failed parse already leaves
                        // statusCode at 0.
                        long.TryParse(exceptionDetail[0], out statusCode);
                    }
                }
            }
            catch
            {
                throw;
            }

            return statusCode;
        }

        private ServiceStatus GetMarsStatusFromRalsaRioResponse(RalsaRio.com.evvorio.www.Response errorResponse)
        {
            // Maps a non-zero provider response code onto a platform status; every branch puts the
            // provider's message into both DisplayMessage and the DetailedMessage list.
            // errorResponse must be non-null, which the only caller checks.
            ServiceStatus status = null;
            Dictionary<string, string> parameters; 

            try
            {
                switch (errorResponse.code)
                {
                    case 33030:
                    case 34001:
                        // Codes 33030 and 34001 map to INVALID_REQUEST with the template detail
                        // text, followed by the provider's message.
                        status = PopulateStatus(ErrorFields.INVALID_REQUEST, null, true);
                        status.DisplayMessage = errorResponse.message;
                        status.DetailedMessage.Add(errorResponse.message);
                        return status;
                    case 33031:
                    case 34002:
                        parameters = new Dictionary<string, string>();
                        parameters.Add("RequiredFieldName", "accountIdentifier");
                        // Codes 33031 and 34002 are reported as a missing accountIdentifier,
                        // substituted into the MISSING_REQUIRED_FIELD template.
                        status = PopulateStatus(ErrorFields.MISSING_REQUIRED_FIELD, parameters, true);
                        status.DisplayMessage = errorResponse.message;
                        status.DetailedMessage.Add(errorResponse.message);
                        return status;
                    case 36010:
                        parameters = new Dictionary<string, string>();
                        parameters.Add("RequiredFieldName", "applicationId");
                        // Code 36010 is reported as a missing applicationId, using the same
                        // template as the accountIdentifier case.
                        status = PopulateStatus(ErrorFields.MISSING_REQUIRED_FIELD, parameters, true);
                        status.DisplayMessage = errorResponse.message;
                        status.DetailedMessage.Add(errorResponse.message);
                        return status;
                    case 33032:
                    case 34004:
                        // With populateDetailedMessage false, DetailedMessage ends up holding only
                        // the provider's message, while 33033 below, with the same error field,
                        // also keeps the template text.
                        status = PopulateStatus(ErrorFields.PARTICIPANT_ERROR, null, false);
                        status.DisplayMessage = errorResponse.message;
                        status.DetailedMessage.Add(errorResponse.message);
                        return status;
                    case 33033:
                        // Same PARTICIPANT_ERROR mapping as 33032 and 34004, but this one includes
                        // the template detail text before the provider message.
                        status = PopulateStatus(ErrorFields.PARTICIPANT_ERROR, null, true);
                        status.DisplayMessage = errorResponse.message;
                        status.DetailedMessage.Add(errorResponse.message);
                        return status;
                    case 33034:
                        // Code 33034 maps to SERVICE_UNAVAILABLE, carrying only the provider's
                        // message as detail.
                        status = PopulateStatus(ErrorFields.SERVICE_UNAVAILABLE, null, false);
                        status.DisplayMessage = errorResponse.message;
                        status.DetailedMessage.Add(errorResponse.message);
                        return status;
                    default:
                        // Any code not listed above, including negative ones, becomes
                        // UNKNOWN_ERROR, with the provider's message kept for display.
                        status = PopulateStatus(ErrorFields.UNKNOWN_ERROR, null, false);
                        status.DisplayMessage = errorResponse.message;
                        status.DetailedMessage.Add(errorResponse.message);
                        return status;
                }
            }
            catch
            {           
                throw;
            }
        }

        private PointBalanceSearchResult InitializePointBalanceResponse(ParticipantIdentity participantIdentity)
        {
            PointBalanceSearchResult result = null;

            try
            {
                // Creates the result with a non-null participant so later steps can attach a
                // balance without checking.
                result = new PointBalanceSearchResult();
                result.participant = new Participant();
                if (participantIdentity != null)
                {
                    // A null identity is not echoed, so participantIdentity keeps whatever value a
                    // new Participant starts with.
                    result.participant.participantIdentity = participantIdentity;
                }
            } 
            catch
            {
                throw;
            }

            return result;
        }

        private ServiceStatus ValidatePointBalanceRequest(ParticipantIdentity participantIdentity, ApplicationData appData)
        {
            // Runs its checks in order and returns the first failure; the status names the missing
            // field, accountIdentifier before applicationId.
            ServiceStatus status = null;

            try
            {
                // An empty accountIdentifier counts as missing, but a whitespace-only one passes,
                // because only IsNullOrEmpty is checked.
                if (participantIdentity == null || string.IsNullOrEmpty(participantIdentity.accountIdentifier))
                {
                    status = PopulateStatus(ErrorFields.MISSING_REQUIRED_FIELD, new Dictionary<string, string> { { "RequiredFieldName", "accountIdentifier" } }, true);
                    return status;
                }

                // Requires an applicationId parameter, matched case-insensitively, with a
                // non-empty value. For example, a parameter named "ApplicationID" with value "A1"
                // passes, while one with value "" fails with MISSING_REQUIRED_FIELD for
                // applicationId.
                if (participantIdentity.accountParms == null || participantIdentity.accountParms.Count().Equals(0) ||
                    !participantIdentity.accountParms.Any(ap => ap.parmName != null && ap.parmName.Equals("applicationId", StringComparison.CurrentCultureIgnoreCase)) || 
                    string.IsNullOrEmpty(participantIdentity.accountParms.FirstOrDefault(ap => ap.parmName != null && ap.parmName.Equals("applicationId", StringComparison.CurrentCultureIgnoreCase)).parmValue))
                {
                    // Uses the same template as the accountIdentifier case, differing only in the
                    // substituted field name.
                    status = PopulateStatus(ErrorFields.MISSING_REQUIRED_FIELD, new Dictionary<string, string> { { "RequiredFieldName", "applicationId" } }, true);
                    return status;
                }

                if (status == null)
                {
                    // Reached only when both checks pass; the caller compares this status's code
                    // against SUCCESS to decide whether to contact the provider.
                    status = PopulateStatus(ErrorFields.SUCCESS, null, true);
                }
            }
            catch
            {
                throw;
            }

            return status;
        }
        #endregion

        #region IDisposable 
        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="RalsaRioPointBankService"/> is reclaimed by garbage collection.
        /// </summary>
        ~RalsaRioPointBankService()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(disposing: false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) below.
            Dispose(true);

            // Prevent GC Finalize due to already cleaned resources.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Set once by Dispose(bool) so that repeated Dispose calls, or the finalizer after
        /// Dispose, do nothing more.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposeManagedResources">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposeManagedResources)
        {
            // No resources are released in either branch; the only effect of disposal is setting
            // the flag.
            if (!this.disposed)
            {
                this.disposed = true;
            }
        }
        #endregion
    }
}
