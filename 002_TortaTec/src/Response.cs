/*
 * Local result type handed across the COM boundary, carrying a timestamp, an optional error, a
 * warning, a URL to open and a loosely typed result.
 */
using System;
using System.Runtime.InteropServices;

namespace TortaTec
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("13DC48FB-DF24-44D8-9B70-020FEC1BF339")]
    [ComVisible(true)]
    public class Response : IResponse
    {
        public long Timestamp
        {
            get;
            set;
        }
        public OpenUrl OpenUrl
        {
            get;
            set;
        }
        public Error Error
        {
            get;
            set;
        }
        public Error Warning
        {
            get;
            set;
        }
        public object Result
        {
            get;
            set;
        }
        public bool IsOK
        {
            get
            {
                // Only Error decides success, so a reply with just a Warning still counts as OK.
                return Error == null;
            }
        }
        public static Response OK
        {
            get
            {
                // Each read builds a fresh instance with every property unset, so its IsOK is
                // true.
                return new Response();
            }
        }
    }
}
