/*
 * Defines the envelope for service answers. Response<T> carries a result or an Error, plus an
 * optional Warning, an optional OpenUrl and a tick stamp. The non-generic Response is
 * Response<Object>, which is the shape the static factories return. Implicit conversions copy
 * between it and typed responses, and ResponseException wraps a response so it can be thrown.
 */
using System;
using System.Runtime.Serialization;

namespace WcfServiceLibrary
{
    [DataContract]
    public class Error
    {
        [DataMember]
        public ErrorCode Code { get; set; }

        [DataMember]
        public String Message { get; set; }
    }

    [DataContract]
    public class OpenUrl
    {
        [DataMember]
        public String Url { get; set; }

        [DataMember]
        public String Text { get; set; }

        [DataMember]
        public Int32 Width { get; set; }

        [DataMember]
        public Int32 Height { get; set; }

        [DataMember]
        public Boolean DefaultBrowser { get; set; }
    }

    /// <summary>
    /// String[] and Byte[] are listed so they can travel in an Object-typed Result.
    /// </summary>
    [DataContract]
    [KnownType(typeof(String[]))]
    [KnownType(typeof(Byte[]))]
    public class Response<T>
    {
        public Response()
        {
            // Local-time ticks at creation; both conversion operators overwrite the stamp with the
            // source's.
            Timestamp = DateTime.Now.Ticks;
        }

        [DataMember]
        public Int64 Timestamp { get; set; }

        [DataMember]
        public OpenUrl OpenUrl { get; set; }

        [DataMember]
        public Error Error { get; set; }

        [DataMember]
        public Error Warning { get; set; }

        [DataMember]
        public T Result { get; set; }

        public Boolean IsOK
        {
            // Only Error decides this, so a response that has a Warning still counts as OK.
            get { return Error == null; }
        }

        private static Response FromCode(ErrorCode code, String message)
        {
            return new Response() { Error = new Error() { Code = code, Message = message } };
        }

        public static Response OK
        {
            // Each factory property builds a new object, so a caller can set Result or Warning on
            // one without affecting any other.
            get { return new Response(); }
        }

        public static Response NotFound
        {
            get { return FromCode(ErrorCode.NotFound, "Not found."); }
        }

        public static Response NotAllowed
        {
            get { return FromCode(ErrorCode.NotAllowed, "Not allowed."); }
        }

        public static Response SharingViolation
        {
            get { return FromCode(ErrorCode.SharingViolation, "The file is used by another process."); }
        }

        public static Response InvalidAccount
        {
            get { return FromCode(ErrorCode.InvalidAccount, "Invalid account."); }
        }

        public static Response UnknownError(String message)
        {
            return FromCode(ErrorCode.UnknownError, message);
        }

        public static Response UnknownError(Exception error)
        {
            return UnknownError(error.Message);
        }

        /// <summary>
        /// Copies all five members into a new object; a value-type Result is boxed.
        /// </summary>
        public static implicit operator Response(Response<T> response)
        {
            return new Response()
            {
                Timestamp = response.Timestamp,
                OpenUrl = response.OpenUrl,
                Error = response.Error,
                Warning = response.Warning,
                Result = response.Result
            };
        }

        /// <summary>
        /// The cast throws InvalidCastException when Result holds another type, such as a String[]
        /// read as Byte[]. A null Result passes for a reference T but throws for a value type T.
        /// </summary>
        public static implicit operator Response<T>(Response response)
        {
            return new Response<T>()
            {
                Timestamp = response.Timestamp,
                OpenUrl = response.OpenUrl,
                Error = response.Error,
                Warning = response.Warning,
                Result = (T)response.Result
            };
        }

        public override String ToString()
        {
            if (Error != null)
            {
                return String.Format("Error({0}: {1})", Error.Code, Error.Message);
            }
            // Result is formatted with its own ToString, so an array shows only its type name.
            return String.Format("OK({0})", Result);
        }
    }

    [DataContract]
    public class Response : Response<Object>
    {
    }

    public class ResponseException : Exception
    {
        public Response Response { get; private set; }

        /// <summary>
        /// The message is the error text, or the "OK(...)" form when the response carries no error.
        /// </summary>
        public ResponseException(Response response)
            : base(response.Error != null ? response.Error.Message : response.ToString())
        {
            Response = response;
        }
    }
}
