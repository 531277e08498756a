using System;

namespace WELRETEC.ClientAPI.Client
{
    /// <summary>
    /// The argument of an event raised when a call has a response.
    /// </summary>
    public class ApiResponseEventArgs : EventArgs
    {
        /// <summary>
        /// The response of the call.
        /// </summary>
        public ApiResponse ApiResponse { get; }

        /// <summary>
        /// Wraps the response.
        /// </summary>
        public ApiResponseEventArgs(ApiResponse apiResponse)
        {
            ApiResponse = apiResponse;
        }
    }

    /// <summary>
    /// The argument of an event raised when a call fails with an exception.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// The exception the call failed with.
        /// </summary>
        public Exception Exception { get; }

        /// <summary>
        /// Wraps the exception.
        /// </summary>
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }
    }
}
