namespace PhoneWebApi.Api
{
    /// <summary>
    /// Answer of the phone subscription request (/phone/api/Subscription); Exception is set when
    /// the subscription failed.
    /// </summary>
    public class ApiSubscriptionResponse
    {
        public ApiSubscriptionException? Exception { get; set; }
    }

    public class ApiSubscriptionException
    {
        public ApiSubscriptionErrorCode ErrorCode { get; set; } = ApiSubscriptionErrorCode.ServerError;
        public string Message { get; set; } = "";
    }
}
