using GalaSoft.MvvmLight.Messaging;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Serenity.Exceptions;
using System;
using System.Net;
using System.Net.Http;

namespace Dranetia.Serenity.Messages
{
    /// <summary>
    /// This message is sent when we receive a 403 Forbidden response from the server on ptz calls.
    /// </summary>
    public class PtzErrorMessage : MessageBase
    {
        /// <summary>
        /// Explicitly set to true if this message should not be handled (prevents others from handling).
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// Code associated with the error.  Primarily used to check if the error was because ptz is locked.
        /// </summary>
        public SerenityCode Code { get; private set; }

        /// <summary>
        /// The message returned with the error.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// The HTTP status code 
        /// </summary>
        public HttpStatusCode StatusCode { get; private set; }

        /// <summary>
        /// The data source id of the device.
        /// </summary>
        public string DataSourceId { get; private set; }

        /// <summary>
        /// Constructor that uses any custom properties of MessageBase.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <param name="dataSourceId"></param>
        public PtzErrorMessage(SerenityCode code, string message, string dataSourceId)
        {
            // Only the 403 Forbidden case is modelled here, so StatusCode is fixed below rather
            // than taken as a parameter; Code is what tells a PTZ lock apart from other refusals.
            Code = code;
            Message = message;
            DataSourceId = dataSourceId;

            StatusCode = HttpStatusCode.Forbidden;
            // Handled starts false so the first recipient that deals with the error can set it and
            // later recipients can skip it.
            Handled = false;
        }
    }

    /// <summary>
    /// This message is sent when we receive a good response to a PTZ call we have made.  It is sent by the
    /// ResponseStatus handler and is typically handled by a NotificationsService to inform the user the PTZ
    /// functionopality is restored.
    /// </summary>
    public class PtzOkMessage : MessageBase
    {
        /// <summary>
        /// Explicitly set to true if this message should not be handled (prevents others from handling).
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// The HTTP status code 
        /// </summary>
        public HttpStatusCode StatusCode { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PtzOkMessage()
        {
            // A PTZ success is always reported as 200 OK; the message carries no other data.
            StatusCode = HttpStatusCode.OK;
            Handled = false;
        }
    }

    /// <summary>
    /// Broadcast when an HTTP request to the server throws, carrying the target Uri so handlers can
    /// tell which endpoint failed.
    /// </summary>
    public class SerenityHttpRequestExceptionMessage : MessageBase
    {
        /// <summary>
        ///  The exception that occurred.
        /// </summary>
        public HttpRequestException Exception { get; private set; }

        /// <summary>
        /// The Uri that we attempted to reach when the error occurred.
        /// </summary>
        public Uri Uri { get; private set; }

        /// <summary>
        /// Constructor that uses any custom properties of MessageBase.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="exception"></param>
        public SerenityHttpRequestExceptionMessage(Uri uri, HttpRequestException exception)
        {
            Uri = uri;
            Exception = exception;
        }

        /// <summary>
        /// Returns the reason for the most inner exception. This is the most specific reason of the error.
        /// If everything else fails, we default to the first reason message.
        /// </summary>
        /// <returns></returns>
        public string GetExceptionReason()
        {
            // A message built with a null exception yields a null reason instead of throwing.
            if (Exception == null)
            {
                return null;
            }

            // The outer message is the fallback for when no inner exception can be found.
            string reason = Exception.Message;

            // The innermost exception usually names the concrete cause, such as a socket or name
            // resolution failure, while the outer one only says the request failed.
            var innerMostException = Exception.GetInnerMostException();
            if (innerMostException != null)
            {
                reason = innerMostException.Message;
            }

            return reason;
        }
    }

    /// <summary>
    /// Message sent when a session expires while attempting Serenity actions.
    /// </summary>
    public class SerenitySessionExpiredMessage : MessageBase
    {
        /// <summary>
        /// The host of the recorder server where the token is pointing to.
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// The port number of the recorder server where the token is pointing to.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Session expired message constructor.
        /// </summary>
        /// <param name="host">The host of the recorder server</param>
        /// <param name="port">The port number of the recorder server</param>
        public SerenitySessionExpiredMessage(string host = null, int port = 0)
        {
            // Both values are optional; a null host and port 0 mean the expired session could not
            // be tied to a particular recorder.
            Host = host;
            Port = port;
        }
    }

    /// <summary>
    /// This message is sent when a preset with the specified token is found or when a preset cannot find from the server.
    /// </summary>
    public class PresetFoundStatusMessage : MessageBase
    {
        /// <summary>
        /// Retrieve the PresetFound Status
        /// </summary>
        public bool PresetFound { get; set; }
     
        /// <summary>
        /// PresetFoundStatusMessage constructor.
        /// </summary>
        /// <param name="presetFound"></param>
        public PresetFoundStatusMessage(bool presetFound)
        {
            // False means the requested preset token was not found on the server.
            PresetFound = presetFound;
        }

    }
}
