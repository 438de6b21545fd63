// Stand-in for the MMS host framework: the status codes it shares with its plug-ins.
namespace MarsFramework
{
    /// <summary>
    /// Each status is statusCode|message for logging|message for the caller.
    /// </summary>
    public static class ErrorFields
    {
        public const string SUCCESS = "0|Request processed successfully|Success";
        public const string PROCESS_FAILURE = "1000|{ExternalServiceCallName} call failed with code {ErrorCode}: {ErrorDescription}|The request could not be processed";
        public const string NOT_IMPLEMENTED = "1001|The provider does not implement this operation|This operation is not available";
        public const string MISSING_REQUIRED_FIELD = "1002|Required field {RequiredFieldName} is missing|A required field is missing";
        public const string INVALID_REQUEST = "1003|The provider rejected the request as invalid|The request is invalid";
        public const string PARTICIPANT_ERROR = "1004|The provider could not find the participant|The participant could not be found";
        public const string SERVICE_UNAVAILABLE = "1005|The provider service is unavailable|The service is unavailable";
        public const string TIMEOUT = "1006|The provider service timed out|The service did not answer in time";
        public const string SUBSYTEM_EXCEPTION = "1007|The call to the provider service failed|The service could not be reached";
        public const string UNKNOWN_ERROR = "1008|The provider answered with an unknown error|An unknown error occurred";
    }
}
