/*
 * Adapts a remote storage API, reached through a WCF client, to the local `IService` and
 * `IService_TRANS` item model. The constructor first fetches a configuration object, then opens
 * the account. It keeps the token, the account id and a client bound to the configured endpoint,
 * and every later call reuses them. Paths are arrays of ids. An empty or null array is the root,
 * the first segment must be the account id, and the last segment is the remote id each API call
 * acts on. Remote results and errors are mapped into `Item` and `Response` objects; uploads and
 * stream downloads use URLs from the configuration instead of the WCF client.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Configuration;

namespace WcfServiceLibrary.Services {
	public partial class CloudService : IService, IService_TRANS {
		
		/// <summary>
		/// Builds the binding for any API endpoint: two-minute send and receive timeouts, a message
		/// size limit of Int32.MaxValue so large listings are accepted, and cookies kept between
		/// calls.
		/// </summary>
		public static BasicHttpBinding GetBinding(string url) {
			var binding = new BasicHttpBinding() {
				SendTimeout = TimeSpan.FromMinutes(2),
				ReceiveTimeout = TimeSpan.FromMinutes(2),
				MaxReceivedMessageSize = Int32.MaxValue,
				AllowCookies = true
			};
			if (url.StartsWith("https://")) {
				binding.Security.Mode = BasicHttpSecurityMode.Transport;
			}
			return binding;
		}
		
		/// <summary>
		/// Id of the account root, taken from GetAccount in the constructor; CheckPath compares the
		/// first path segment against it.
		/// </summary>
		private string accountId;
		/// <summary>
		/// Access token passed unchanged as the first argument of every API call.
		/// </summary>
		private string token;
		/// <summary>
		/// cs/sk/de...
		/// </summary>
		private string culture;
		/// <summary>
		/// proxy na root Api service
		/// </summary>
		private WcfServiceLibrary.Cloud.ApiClient api;
		/// <summary>
		/// Config
		/// </summary>
		private WcfServiceLibrary.Cloud.Config config;
		
		/// <summary>
		/// Reads the bootstrap endpoint from the CloudServiceUrl app setting and falls back to a
		/// built-in address when the key is absent.
		/// </summary>
		public static string ServiceUrl {
			get { return ConfigurationManager.AppSettings["CloudServiceUrl"] ?? "https://storage-api.example/Services/v1/Api.svc"; } 
		}

		/// <summary>
		/// Construction makes two remote calls in order, GetConfig and then GetAccount, and throws
		/// ResponseException if either reports an error, so a constructed instance always has
		/// config and accountId set.
		/// </summary>
		public CloudService(string accessToken, string culture, Logger log) {
			this.culture = culture;
			this.token = accessToken;
			api = new WcfServiceLibrary.Cloud.ApiClient(GetBinding(ServiceUrl), new EndpointAddress(ServiceUrl));
			try {
				var response = api.GetConfig(accessToken);
				if (response.Error != null) {
					throw new ResponseException(ToErrorResponse(response.Error.Message));
				}
				config = response.Object;
			} finally {
				// The bootstrap client is aborted whether or not GetConfig succeeded, because only
				// the configuration is needed from it.
				api.Abort();
			}
			// This replaces the bootstrap client, released above, so GetAccount and all later
			// calls go to the endpoint named in the config.
			api = new WcfServiceLibrary.Cloud.ApiClient(GetBinding(config.ServiceUrl), new EndpointAddress(config.ServiceUrl));
			try {
				var response = api.GetAccount(accessToken);
				if (response.Error != null) {
					throw new ResponseException(ToErrorResponse(response.Error.Message));
				}
				accountId = response.Object.Root.Id;
			} catch {
				// The second client is aborted only on failure; on success it stays open as the
				// api used by every other method.
				api.Abort();
				throw;
			}
		}
		
		/// <summary>
		/// Wraps a remote error message as UnknownError, so callers lose the remote error code and
		/// keep only its text.
		/// </summary>
		private Response ToErrorResponse(string message) {
			return new Response() {
				Error = new Error() {
					Code = ErrorCode.UnknownError,
					Message = message
				}
			};
		}
		
		/// <summary>
		/// A null array and a zero-length array both count as the root.
		/// </summary>
		public static bool IsRoot(string[] path) {
			return path == null || path.Length == 0;
		}
		
		/// <summary>
		/// True only for exactly one segment, for example { accountId }.
		/// </summary>
		public static bool IsAccount(string[] path) {
			return !IsRoot(path) && path.Length == 1;
		}
		
		/// <summary>
		/// Presents an account as a folder whose version is the tick count of the root's last
		/// change, so any change to the root gives a new version. It allows only folder enumeration
		/// and folder creation under the 100-character and forbidden-character rule.
		/// </summary>
		private Item AccountToItem(WcfServiceLibrary.Cloud.Account item) {
			return new Item() {
				Id = item.Id,
				DisplayName = item.Root.Name,
				Type = ItemType.Folder,
				Version = (ulong)item.Root.Changed.Ticks,
				CreateTime = item.Root.Created,
				ModifyTime = item.Root.Changed,
				AllowedOperations = new AllowedOperations() {
					CreateFolder = new RenamingRule() {
						//maximální délka jména je 100 znaků
						//zakázané znaky: \ / * ? " | < > # & + %'
						MaxLength = 100,
						InvalidChars = new char[] { '\\', '/', '*', '?', '<', '>', '"', '\'', '|', '#', '&', '+', '%' }
					},
					EnumFiles = false,
					EnumFolders = true,
					Delete = false,
					GetImage = false,
					UpdateStream = false
				}
			};
		}
		
		/// <summary>
		/// Maps a remote item to the local model. An item with Folder set is a folder whose Size is
		/// its child count; any other item is a file whose Size is its byte size. An Image part
		/// marks it as a JPEG bitmap and allows GetImage. AltStreams stays null, not empty, when
		/// the file has none.
		/// </summary>
		private Item ToItem(WcfServiceLibrary.Cloud.Item item) {
			return new Item() {
				Id = item.Id,
				DisplayName = item.Name,
				Type = item.Folder != null ? ItemType.Folder : ItemType.File,
				FileType = item.Image != null ? FileType.Bitmap : FileType.Unknown,
				Version = (ulong)item.Changed.Ticks,
				Size = (ulong)(item.Folder != null ? item.Folder.Count : item.Size),
				CreateTime = item.Created,
				ModifyTime = item.Changed,
				ImageInfo = item.Image != null ? new ImageInfo() { 
					Type = ImageType.JPEG, Width = item.Image.Width, Height = item.Image.Height
				} : null,
				AllowedOperations = new AllowedOperations() {
					EnumFiles = item.Folder != null,
					EnumFolders = item.Folder != null,
					GetImage = item.Image != null,
					Delete = true,
					UpdateImage = new ImageInfo() { 
						Width = 10000, Height = 10000, 
						Type = ImageType.JPEG 
					},
					CreateFolder = new RenamingRule() {
						//maximální délka jména je 100 znaků
						//zakázané znaky: \ / * ? " | < > # & + %'
						MaxLength = 100,
						InvalidChars = new char[] { '\\', '/', '*', '?', '<', '>', '"', '\'', '|', '#', '&', '+', '%' }
					},
					CreateFile = new RenamingRule() {
						//maximální délka jména je 100 znaků
						//zakázané znaky: \ / * ? " | < > # & + %'
						MaxLength = 100,
						InvalidChars = new char[] { '\\', '/', '*', '?', '<', '>', '"', '\'', '|', '#', '&', '+', '%' }
					},
					Rename = new RenamingRule() {
						Name = item.Name,
						//maximální délka jména je 100 znaků
						//zakázané znaky: \ / * ? " | < > # & + %'
						MaxLength = 100,
						InvalidChars = new char[] { '\\', '/', '*', '?', '<', '>', '"', '\'', '|', '#', '&', '+', '%' }
					},
					SortKeys = null,
					UpdateStream = item.Type == WcfServiceLibrary.Cloud.ItemType.File,
					SupportedFormats = new string[] { "*" }
				},
				AltStreams = item.File != null && item.File.AltStreams != null && item.File.AltStreams.Length > 0 ? item.File.AltStreams.Select(a => new AltStream() { 
					Name = a.Name,
					Size = a.Size
				}).ToArray() : null
			};
		}
		
		/// <summary>
		/// Root paths pass unchecked. For { accountId, "a", "b" } the first segment matches and
		/// later calls act on "b", while any other first segment throws ResponseException with
		/// InvalidAccount.
		/// </summary>
		public void CheckPath(string[] path) {
			if (!IsRoot(path) && path.First() != accountId) {
				throw new ResponseException(Response.InvalidAccount);
			}
		}
		
		public bool IsValid() {
			return true;
		}
		
		public Response<Item> Get(string[] path) {
			CheckPath(path);
			
			// The root has no remote item: the back end answers for it.
			if (IsRoot(path)) {
				return Response<object>.NotAllowed;
			}
			
			// Only the last id is sent; the intermediate segments are not checked against the
			// remote hierarchy.
			var response = api.Get(token, path.Last());
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return new Response<Item>() {
				Result = ToItem(response.Object)
			};
		}
		
		/// <summary>
		/// At the root the only possible child is the remote root item, returned as a one-element
		/// array when the filter includes folders and as an empty array otherwise.
		/// </summary>
		public Response<Item[]> Enum(string[] path, ItemType filter) {
			CheckPath(path);
			
			if (IsRoot(path)) {
				if(filter.HasFlag(ItemType.Folder)) {
					var response = api.GetRoot(token);
					if (response.Error != null) {
						return ToErrorResponse(response.Error.Message);
					}
					var list = new List<Item>();
					list.Add(ToItem(response.Object));
					return new Response<Item[]>() {
						Result = list.ToArray()
					};
				} else {
					return new Response<Item[]>() {
						Result = new Item[] { }
					};
				}
			} else {
				// The cast converts by numeric value, so the local and remote ItemType flag values
				// must match for filtering to work.
				var response = api.Enum(token, path.Last(), (WcfServiceLibrary.Cloud.ItemType)filter);
				if (response.Error != null) {
					return ToErrorResponse(response.Error.Message);
				}
				var list = new List<Item>();
				foreach(var item in response.Object) {
					list.Add(ToItem(item));
				}
				return new Response<Item[]>() {
					Result = list.ToArray()
				};
			}
		}
		
		/// <summary>
		/// The new folder is created under the item named by the last path segment.
		/// </summary>
		public Response<Item> CreateFolder(string[] path, string name) {
			var response = api.CreateFolder(token, path.Last(), name);
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return new Response<Item>() {
				Result = ToItem(response.Object)
			};
		}
		
		/// <summary>
		/// Reads the upload response body as UTF-8 JSON. A non-null Error field throws with the
		/// error and the raw text, otherwise the Id field is returned as a string. A null or empty
		/// body gives null, which CreateFile reports as an error.
		/// </summary>
		public static object UploadOffset_Callback(byte[] response) {
			if (response != null && response.Length > 0) {
				var str = System.Text.Encoding.UTF8.GetString(response);
				dynamic obj = Newtonsoft.Json.Linq.JObject.Parse(str);
				if (obj.Error != null) {
					throw new Exception(string.Format("JsonError:{0} Input:{1}", obj.Error, str));
				}
				return Convert.ToString(obj.Id);
			}
			return null;
		}
		
		public Response<Item> CreateFile(string[] path, string name, Stream stream) {
			return CreateFile(path, name, stream, false);
		}
		
		/// <summary>
		/// With temp true the upload is created as a temporary item, which TRANS_CreateFile relies
		/// on.
		/// </summary>
		public Response<Item> CreateFile(string[] path, string name, Stream stream, bool temp) {
			CheckPath(path);
			
			WcfServiceLibrary.Cloud.Item item = null;
			
			{
				var response = api.Get(token, path.Last());
				if (response.Error != null) {
					return ToErrorResponse(response.Error.Message);
				}
				item = response.Object;
			}
			
			// The parent is fetched first so that uploads into a file are refused before any data
			// is sent.
			if (item.Type != WcfServiceLibrary.Cloud.ItemType.Folder) {
				return Response<object>.NotAllowed;
			}
			
			// Each upload gets a fresh session value, a GUID with dashes removed, for example 32
			// hex characters. The name is escaped for the query string, and temp is written as
			// True or False.
			string url = string.Format("{0}&Session={1}&parentId={2}&name={3}&temp={4}", config.CreateFileUrl, Guid.NewGuid().ToString().Replace("-", ""), path.Last(), Uri.EscapeDataString(name), temp);
			// A new cookie container is used for every upload, so no cookies carry over between
			// uploads.
			string UploadID = (string)Helper.UploadOffset(url, new CookieContainer(), stream, UploadOffset_Callback);
			if (!string.IsNullOrEmpty(UploadID)) {
				// The returned id is appended to the parent path and read back through Get, so the
				// result is mapped by ToItem like any other item.
				return Get(Helper.PathAdd(path, UploadID));
			}
			return Response<object>.UnknownError("UploadOffset() return null");
		}
		
		public Response Delete(string[] path) {
			CheckPath(path);
			
			var response = api.Delete(token, path.Last());
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return Response.OK;
		}
		
		public Response Rename(string[] path, string name) {
			CheckPath(path);
			
			var response = api.Rename(token, path.Last(), name);
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return Response.OK;
		}
		
		/// <summary>
		/// Only items with a File part have streams; folders get NotAllowed before any URL is
		/// built.
		/// </summary>
		public Response<Stream> GetFileStream(string[] path, string name) {
			CheckPath(path);
			
			var response = api.Get(token, path.Last());
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			var item = response.Object;
			if (item.File == null) {
				return Response<object>.NotAllowed;
			}
			
			// The name selects which stream of the file to return. It is escaped for the query
			// string.
			string url = string.Format("{0}&id={1}&name={2}", config.StreamUrl, item.Id, Uri.EscapeDataString(name ?? ""));
			return new Response<Stream> {
				Result = Helper.OpenStreamUrl(url, null)
			};
		}
		
		/// <summary>
		/// The requested width and height go to the image URL unchanged; the item must have an
		/// Image part.
		/// </summary>
		public Response<Stream> GetImage(string[] path, int width, int height) {
			CheckPath(path);
			
			var response = api.Get(token, path.Last());
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			var item = response.Object;
			if (item.Image == null) {
				return Response<object>.NotAllowed;
			}
			
			string url = string.Format("{0}&id={1}&width={2}&height={3}", config.ImageUrl, item.Id, width, height);
			return new Response<Stream> {
				Result = Helper.OpenStreamUrl(url, null)
			};
		}

		public Response OnError(Exception error, string[] path) {
			return null;
		}

		public Response CanMove(string[] src, string[] dst) {
			return new Response() { Result = true };
		}

		public Response CanCopy(string[] src, string[] dst) {
			return new Response() { Result = true };
		}

		public Response Move(string[] src, string[] dst) {
			CheckPath(src);
			
			// The result path is the destination followed by the moved item's own id, because a
			// move keeps the id.
			var response = api.Move(token, src.Last(), dst.Last());
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return new Response() {
				Result = Helper.PathAdd(dst, src.Last())
			};
		}

		public Response Copy(string[] src, string[] dst) {
			CheckPath(src);
			
			// A copy gets a new id, so the result path is built from the id the API returns, not
			// from the source.
			var response = api.Copy(token, src.Last(), dst.Last());
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return new Response() {
				Result = Helper.PathAdd(dst, response.Object.Id)
			};
		}

		/// <summary>
		/// Runs a normal upload as a temporary item and also returns its full path, built from the
		/// parent path and the new id, for the later commit or rollback calls.
		/// </summary>
		public Response<ItemAndPath> TRANS_CreateFile(string[] path, string name, Stream stream) {
			var r = CreateFile(path, name, stream, true);
			if (!r.IsOK) {
				return new Response<ItemAndPath>() {
					Error = r.Error
				};
			}
			return new Response<ItemAndPath>() {
				Result = new ItemAndPath() { 
					Item = r.Result,
					Path = Helper.PathAdd(path, r.Result.Id)
				}
			};
		}

		/// <summary>
		/// Asks the API for a temporary copy of the file. The returned path ends with the copy's
		/// id, so the following update, commit and rollback calls act on the copy rather than on
		/// the original.
		/// </summary>
		public Response<ItemAndPath> TRANS_UpdateFile(string[] path) {
			var response = api.CreateTemp(token, path.Last());
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return new Response<ItemAndPath>() {
				Result = new ItemAndPath() { 
					Item = ToItem(response.Object),
					Path = Helper.PathAdd(path, response.Object.Id)
				}
			};
		}

		public Response TRANS_UpdateFileStream(string[] path, Stream stream, string streamName) {
			return UpdateFileStream(path, stream, streamName);
		}

		public Response TRANS_UpdateImage(string[] path, Stream stream) {
			return UpdateImage(path, stream);
		}

		public Response TRANS_DeleteAltStream(string[] path, string name) {
			return DeleteAltStream(path, name);
		}

		/// <summary>
		/// Commit and rollback take the path of the temporary item returned by TRANS_CreateFile or
		/// TRANS_UpdateFile, and send only its last id.
		/// </summary>
		public Response<Item> TRANS_Commit(string[] path) {
			var response = api.CommitTemp(token, path.Last());
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return new Response<Item>() {
				Result = ToItem(response.Object)
			};
		}

		public Response TRANS_Rollback(string[] path) {
			var response = api.RollbackTemp(token, path.Last());
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return Response.OK;
		}

		/// <summary>
		/// Removes the named alternate stream from the item named by the last path segment.
		/// </summary>
		public Response DeleteAltStream(string[] path, string name) {
			CheckPath(path);

			var response = api.DeleteAltStream(token, path.Last(), name);
			if (response.Error != null) {
				return ToErrorResponse(response.Error.Message);
			}
			return Response.OK;
		}
	}
}
