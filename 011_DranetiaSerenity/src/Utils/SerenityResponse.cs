using System;
using System.Net;
using System.Net.Http;
using Dranetia.Serenity.Exceptions;

namespace Dranetia.Serenity.Utils
{
    /// <summary>
    /// Helper class to return a more detail response returned from serenity SDK methods.
    /// </summary>
    public class SerenityResponse
    {
        public SerenityCode Code { get; set; }

        public string ErrorField { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// HTTP status code. Lets client logic take special action for some HTTP status codes.
        /// </summary>
        public HttpStatusCode HttpCode { get; set; } = HttpStatusCode.NoContent;

        public bool IsSuccess { get; set; }

        /// <summary>
        /// Any resource that may be associated with the response.
        /// </summary>
        public object AssociatedResource { get; set; }

        public SerenityResponse()
        {
        }

        /// <summary>
        /// Create an instance with the specified success result.
        /// 
        /// The exception or http response message may be provided to populate the appropriate response fields.
        /// </summary>
        /// <param name="isSuccess"></param>
        /// <param name="exception"></param>
        /// <param name="httpResponseMessage"></param>
        public SerenityResponse(bool isSuccess, Exception exception = null, HttpResponseMessage httpResponseMessage = null)
        {
            IsSuccess = isSuccess;

            // A SerenityException contributes its code and HTTP status; other exceptions only
            // contribute their message.
            if (exception != null)
            {
                if (exception is SerenityException serenityEx)
                {
                    Code = serenityEx.Code;
                    HttpCode = serenityEx.HttpCode;
                    Message = serenityEx.Message;
                }
                else
                {
                    Message = exception.Message;
                }
            }

            // Applied after the exception, so a response overrides its status and message, and its
            // own success flag replaces isSuccess.
            if (httpResponseMessage != null)
            {
                HttpCode = httpResponseMessage.StatusCode;
                Message = httpResponseMessage.ReasonPhrase;
                IsSuccess = httpResponseMessage.IsSuccessStatusCode;
            }
        }
    }
}
