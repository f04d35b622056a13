/*
 * Gives COM callers access to the back end's API service over a WCF channel, and turns each remote
 * answer into this library's Response, Item, OpenUrl and Error types. The constructor builds one
 * channel with the binding from CreateBinding and keeps it in Api. Get and Pipe_CreateFile both go
 * through Call, which converts the answer with ToResponse and repeats the call once when the
 * server answers TryItAgain. No exception leaves Call; each one becomes an UnknownError response
 * that carries the exception's message.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TortaTec
{
    /// <summary>
    /// The client of the back end's WcfApiService at the given net.tcp address. The binding is
    /// built in code, as the server's is, because a COM library reads no config file.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0643F19F-F65C-48B7-89BD-C4BA5D90AF64")]
    [ComVisible(true)]
    public class ApiService
    {
        /// <summary>
        /// Set only by the constructor, so every public call shares this one channel.
        /// </summary>
        public WcfService.IWcfApiService Api { get; private set; }

        public ApiService(string address)
        {
            // The factory is kept only for this line and only its channel is stored; an address
            // that is not a valid URI makes the constructor throw, outside Call's error handling.
            var factory = new ChannelFactory<WcfService.IWcfApiService>(CreateBinding(),
                new EndpointAddress(address));
            Api = factory.CreateChannel();
        }

        /// <summary>
        /// The server's binding: no security, and sizes raised because file contents travel as
        /// byte[].
        /// </summary>
        public static NetTcpBinding CreateBinding()
        {
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromHours(1)
            };
            // Reader quotas limit arrays and strings inside a message separately from the message
            // size, so raising only MaxReceivedMessageSize would still reject large byte[]
            // contents.
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            return binding;
        }

        public Response Get(string[] path)
        {
            // On a retry the same lambda runs again unchanged, so the same path array is sent
            // twice.
            return Call(() => Api.Get(path));
        }

        public Response Pipe_CreateFile(string[] path, string name, string pipeName)
        {
            return Call(() => Api.Pipe_CreateFile(path, name, pipeName));
        }

        /// <summary>
        /// A TryItAgain answer repeats the call once, and a second one comes back as an error; any
        /// exception, also from the repeated call, becomes an UnknownError response.
        /// </summary>
        private Response Call(Func<WcfService.ResponseOfItem3lbZ_Slvs> call)
        {
            try
            {
                try
                {
                    // True makes ToResponse throw TryItAgainException for a TryItAgain error, and
                    // the inner catch turns that into the single retry.
                    return ToResponse(call(), true);
                }
                catch (TryItAgainException)
                {
                    // False keeps a second TryItAgain from throwing, so it comes back as an
                    // ordinary Response whose Error code is TryItAgain and the retry does not
                    // loop.
                    return ToResponse(call(), false);
                }
            }
            catch (Exception e)
            {
                return OnError(e);
            }
        }

        public Item ToItem(WcfService.Item a)
        {
            if (a == null)
            {
                return null;
            }
            return new Item()
            {
                Id = a.Id,
                DisplayName = a.DisplayName,
                Type = a.Type,
                Size = a.Size,
                Version = a.Version,
                CreateTime = a.CreateTime,
                ModifyTime = a.ModifyTime
            };
        }

        public static OpenUrl ToOpenUrl(WcfService.OpenUrl a)
        {
            if (a == null)
            {
                return null;
            }
            return new OpenUrl()
            {
                Url = a.Url,
                Text = a.Text,
                Width = a.Width,
                Height = a.Height,
                DefaultBrowser = a.DefaultBrowser
            };
        }

        private static Error ToError(WcfService.Error a)
        {
            // Cast by number: both ErrorCode enums keep the server's numbers.
            return a != null ? new Error() { Code = (ErrorCode)a.Code, Message = a.Message } : null;
        }

        private static void CheckTryItAgain(WcfService.Error error, bool throwTryItAgain)
        {
            if (throwTryItAgain && error != null && error.Code == WcfService.ErrorCode.TryItAgain)
            {
                throw new TryItAgainException();
            }
        }

        public Response ToResponse(WcfService.ResponseOfItem3lbZ_Slvs a, bool throwTryItAgain = true)
        {
            // The check runs before anything is built, so a retried answer is dropped whole; a
            // null answer throws here, and Call reports it as UnknownError.
            CheckTryItAgain(a.Error, throwTryItAgain);
            return new Response()
            {
                Timestamp = a.Timestamp,
                Error = ToError(a.Error),
                Warning = ToError(a.Warning),
                OpenUrl = ToOpenUrl(a.OpenUrl),
                Result = ToItem(a.Result)
            };
        }

        /// <summary>
        /// Same mapping for answers whose Result is passed through as it is, not converted to an
        /// Item.
        /// </summary>
        public Response ToResponse(WcfService.Response a, bool throwTryItAgain = true)
        {
            CheckTryItAgain(a.Error, throwTryItAgain);
            return new Response()
            {
                Timestamp = a.Timestamp,
                Error = ToError(a.Error),
                Warning = ToError(a.Warning),
                OpenUrl = ToOpenUrl(a.OpenUrl),
                Result = a.Result
            };
        }

        /// <summary>
        /// Only Error is filled in: Timestamp stays zero, and Result, OpenUrl and Warning stay
        /// null.
        /// </summary>
        public Response OnError(Exception e)
        {
            return new Response()
            {
                Error = new Error() { Code = ErrorCode.UnknownError, Message = e.Message }
            };
        }
    }
}
