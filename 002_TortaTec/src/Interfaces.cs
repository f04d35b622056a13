/*
 * Declares the COM-visible interfaces through which client code reads items and responses and
 * drives uploads. Each fixed Guid is the interface's identity for COM, so changing one breaks
 * callers already bound to it.
 */
using System;
using System.Runtime.InteropServices;

namespace TortaTec
{
    [Guid("346129F1-15D6-437E-BAAB-822FE4005B70")]
    [ComVisible(true)]
    public interface IItem
    {
        string Id { get; }
        string DisplayName { get; }
        WcfService.ItemType Type { get; }
        ulong Size { get; }
        ulong Version { get; }
        DateTime CreateTime { get; }
        DateTime ModifyTime { get; }
    }

    [Guid("24F25745-8E3D-4CA2-BC93-F1BA5F608F12")]
    [ComVisible(true)]
    public interface IResponse
    {
        long Timestamp { get; set; }
        OpenUrl OpenUrl { get; set; }
        Error Error { get; set; }
        Error Warning { get; set; }
        /// <summary>
        /// Typed as object so that one response shape can hold either an Item or a value passed
        /// straight through from the server, which is how ApiService's two ToResponse overloads
        /// fill it.
        /// </summary>
        object Result { get; set; }
        bool IsOK { get; }
    }

    [Guid("1F7B4932-B90C-414F-87BD-BD9E68EA885A")]
    [ComVisible(true)]
    public interface IUploader
    {
        bool TransMode { get; }
        IItem Item { get; }
        Response ToResponse(WcfService.ResponseOfItemAndPath3lbZ_Slvs a, bool throwTryItAgain = true);
        Response CreateFile(string[] path, string name, string pipeName);
        Response UpdateFile(string[] path);
        Response Commit();
        Response Rollback();
        Response UpdateImage(string pipeName);
        Response UpdateFileStream(string pipeName, string streamName);
        Response DeleteAltStream(string name);
    }
}
