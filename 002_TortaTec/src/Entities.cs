using System;
using System.Runtime.InteropServices;

namespace TortaTec
{
    /// <summary>
    /// The server's error codes with the server's numbers: Uploader and ApiService cast the proxy
    /// ErrorCode to this one by number.
    /// </summary>
    [Guid("9BAF26C9-FE26-4199-9BCD-F61EA9EA6B6D")]
    [ComVisible(true)]
    public enum ErrorCode
    {
        None = 0,
        UnknownError = 1,
        NotFound = 2,
        NotAllowed = 3,
        RequireAuthorization = 4,
        AccountNotFound = 5,
        SetAccessTokenNotCalled = 6,
        TryItAgain = 7,
        InvalidAccount = 8,
        SharingViolation = 9,
        AccessDenied = 10,

        Renamed = 100000
    }

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D9BF19C5-8E9E-45AF-8A53-EE4F52E1171D")]
    [ComVisible(true)]
    public class Item : IItem
    {
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public WcfService.ItemType Type { get; set; }
        public ulong Size { get; set; }
        public ulong Version { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime ModifyTime { get; set; }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Guid("7537AF48-FBF5-404B-8D96-6E44DD305E57")]
    [ComVisible(true)]
    public class Error
    {
        public ErrorCode Code { get; set; }
        public string Message { get; set; }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Guid("0011FECF-4B21-43A3-8830-E9E4EA131BED")]
    [ComVisible(true)]
    public class OpenUrl
    {
        public string Url { get; set; }
        public string Text { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool DefaultBrowser { get; set; }
    }

    /// <summary>
    /// Thrown by ToResponse when the server answers TryItAgain and the caller asked for it, so the
    /// caller can repeat the request once.
    /// </summary>
    [Guid("B9156DBF-A683-4CDA-8E58-BE3280624F92")]
    [ComVisible(true)]
    [Serializable]
    public class TryItAgainException : Exception
    {
        public TryItAgainException() : base("Try it again.")
        {
        }
    }
}
