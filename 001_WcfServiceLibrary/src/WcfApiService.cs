/*
 * Routes path requests, given as string arrays, to one of four backend service objects, which one
 * depending on the path, and wraps every call with logging, timing and conversion of errors into
 * Response objects. A session first calls SetAccessToken, and optionally SetCulture; after that,
 * GetService builds the backend for a path on first use and keeps it for the session. Reads go
 * through a static Cache shared by all sessions, and successful writes add entries to the static
 * Changes list, which GetChanges exposes and Enum checks to repeat a listing that overlapped a
 * write. Transactional writes wait in TRANS_Changes until a commit moves them into Changes or a
 * rollback drops them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Net.Http;
using System.Diagnostics;
using WcfServiceLibrary.Services;
using ZoneramaLib;
using System.Globalization;
using System.ServiceModel;
using System.Security.Permissions;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Security.Cryptography;

namespace WcfServiceLibrary
{
    /// <summary>
    /// WCF creates one instance per client session and runs only one call at a time on it, so
    /// per-instance fields such as accessToken, authorized and watch need no locking. The static
    /// fields (Authorizations, Cache, Changes, TRANS_Changes, icons, Instances) are shared by every
    /// session, which is why Authorizations and icons are touched only under Helper.Lock and
    /// Instances is changed with Interlocked. Exception details are sent back in faults, which
    /// matters for calls with no try block, such as SetCulture and TRANS_IsSupport.
    /// </summary>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Single, InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    [InstanceProviderBehavior]
    public class WcfApiService : IWcfApiService
    {
        // инстанс для авторизации
        private ulong zaid;
        // token для авторизации
        private String accessToken;
        // класс для доступа к bd
        private QuaretixAccount za;
        /// <summary>
        /// Created on first use and then reused for the rest of the session; SetAccessToken uses it
        /// to turn the token into zaid, and GetService passes it to the FacebookService
        /// constructor.
        /// </summary>
        private QuaretixAccount QuaretixAccount
        {
            get
            {
                if (za == null)
                {
                    za = new QuaretixAccount();
                }
                return za;
            }
        }
        // хранение времени авторизации для данного инстанса
        private DateTime? authorized = null;
        // для хранения времени авторизации на сервере (сторожевой таймер)
        private static Dictionary<ulong, DateTime> Authorizations = new Dictionary<ulong, DateTime>();

        // счетчик сессий
        public static long Instances = 0;

        // кеш стурктуры
        public static Cache Cache = new Cache();
        // список изменений
        public static ChangeList Changes = new ChangeList() { Cache = Cache };

        // список изменений для транзакций
        public static ChangeList TRANS_Changes = new ChangeList();

        // локализация
        private String culture = "en-US";

        // логирование
        private Logger Log = new Logger();
        // дбаговый тайминг
        private Stopwatch watch = new Stopwatch();
        // строка ексекутинга
        private String executingLog = "";

        public WcfApiService()
        {
            // Several sessions can be constructed at the same time, so the shared counter is
            // incremented atomically instead of with ++.
            Interlocked.Increment(ref Instances);
        }

        /// <summary>
        /// Needs no token and does no logging: it passes the path, time and type filter unchanged
        /// to the static Changes list that all sessions write into.
        /// </summary>
        public Change[] GetChanges(String[] path, Int64 time, ItemType filter)
        {
            return Changes.GetChanges(path, time, filter);
        }

        /// <summary>
        /// Picks the backend for a path and keeps it for the session. Preconditions are checked in
        /// this order: a token set by SetAccessToken, then a non-null and non-empty path. Each
        /// failure throws a plain Exception, which the public callers turn into a Response through
        /// OnError. The Helper.Is* tests on the path choose the backend, and a path none of them
        /// accepts throws with the path joined by slashes in the message.
        /// </summary>
        private IService GetService(String[] path)
        {
            if (String.IsNullOrEmpty(accessToken))
            {
                throw new Exception("AccessToken is null or empty.");
            }

            if (path == null)
            {
                throw new Exception("GetService() path is null.");
            }
            if (path.Length == 0)
            {
                throw new Exception("GetService() path is empty.");
            }

            // Before choosing a backend, this session's authorization time is compared with the
            // shared one for the same zaid. Example: SetAccessToken stores authorized = T1; later
            // a session with the same zaid calls RefreshAuthorization and stores T2 > T1. On the
            // next call here this session adopts T2 and drops all four backends, so they are
            // rebuilt below. While authorized is null, the lifted comparison is false and nothing
            // is reset.
            Helper.Lock(Authorizations, () =>
            {
                if (Authorizations.ContainsKey(zaid))
                {
                    if (Authorizations[zaid] > authorized)
                    {
                        // был refresh авторизации
                        authorized = Authorizations[zaid];
                        // важно сбросить кешу сервисов
                        Zonerama = null;
                        MobilePhotos = null;
                        Facebook = null;
                        Cloud = null;
                    }
                }
            });

            // Each backend receives the session's token, culture and logger when it is built, so a
            // later SetCulture reaches it only after the backend is reset and rebuilt.
            if (Helper.IsZonerama(path))
            {
                if (Zonerama == null)
                {
                    Zonerama = new ZoneramaService(accessToken, culture, Log);
                }
                return Zonerama;
            }
            else if (Helper.IsMobilePhotos(path))
            {
                if (MobilePhotos == null)
                {
                    MobilePhotos = new MobilePhotosService(accessToken, culture, Log);
                }
                return MobilePhotos;
            }
            else if (Helper.IsFacebook(path))
            {
                // Unlike the others, this backend is also thrown away when its own IsValid returns
                // false, so it is rebuilt even without an authorization refresh.
                if (Facebook != null && !Facebook.IsValid())
                {
                    Facebook = null;
                }
                if (Facebook == null)
                {
                    Facebook = new FacebookService(accessToken, QuaretixAccount, culture, Log);
                }
                return Facebook;
            }
            else if (Helper.IsCloud(path))
            {
                if (Cloud == null)
                {
                    Cloud = new CloudService(accessToken, culture, Log);
                }
                return Cloud;
            }
            else
            {
                throw new Exception(String.Format("Unknown service for path {0}.", String.Join("/", path)));
            }
        }

        /// <summary>
        /// Per-session backend cache filled by GetService; all four are nulled together when a
        /// newer authorization for zaid appears.
        /// </summary>
        private MobilePhotosService MobilePhotos;
        private FacebookService Facebook;
        private ZoneramaService Zonerama;
        private CloudService Cloud;

        /// <summary>
        /// Turns an exception from a public call into a logged Response. A ResponseException
        /// already carries a finished Response, which is returned as it is; if its error code is
        /// RequireAuthorization, the path is also removed from the shared Cache so the next read
        /// goes back to the backend. Other exceptions are logged, and then the backend for the path
        /// may map the error. Any exception from that attempt, including GetService rejecting a
        /// missing token or a bad path, is swallowed and UnknownError is used. A null path skips
        /// the backend step.
        /// </summary>
        private Response OnError(Exception error, String[] path)
        {
            if (error is ResponseException)
            {
                ResponseException rex = (ResponseException)error;
                if (rex.Response.Error != null && rex.Response.Error.Code == ErrorCode.RequireAuthorization)
                {
                    // ошибка авторизации - удаляем из кеша
                    Cache.Remove(path);
                }
                return OnResponse(rex.Response);
            }

            Log.Error(error.Message);

            // пробуем конкретный сервис
            Response result = null;
            if (path != null)
            {
                try
                {
                    result = GetService(path).OnError(error, path);
                }
                catch { }
            }
            if (result == null)
            {
                // не помогло
                result = Response<Object>.UnknownError(error);
            }
            return OnResponse(result);
        }

        /// <summary>
        /// Every logged operation starts here and must end with OnExecuted or OnResponse. It
        /// applies the session culture to the current thread so formatting and resource lookups
        /// during the call follow SetCulture, stores the start text that OnExecuted puts in front,
        /// and restarts the shared per-session stopwatch.
        /// </summary>
        private void OnExecuting(String log)
        {
            CultureInfo ci = new CultureInfo(culture);
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;

            executingLog = log;
            Log.Write(log);
            watch.Restart();
        }

        /// <summary>
        /// Writes one line with the start text, the result text and the elapsed milliseconds.
        /// Example: a call taking 3500 ms also writes the TIMEOUT marker because 3500 &gt; 3000;
        /// exactly 3000 ms does not.
        /// </summary>
        private void OnExecuted(String log)
        {
            watch.Stop();
            Log.Write(executingLog + " => " + log + String.Format(" Elapsed: {0}ms", watch.ElapsedMilliseconds));

            if (watch.ElapsedMilliseconds > 3000)
            {
                Log.Write("!!!!!!!!!!!!!!!!!!!! TIMEOUT !!!!!!!!!!!!!!!!!!!!!!!");
            }
        }

        /// <summary>
        /// Logs the response through its ToString and returns the same instance, so a return
        /// statement can wrap its value in this call.
        /// </summary>
        private Response OnResponse(Response response)
        {
            OnExecuted(response.ToString());
            return response;
        }

        /// <summary>
        /// Only writes to the log; it skips OnExecuting and does not need a token, so it works
        /// before SetAccessToken.
        /// </summary>
        public void Ping()
        {
            Log.Write("Ping()");
        }

        public void SetLogId(String id)
        {
            // The id goes through FileHelper.ValidFileName before it becomes the log id.
            Log.LogId = FileHelper.ValidFileName(id);
        }
        public void OpenConsole()
        {
            Log.OpenConsole();
        }

        /// <summary>
        /// Reduces any culture name to one of seven cultures by its two-letter language code.
        /// Example: "de-AT" gives "de" and is stored as "de-DE"; "fr-FR" falls to the default
        /// "en-US". A name CultureInfo does not accept throws before the switch; with no try block,
        /// the exception reaches WCF as a fault and not as a Response.
        /// </summary>
        public Response SetCulture(String culture)
        {
            OnExecuting(String.Format("SetCulture({0})", culture));

            // check culture
            CultureInfo ci = new CultureInfo(culture);
            switch (ci.TwoLetterISOLanguageName.ToLower())
            {
                case "sk":
                    culture = "sk-SK";
                    break;
                case "cs":
                    culture = "cs-CZ";
                    break;
                case "de":
                    culture = "de-DE";
                    break;
                case "ja":
                    culture = "ja-JP";
                    break;
                case "ru":
                    culture = "ru-RU";
                    break;
                case "es":
                    culture = "es-ES";
                    break;
                default:
                    culture = "en-US";
                    break;
            };

            // The parameter hides the field, so this. is needed to store the normalized name.
            // OnExecuting above ran with the previous culture, so the new one applies from the
            // next call.
            this.culture = culture;
            return OnResponse(Response<Object>.OK);
        }

        public Response SetAccessToken(String token)
        {
            Response result;
            try
            {
                // Only the token's length goes into the log, not the token itself.
                OnExecuting(String.Format("SetAccessToken(token:{0})", (token ?? "").Length));

                // Calling again with the same token leaves authorized and zaid unchanged. A new
                // token stamps authorized with the current time and resolves zaid through
                // QuaretixAccount; an exception from that lookup returns through OnError with no
                // path.
                if (String.IsNullOrEmpty(accessToken) || accessToken != token)
                {
                    authorized = DateTime.Now;
                    accessToken = token;
                    zaid = QuaretixAccount.GetZAID(token);
                }

                result = OnResponse(Response<Object>.OK);
            }
            catch (Exception ex)
            {
                result = OnError(ex, null);
            }
            return result;
        }

        /// <summary>
        /// Stores the current time as the authorization moment for this zaid in the shared table.
        /// Every session with the same zaid, this one included, drops its cached backends on its
        /// next GetService call. accessToken is not touched. Before SetAccessToken, zaid is still 0
        /// and the entry is written under that key.
        /// </summary>
        public void RefreshAuthorization()
        {
            OnExecuting("RefreshAuthorization()");

            Helper.Lock(Authorizations, () =>
            {
                Authorizations[zaid] = DateTime.Now;
            });

            OnExecuted("=OK()");
        }

        #region API

        /// <summary>
        /// Public wrapper that adds logging and error conversion around _get.
        /// </summary>
        public Response<Item> Get(String[] path)
        {
            try
            {
                OnExecuting(String.Format("Get({0})", Helper.FormatPath(path)));

                Response<Item> result = _get(path);

                return (Response<Item>)OnResponse(result);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }
        /// <summary>
        /// Finds one item in four steps. The root path gives the fixed Helper.Root item, and a
        /// one-element path is looked up by Id among Helper.Services. Next comes a cached item, and
        /// only after that the backend, whose successful result is validated and cached under the
        /// full client path. It neither logs nor catches, so Delete and Rename can call it inside
        /// their own try blocks.
        /// </summary>
        protected Response<Item> _get(String[] path)
        {
            // sys item
            if (Helper.IsRoot(path))
            {
                return new Response<Item>() { Result = Helper.Root };
            }

            // user service
            if (path.Length == 1)
            {
                // SingleOrDefault gives null when no service has this Id, which becomes NotFound;
                // it throws if two services share the Id.
                Item s = Helper.Services.SingleOrDefault(a => a.Id == path.Last());
                if (s == null)
                {
                    return (Response<Item>)Response<Object>.NotFound;
                }
                return new Response<Item>() { Result = s };
            }

            // cache
            Item item = Cache.Get(path);
            if (item != null)
            {
                return new Response<Item>() { Result = item };
            }

            // The backend gets the path converted by PathForService, while the cache key stays the
            // full client path.
            Response<Item> result = GetService(path).Get(Helper.PathForService(path));
            if (result.Error == null)
            {
                Helper.Validate(result.Result);
                Cache.Add(path, result.Result);
            }
            return result;
        }

        /// <summary>
        /// Lists the children of a path. A null, empty or root path returns Helper.Services
        /// directly and ignores the filter. A cached listing is filtered by type flags. Otherwise
        /// the backend is queried, indexes are rewritten, and each child is cached.
        /// </summary>
        public Response<Item[]> Enum(String[] path, ItemType filter = ItemType.All)
        {
            try
            {
                OnExecuting(String.Format("Enum(path:{0}, filert:{1})", Helper.FormatPath(path), filter));


                // root
                if (path == null || path.Length == 0 || path.Last() == Helper.Root.Id)
                {
                    return (Response<Item[]>)OnResponse(new Response<Item[]>() { Result = Helper.Services });
                }


                // cache
                Item[] cached = Cache.Enum(path);
                if (cached != null)
                {
                    // An item is kept when its Type shares at least one bit with filter, so a
                    // filter that combines flags selects several types at once.
                    return (Response<Item[]>)OnResponse(new Response<Item[]>()
                    {
                        Result = cached.Where(a => (a.Type & filter) > 0).ToArray()
                    });
                }


                // query
                long time;
                Response<Item[]> result;
                Change[] changes;
                // The tick is taken before the backend query. GetChanges is then asked for changes
                // under this path with that tick as the time. A non-empty answer means a write may
                // have overlapped the query, so the query repeats with a fresh tick until one
                // passes with no overlapping change. A backend error leaves the loop at once.
                do
                {
                    time = DateTime.Now.Ticks; // faster than changeList.add

                    result = GetService(path).Enum(Helper.PathForService(path), filter);
                    if (result.Error != null)
                    {
                        return (Response<Item[]>)OnResponse(result);
                    }

                    changes = Changes.GetChanges(path, time, ItemType.All);

                } while (changes.Length > 0);

                // correct indexes

                for (UInt32 i = 0; i < result.Result.Length; i++)
                {
                    // Index follows the backend's order, so three returned items get 0, 1 and 2.
                    // Each child is cached under the parent path plus its Id, which is the key
                    // _get later looks up for that child.
                    Item item = result.Result[i];
                    item.Index = i;
                    Helper.Validate(item);
                    Cache.Add(Helper.PathAdd(path, item.Id), item);
                }

                return (Response<Item[]>)OnResponse(result);
            }
            catch (Exception ex)
            {
                return (Response<Item[]>)OnError(ex, path);
            }
        }

        public Response CallCustomOp(String[] path, String name)
        {
            try
            {
                OnExecuting(String.Format("CallCustomOp(path:{0}, name:{1})", Helper.FormatPath(path), name));

                // The shared Changes list is passed to the backend, so changes made by a custom
                // operation are recorded there and not in this method.
                Response result = GetService(path).CallCustomOp(Helper.PathForService(path), name, Changes);
                return OnResponse(result);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        /// <summary>
        /// No try block and no token check: it only removes the path from the shared Cache, which
        /// affects every session.
        /// </summary>
        public void RemoveFromCache(String[] path)
        {
            OnExecuting(String.Format("RemoveFromCache({0})", Helper.FormatPath(path)));
            Cache.Remove(path);
            OnExecuted("=OK()");
        }

        public Response<Item> CreateFolder(String[] path, String name)
        {
            try
            {
                OnExecuting(String.Format("CreateFolder(path:{0}, name:{1})", Helper.FormatPath(path), name));

                Response<Item> result = GetService(path).CreateFolder(Helper.PathForService(path), name);
                if (result.Error == null)
                {
                    Helper.Validate(result.Result);
                    // The new folder is recorded as a Create change at the parent path extended by
                    // the new item's Id.
                    Changes.Add(Helper.PathAdd(path, result.Result.Id), ItemType.Folder, ChangeType.Create);
                }
                return (Response<Item>)OnResponse(result);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }

        public Response<Item> CreateFile(String[] path, String name, byte[] bytes)
        {
            try
            {
                // A null bytes array already fails in this format call, inside the try, and comes
                // back as a Response through OnError.
                OnExecuting(String.Format("CreateFile(path:{0}, name:{1}, bytes:{2})", Helper.FormatPath(path), name, bytes.Length));

                Response<Item> result = GetService(path).CreateFile(Helper.PathForService(path), name, new MemoryStream(bytes));

                if (result.Error == null)
                {
                    Helper.Validate(result.Result);
                    Changes.Add(Helper.PathAdd(path, result.Result.Id), ItemType.File, ChangeType.Create);
                }
                return (Response<Item>)OnResponse(result);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }

        public Response Delete(String[] path)
        {
            try
            {
                OnExecuting(String.Format("Delete({0})", Helper.FormatPath(path)));

                // ulozime si kvoli notification type
                Response<Item> itemQuery = _get(path);
                if (itemQuery.Error != null)
                {
                    return OnResponse(itemQuery);
                }
                ItemType wasType = itemQuery.Result.Type;

                Response result = GetService(path).Delete(Helper.PathForService(path));
                if (result.Error == null)
                {
                    Changes.Add(path, wasType, ChangeType.Delete);
                }
                return OnResponse(result);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response SortByKey(String[] path, String key, Boolean descOrNewToBegin)
        {
            try
            {
                OnExecuting(String.Format("SortByKey(path:{0}, key:{1}, desc:{2})", Helper.FormatPath(path), key, descOrNewToBegin));

                Response result = GetService(path).SortByKey(Helper.PathForService(path), key, descOrNewToBegin);
                if (result.Error == null)
                {
                    // A sort is recorded against the sorted folder itself, with type Folder.
                    Changes.Add(path, ItemType.Folder, ChangeType.Sort);
                }
                return OnResponse(result);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response SortCustom(String[] path, String[] id)
        {
            try
            {
                // A null id array fails at id.Length inside the try and is converted by OnError.
                OnExecuting(String.Format("SortCustom(path:{0}, id:{1})", Helper.FormatPath(path), id.Length));

                Response result = GetService(path).SortCustom(Helper.PathForService(path), id);
                if (result.Error == null)
                {
                    Changes.Add(path, ItemType.Folder, ChangeType.Sort);
                }
                return OnResponse(result);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response Rename(String[] path, String name)
        {
            try
            {
                OnExecuting(String.Format("Rename(path:{0}, name:{1})", Helper.FormatPath(path), name));

                // ulozime si kvoli notification type
                Response<Item> itemQuery = _get(path);
                if (itemQuery.Error != null)
                {
                    return OnResponse(itemQuery);
                }
                ItemType wasType = itemQuery.Result.Type;

                Response result = GetService(path).Rename(Helper.PathForService(path), name);
                if (result.Error == null)
                {
                    // A Renamed warning means the backend chose a different name, carried in the
                    // warning message; that name, and not the requested one, goes into the Rename
                    // change.
                    if (result.Warning != null
                        && result.Warning.Code == ErrorCode.Renamed)
                    {
                        name = result.Warning.Message;
                    }
                    Changes.Add(path, wasType, ChangeType.Rename, name);
                }
                return OnResponse(result);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response UpdateFileStream(String[] path, byte[] bytes, String streamName)
        {
            try
            {
                OnExecuting(String.Format("UpdateFileStream(path:{0}, bytes:{1}, streamName:{2})", Helper.FormatPath(path), bytes.Length, streamName));

                Response result = GetService(path).UpdateFileStream(Helper.PathForService(path), new MemoryStream(bytes), streamName);
                if (result.Error == null)
                {
                    // Replacing a stream is recorded as UpdateFileStream on the file path itself.
                    Changes.Add(path, ItemType.File, ChangeType.UpdateFileStream);
                }
                return OnResponse(result);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response<byte[]> GetFileStream(String[] path, String name)
        {
            try
            {
                OnExecuting(String.Format("GetFileStream(path:{0}, name:{1})", Helper.FormatPath(path), name));

                Response result = GetService(path).GetFileStream(Helper.PathForService(path), name);
                // The backend may answer with a Stream, which is read into a byte array because
                // this contract returns bytes; any other result passes through unchanged.
                if (result.Result is Stream)
                {
                    result.Result = Helper.StreamToArray((Stream)result.Result);
                }
                return (Response<byte[]>)OnResponse(result);
            }
            catch (Exception ex)
            {
                return (Response<byte[]>)OnError(ex, path);
            }
        }

        public Response DeleteAltStream(String[] path, String name)
        {
            try
            {
                OnExecuting(String.Format("DeleteAltStream(path:{0}, name:{1})", Helper.FormatPath(path), name));

                Response result = GetService(path).DeleteAltStream(Helper.PathForService(path), name);
                return OnResponse(result);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response<byte[]> GetImage(String[] path, Int32 maxWidth, Int32 maxHeight)
        {
            try
            {
                OnExecuting(String.Format("GetImage(path:{0}, maxWidth:{1}, maxHeight:{2})", Helper.FormatPath(path), maxWidth, maxHeight));

                Response result = GetService(path).GetImage(Helper.PathForService(path), maxWidth, maxHeight);
                // Same Stream-to-bytes step as GetFileStream, for the image the backend returns.
                if (result.Result is Stream)
                {
                    result.Result = Helper.StreamToArray((Stream)result.Result);
                }
                return (Response<byte[]>)OnResponse(result);
            }
            catch (Exception ex)
            {
                return (Response<byte[]>)OnError(ex, path);
            }
        }

        #region Pipe

        public Response<String> Pipe_GetFileStream(String[] path, String name)
        {
            try
            {
                OnExecuting(String.Format("PipeGetFileStream(path:{0} name:{1})", Helper.FormatPath(path), name));

                Response<Stream> getStreamResult = GetService(path).GetFileStream(Helper.PathForService(path), name);
                // A failed backend call returns its error before any pipe is created.
                if (!getStreamResult.IsOK)
                {
                    return (Response<String>)OnResponse(getStreamResult);
                }

                // Instead of bytes, the caller gets the string that
                // PipeHelper.CreatePipeWriteThread returns for the backend stream.
                return (Response<String>)OnResponse(new Response<String>()
                {
                    Result = PipeHelper.CreatePipeWriteThread(getStreamResult.Result, Log)
                });
            }
            catch (Exception ex)
            {
                return (Response<String>)OnError(ex, path);
            }
        }

        public Response<String> Pipe_GetImage(String[] path, Int32 maxWidth, Int32 maxHeight)
        {
            try
            {
                OnExecuting(String.Format("Pipe_GetImage({0})", Helper.FormatPath(path)));

                Response<Stream> getImageResult = GetService(path).GetImage(Helper.PathForService(path), maxWidth, maxHeight);
                if (!getImageResult.IsOK)
                {
                    return (Response<String>)OnResponse(getImageResult);
                }

                // Same handoff as Pipe_GetFileStream: the image stream goes to PipeHelper and its
                // returned name is the result.
                String pipeName = PipeHelper.CreatePipeWriteThread(getImageResult.Result, Log);

                return (Response<String>)OnResponse(new Response<String>()
                {
                    Result = pipeName
                });
            }
            catch (Exception ex)
            {
                return (Response<String>)OnError(ex, path);
            }
        }

        public Response<Item> Pipe_CreateFile(String[] path, String name, String pipeName)
        {
            try
            {
                OnExecuting(String.Format("Pipe_CreateFile(path:{0}, name:{1}, pipeName:{2})", Helper.FormatPath(path), name, pipeName));

                // The roles are reversed here: the caller has created a pipe server named pipeName
                // on the local machine ("."), and this call connects to it. Connect with no
                // timeout waits until that server is available. The pipe is disposed when the
                // using block ends, so the backend must finish reading the PipeStream wrapper
                // within CreateFile.
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect();
                    var createFileResult = GetService(path).CreateFile(Helper.PathForService(path), name, new PipeStream(pipe));
                    if (createFileResult.Error == null)
                    {
                        Helper.Validate(createFileResult.Result);
                        Changes.Add(Helper.PathAdd(path, createFileResult.Result.Id), ItemType.File, ChangeType.Create);
                    }
                    return (Response<Item>)OnResponse(createFileResult);
                }
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }

        public Response Pipe_UpdateImage(String[] path, String pipeName)
        {
            try
            {
                OnExecuting(String.Format("Pipe_UpdateImage(path:{0}, pipeName:{1})", Helper.FormatPath(path), pipeName));

                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect();
                    Response result = GetService(path).UpdateImage(Helper.PathForService(path), new PipeStream(pipe));
                    if (result.Error == null)
                    {
                        // An image replacement is recorded as an UpdateImage change with type
                        // File.
                        Changes.Add(path, ItemType.File, ChangeType.UpdateImage);
                    }
                    return OnResponse(result);
                }
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response Pipe_UpdateFileStream(String[] path, String pipeName, String streamName)
        {
            try
            {
                OnExecuting(String.Format("Pipe_UpdateFileStream(path:{0}, pipeName:{1}, streamName:{2})", Helper.FormatPath(path), pipeName, streamName));

                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    // Same client-pipe pattern as Pipe_CreateFile; the named stream is replaced
                    // from the pipe's content.
                    pipe.Connect();
                    Response result = GetService(path).UpdateFileStream(Helper.PathForService(path), new PipeStream(pipe), streamName);
                    if (result.Error == null)
                    {
                        Changes.Add(path, ItemType.File, ChangeType.UpdateFileStream);
                    }
                    return OnResponse(result);
                }
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        #endregion Pipe

        #region File

        public Response<Item> File_CreateFile(String[] path, String name, String filePath)
        {
            try
            {
                OnExecuting(String.Format("File_CreateFile(path:{0}, name:{1}, filePath:{2})", Helper.FormatPath(path), name, filePath));

                // copy => shared read
                using (var file = FileHelper.OpenFileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, 200))
                {
                    var createFileResult = GetService(path).CreateFile(Helper.PathForService(path), name, file);
                    if (createFileResult.Error == null)
                    {
                        Helper.Validate(createFileResult.Result);
                        Changes.Add(Helper.PathAdd(path, createFileResult.Result.Id), ItemType.File, ChangeType.Create);
                    }
                    return (Response<Item>)OnResponse(createFileResult);
                }
            }
            catch (IOException ex)
            {
                // An IOException from a locked file becomes a SharingViolation response without
                // going through OnError, so no error is logged and the backend is not consulted;
                // other IO errors take the normal path. This catch must stay ahead of the general
                // one.
                if (FileHelper.IsFileLocked(ex))
                {
                    return (Response<Item>)OnResponse(Response<Object>.SharingViolation);
                }
                return (Response<Item>)OnError(ex, path);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }

        public Response<Item> File_UpdateFileStream(String[] path, String filePath, String streamName)
        {
            try
            {
                OnExecuting(String.Format("File_UpdateFileStream(path:{0}, filePath:{1}, streamName:{2})", Helper.FormatPath(path), filePath, streamName));

                // copy => shared read
                using (var file = FileHelper.OpenFileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, 200))
                {
                    // Same locked-file handling as File_CreateFile; the named stream of the item
                    // at path is replaced with the file's content.
                    Response result = GetService(path).UpdateFileStream(Helper.PathForService(path), file, streamName);
                    if (result.Error == null)
                    {
                        Changes.Add(path, ItemType.File, ChangeType.UpdateFileStream);
                    }
                    return (Response<Item>)OnResponse(result);
                }
            }
            catch (IOException ex)
            {
                if (FileHelper.IsFileLocked(ex))
                {
                    return (Response<Item>)OnResponse(Response<Object>.SharingViolation);
                }
                return (Response<Item>)OnError(ex, path);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }

        #endregion File

        #region dd&d

        public Response CanMove(String[] src, String[] dst)
        {
            try
            {
                OnExecuting(String.Format("CanMove(src:{0}, dst:{1})", Helper.FormatPath(src), Helper.FormatPath(dst)));

                // to same folder OR to my child
                if (Helper.PathCompare(src, dst) || Helper.PathCompare(Helper.PathParent(src), dst))
                {
                    return OnResponse(new Response() { Result = false });
                }

                return OnResponse(GetService(src).CanMove(Helper.PathForService(src), dst));
            }
            catch (Exception ex)
            {
                return OnError(ex, src);
            }
        }

        public Response CanCopy(String[] src, String[] dst)
        {
            try
            {
                OnExecuting(String.Format("CanMove(src:{0}, dst:{1})", Helper.FormatPath(src), Helper.FormatPath(dst)));

                // to same folder OR to my child
                if (Helper.PathCompare(src, dst) || Helper.PathCompare(Helper.PathParent(src), dst))
                {
                    return OnResponse(new Response() { Result = false });
                }

                return OnResponse(GetService(src).CanCopy(Helper.PathForService(src), dst));
            }
            catch (Exception ex)
            {
                return OnError(ex, src);
            }
        }

        public Response Copy(String[] src, String[] dst)
        {
            try
            {
                OnExecuting(String.Format("Copy(src:{0}, dst:{1})", Helper.FormatPath(src), Helper.FormatPath(dst)));

                // to same folder OR to my child
                if (Helper.PathCompare(src, dst) || Helper.PathCompare(Helper.PathParent(src), dst))
                {
                    return OnResponse(Response<Object>.NotAllowed);
                }

                // result.Result must be the new item's path as a String[]. It is recorded as a
                // File Create change whatever was copied, and the client receives a plain OK
                // instead of that path.
                Response result = OnResponse(GetService(src).Copy(Helper.PathForService(src), dst));
                if (result.Error == null)
                {
                    Changes.Add((String[])result.Result, ItemType.File, ChangeType.Create);
                }
                return result.Error == null ? OnResponse(Response<Object>.OK) : result;
            }
            catch (Exception ex)
            {
                return OnError(ex, src);
            }
        }

        public Response Move(String[] src, String[] dst)
        {
            try
            {
                OnExecuting(String.Format("Move(src:{0}, dst:{1})", Helper.FormatPath(src), Helper.FormatPath(dst)));

                // to same folder OR to my child
                if (Helper.PathCompare(src, dst) || Helper.PathCompare(Helper.PathParent(src), dst))
                {
                    return OnResponse(Response<Object>.NotAllowed);
                }

                Response result = OnResponse(GetService(src).Move(Helper.PathForService(src), dst));
                if (result.Error == null)
                {
                    // A move is recorded as a Delete at src and a Create at the new path, both
                    // with type File.
                    Changes.Add(src, ItemType.File, ChangeType.Delete);
                    Changes.Add((String[])result.Result, ItemType.File, ChangeType.Create);
                }
                return result.Error == null ? OnResponse(Response<Object>.OK) : result;
            }
            catch (Exception ex)
            {
                return OnError(ex, src);
            }
        }

        #endregion dd&d

        #region debug

        public Response Timeout(Int32 timeout)
        {
            OnExecuting(String.Format("Timeout({0})", timeout));
            // Blocks this session for timeout milliseconds; any value above 3000 also produces the
            // TIMEOUT marker in OnExecuted.
            Thread.Sleep(timeout);
            return OnResponse(Response<Object>.OK);
        }

        #endregion debug

        #region icon stream

        /// <summary>
        /// Shared by all sessions; only downloaded icons are stored, and nothing in this class
        /// removes them.
        /// </summary>
        private static Dictionary<String, Byte[]> icons = new Dictionary<string, byte[]>();
        public Response<Byte[]> GetIconStream(String id)
        {
            try
            {
                OnExecuting(String.Format("GetIconStream({0})", id));

                Byte[] bytes = null;
                // The lookup holds the lock but the loading below does not, so two sessions
                // missing the same id may both download it, and the last write wins.
                Helper.Lock(icons, () =>
                {
                    if (icons.ContainsKey(id))
                    {
                        bytes = icons[id];
                    }
                });

                if (bytes == null)
                {
                    // load
                    if (id.StartsWith("resx:"))
                    {
                        bytes = Helper.ResxGetBytes(id.Replace("resx:", ""));
                    }
                    else if (id.StartsWith("http:") || id.StartsWith("https:"))
                    {
                        bytes = Helper.Download(id);

                        Helper.Lock(icons, () =>
                        {
                            icons[id] = bytes;
                        });
                    }
                }
                return (Response<Byte[]>)OnResponse(new Response() { Result = bytes });
            }
            catch (Exception ex)
            {
                return (Response<Byte[]>)OnError(ex, null);
            }
        }
        #endregion

        #region TRANSACTION

        /// <summary>
        /// Returns null when the backend for the path does not implement IService_TRANS; exceptions
        /// from GetService still propagate.
        /// </summary>
        private IService_TRANS GetTRANS(String[] path)
        {
            return GetService(path) as IService_TRANS;
        }

        /// <summary>
        /// No try block or logging: a missing token or a bad path reaches the caller as a WCF
        /// fault, not as a Response.
        /// </summary>
        public Response TRANS_IsSupport(String[] path)
        {
            if (GetTRANS(path) != null)
            {
                return Response<Object>.OK;
            }
            return Response<Object>.NotAllowed;
        }

        public Response<ItemAndPath> TRANS_CreateFile(String[] path, String name, String pipeName)
        {
            try
            {
                OnExecuting(String.Format("TRANS_CreateFile(path:{0}, name:{1}, pipeName:{2})", Helper.FormatPath(path), name, pipeName));

                // The first GetTRANS call serves as the support check; the second reuses the
                // backend GetService keeps for the session.
                if (GetTRANS(path) == null)
                {
                    return (Response<ItemAndPath>)OnResponse(Response<Object>.NotAllowed);
                }

                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect();
                    var result = GetTRANS(path).TRANS_CreateFile(Helper.PathForService(path), name, new PipeStream(pipe));
                    if (result.Error == null)
                    {
                        Helper.Validate(result.Result.Item);

                        // The returned path gets path[0] inserted at index 0, so the client
                        // receives a path in the same form as the one it sent.
                        result.Result.Path = Helper.PathInsert(result.Result.Path, path[0], 0);

                        // Recorded in TRANS_Changes and not in Changes, so GetChanges does not
                        // return it until TRANS_Commit moves it.
                        TRANS_Changes.Add(Helper.PathAdd(path, result.Result.Item.Id), ItemType.File, ChangeType.Create);
                    }
                    return (Response<ItemAndPath>)OnResponse(result);
                }
            }
            catch (Exception ex)
            {
                return (Response<ItemAndPath>)OnError(ex, path);
            }
        }

        public Response TRANS_UpdateFileStream(String[] path, String pipeName, String streamName)
        {
            try
            {
                OnExecuting(String.Format("TRANS_UpdateFileStream(path:{0}, pipeName:{1}, streamName:{2})", Helper.FormatPath(path), pipeName, streamName));

                if (GetTRANS(path) == null)
                {
                    return OnResponse(Response<Object>.NotAllowed);
                }

                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect();
                    Response result = GetTRANS(path).TRANS_UpdateFileStream(Helper.PathForService(path), new PipeStream(pipe), streamName);
                    if (result.Error == null)
                    {
                        // Kept pending in TRANS_Changes like the other transactional writes.
                        TRANS_Changes.Add(path, ItemType.File, ChangeType.UpdateFileStream);
                    }
                    return OnResponse(result);
                }
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response TRANS_UpdateImage(String[] path, String pipeName)
        {
            try
            {
                OnExecuting(String.Format("TRANS_UpdateImage(path:{0}, pipeName:{1})", Helper.FormatPath(path), pipeName));

                if (GetTRANS(path) == null)
                {
                    return OnResponse(Response<Object>.NotAllowed);
                }

                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect();
                    Response result = GetTRANS(path).TRANS_UpdateImage(Helper.PathForService(path), new PipeStream(pipe));
                    if (result.Error == null)
                    {
                        // Pending UpdateImage change, moved to Changes only on a successful
                        // commit.
                        TRANS_Changes.Add(path, ItemType.File, ChangeType.UpdateImage);
                    }
                    return OnResponse(result);
                }
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }


        public Response<ItemAndPath> TRANS_UpdateFile(String[] path)
        {
            try
            {
                OnExecuting(String.Format("TRANS_Begin(path:{0})", Helper.FormatPath(path)));

                if (GetTRANS(path) == null)
                {
                    return (Response<ItemAndPath>)OnResponse(Response<Object>.NotAllowed);
                }

                // Records no change itself; on success the returned path is given the caller's
                // first segment, as in TRANS_CreateFile.
                var result = GetTRANS(path).TRANS_UpdateFile(Helper.PathForService(path));
                if (result.Error == null)
                {
                    result.Result.Path = Helper.PathInsert(result.Result.Path, path[0], 0);
                }
                return (Response<ItemAndPath>)OnResponse(result);
            }
            catch (Exception ex)
            {
                return (Response<ItemAndPath>)OnError(ex, path);
            }
        }

        public Response<Item> TRANS_Commit(String[] path)
        {
            try
            {
                OnExecuting(String.Format("TRANS_Commit(path:{0})", Helper.FormatPath(path)));

                if (GetTRANS(path) == null)
                {
                    return (Response<Item>)OnResponse(Response<Object>.NotAllowed);
                }

                var result = GetTRANS(path).TRANS_Commit(Helper.PathForService(path));
                if (result.Error == null)
                {
                    // After a successful commit, every pending change under the path, requested
                    // with time 0, is copied one by one into the shared Changes list and then
                    // removed from TRANS_Changes. A failed commit leaves them pending.
                    Change[] moved = TRANS_Changes.GetChanges(path, 0, ItemType.All);
                    for (Int32 i = 0; i < moved.Length; i++)
                    {
                        Changes.Add(moved[i]);
                    }
                    TRANS_Changes.Remove(path);
                }
                return (Response<Item>)OnResponse(result);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }

        public Response TRANS_Rollback(String[] path)
        {
            try
            {
                OnExecuting(String.Format("TRANS_Rollback(path:{0})", Helper.FormatPath(path)));

                if (GetTRANS(path) == null)
                {
                    return OnResponse(Response<Object>.NotAllowed);
                }

                // Pending changes for the path are dropped only when the backend reports a
                // successful rollback.
                var result = GetTRANS(path).TRANS_Rollback(Helper.PathForService(path));
                if (result.Error == null)
                {
                    TRANS_Changes.Remove(path);
                }
                return OnResponse(result);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response TRANS_DeleteAltStream(String[] path, String name)
        {
            try
            {
                OnExecuting(String.Format("TRANS_DeleteAltStream(path:{0}, name:{1})", Helper.FormatPath(path), name));

                if (GetTRANS(path) == null)
                {
                    return OnResponse(Response<Object>.NotAllowed);
                }

                var result = GetTRANS(path).TRANS_DeleteAltStream(Helper.PathForService(path), name);
                if (result.Error == null)
                {
                    // Deleting an alternate stream is recorded as UpdateFileStream on the file and
                    // stays pending in TRANS_Changes until commit.
                    TRANS_Changes.Add(path, ItemType.File, ChangeType.UpdateFileStream);
                }
                return OnResponse(result);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        #endregion TRANSACTION
        #endregion API
    }
}
