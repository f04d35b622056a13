/*
 * Drives the upload of one file through a service object, choosing in Init between a transactional
 * API and a pipe-based one. CreateFile or UpdateFile must run first: they call Init, which sets
 * TransMode, and they store the Path and Item that the later image, stream, alternate-stream,
 * commit and rollback calls read. Each remote call follows one pattern: a first attempt that may
 * throw TryItAgainException, one repeat that reports that code as a plain error, and any other
 * exception handed to Service.OnError.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace TortaTec
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9492AE5F-2DF5-4F1E-8AE4-FF2A0B458265")]
    [ComVisible(true)]
    public class Uploader : IUploader
    {
        /// <summary>
        /// Supplies the API client, the item conversions and the error handling used by every call.
        /// </summary>
        protected ApiService Service { get; set; }
        /// <summary>
        /// Path segments of the file being uploaded; null until CreateFile, UpdateFile or a
        /// ToResponse reply with a result stores one.
        /// </summary>
        protected string[] Path { get; set; }
        /// <summary>
        /// Fixed by the latest Init and read by every later call to pick the transactional or the
        /// pipe variant.
        /// </summary>
        public bool TransMode { get; protected set; }
        public IItem Item { get; protected set; }

        public Uploader(ApiService service)
        {
            Service = service;
        }

        /// <summary>
        /// Asks the API whether the path supports transactions; an error in that reply, whatever
        /// its code, selects the pipe mode.
        /// </summary>
        protected void Init(string[] path)
        {
            var r = Service.Api.TRANS_IsSupport(path);
            TransMode = (r.Error == null);
        }

        /// <summary>
        /// When the reply has a result, this stores its Path and Item for later calls, even if the
        /// reply also carries an error. With throwTryItAgain true, a TryItAgain code throws so the
        /// caller can repeat the request once. With false, the code comes back as an ordinary
        /// error.
        /// </summary>
        public Response ToResponse(WcfService.ResponseOfItemAndPath3lbZ_Slvs a,
            bool throwTryItAgain = true)
        {
            // This check comes before Path and Item are stored, so a reply that throws here leaves
            // the state from any earlier call untouched.
            if (throwTryItAgain && a.Error != null &&
                a.Error.Code == WcfService.ErrorCode.TryItAgain)
            {
                throw new TryItAgainException();
            }
            if (a.Result != null)
            {
                Path = a.Result.Path;
                Item = Service.ToItem(a.Result.Item);
            }
            // Codes from the wire enum are cast by number into the local ErrorCode, so both enums
            // must keep the same values; Result comes from its own ToItem call on the same wire
            // item.
            return new Response()
            {
                Timestamp = a.Timestamp,
                Error = a.Error != null ?
                new Error()
                {
                    Code = (ErrorCode)a.Error.Code,
                    Message = a.Error.Message
                } : null,
                Warning = a.Warning != null ?
                new Error()
                {
                    Code = (ErrorCode)a.Warning.Code,
                    Message = a.Warning.Message
                } : null,
                OpenUrl = a.OpenUrl != null ?
                ApiService.ToOpenUrl(a.OpenUrl) : null,
                Result = a.Result != null ?
                Service.ToItem(a.Result.Item) : null
            };

        }

        public Response CreateFile(string[] path, string name, string pipeName)
        {
            Init(path);
            if (!TransMode)
            {
                var r = Service.Pipe_CreateFile(path, name, pipeName);
                if (r.IsOK)
                {
                    Item = r.Result as Item;
                    // The new item's Id becomes the last path segment: path {"docs","reports"}
                    // with Id "f1" gives {"docs","reports","f1"}.
                    Path = path.Concat(new string[] { Item.Id }).ToArray();
                }
                return r;
            }
            try
            {
                // The first attempt passes true, so a TryItAgain reply throws and lands in the
                // handler below.
                return ToResponse(Service.Api.TRANS_CreateFile(path, name,
                    pipeName), true);
            }
            catch (TryItAgainException)
            {
                // A nested try is needed because an exception thrown inside a catch block is not
                // caught by its sibling catch clauses; passing false makes a second TryItAgain
                // come back as an ordinary error instead of throwing.
                try
                {
                    return ToResponse(Service.Api.TRANS_CreateFile(path, name,
                        pipeName), false);
                }
                catch (Exception e)
                {
                    return Service.OnError(e);
                }
            }
            catch (Exception e)
            {
                // Reached for any failure of the first attempt other than TryItAgainException,
                // since that more specific clause is listed first.
                return Service.OnError(e);
            }
        }
        public Response UpdateFile(string[] path)
        {
            Init(path);
            if (!TransMode)
            {
                var r = Service.Get(path);
                if (r.IsOK)
                {
                    // Unlike CreateFile, the path is kept as given because it already names the
                    // existing file.
                    Path = path;
                    Item = r.Result as Item;
                }
                return r;
            }
            try
            {
                return ToResponse(Service.Api.TRANS_UpdateFile(path), true);
            }
            catch (TryItAgainException)
            {
                try
                {
                    return ToResponse(Service.Api.TRANS_UpdateFile(path), false);
                }
                catch (Exception e)
                {
                    return Service.OnError(e);
                }
            }
            catch (Exception e)
            {
                return Service.OnError(e);
            }
        }

        public Response Commit()
        {
            // Without transactions this just fetches the current state of the file at the stored
            // Path.
            if (!TransMode)
            { return Service.Get(Path); }
            try
            {
                return Service.ToResponse(Service.Api.TRANS_Commit(Path), true);
            }
            catch (TryItAgainException)
            {
                try
                {
                    return Service.ToResponse(Service.Api.TRANS_Commit(Path), false);
                }
                catch (Exception e)
                {
                    return Service.OnError(e);
                }
            }
            catch (Exception e)
            {
                return Service.OnError(e);
            }
        }

        /// <summary>
        /// Sends the transactional rollback for the Path stored by CreateFile or UpdateFile; this
        /// method does not consult TransMode.
        /// </summary>
        public Response Rollback()
        {
            try
            {
                return Service.ToResponse(Service.Api.TRANS_Rollback(Path), true);
            }
            catch (TryItAgainException)
            {
                try
                {
                    return Service.ToResponse(Service.Api.TRANS_Rollback(Path), false);
                }
                catch (Exception e)
                {
                    return Service.OnError(e);
                }
            }
            catch (Exception e)
            {
                return Service.OnError(e);
            }
        }

        public Response UpdateImage(string pipeName)
        {
            try
            {
                // The ternary picks the API by TransMode, and the repeat below makes the same
                // choice again.
                return Service.ToResponse(TransMode
                    ? Service.Api.TRANS_UpdateImage(Path, pipeName)
                    : Service.Api.Pipe_UpdateImage(Path, pipeName), true);
            }
            catch (TryItAgainException)
            {
                try
                {
                    return Service.ToResponse(TransMode
                        ? Service.Api.TRANS_UpdateImage(Path, pipeName)
                        : Service.Api.Pipe_UpdateImage(Path, pipeName), false);
                }
                catch (Exception e)
                {
                    return Service.OnError(e);
                }
            }
            catch (Exception e)
            {
                return Service.OnError(e);
            }
        }
        public Response UpdateFileStream(string pipeName, string streamName)
        {
            try
            {
                return Service.ToResponse(TransMode
                    ? Service.Api.TRANS_UpdateFileStream(Path, pipeName, streamName)
                     : Service.Api.Pipe_UpdateFileStream(Path, pipeName, streamName), true);
            }
            catch (TryItAgainException)
            {
                try
                {
                    return Service.ToResponse(TransMode
                        ? Service.Api.TRANS_UpdateFileStream(Path, pipeName, streamName)
                          : Service.Api.Pipe_UpdateFileStream(Path, pipeName, streamName), false);
                }
                catch (Exception e)
                {
                    return Service.OnError(e);
                }
            }
            catch (Exception e)
            {
                return Service.OnError(e);
            }
        }

        public Response DeleteAltStream(string name)
        {
            try
            {
                // Without transactions the plain DeleteAltStream call is used rather than a Pipe_
                // variant.
                return Service.ToResponse(
                    TransMode ? Service.Api.TRANS_DeleteAltStream(Path, name)
                    : Service.Api.DeleteAltStream(Path, name), true);
            }
            catch (TryItAgainException)
            {
                try
                {
                    return Service.ToResponse(
                        TransMode ? Service.Api.TRANS_DeleteAltStream(Path, name)
                        : Service.Api.DeleteAltStream(Path, name), false);
                }
                catch (Exception e)
                {
                    return Service.OnError(e);
                }
            }
            catch (Exception e)
            {
                return Service.OnError(e);
            }
        }
    }
}
