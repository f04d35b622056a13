using System;
using System.IO;
using System.Linq;
using System.Net;

namespace WcfServiceLibrary.Services {
	public partial class CloudService {

		/// <summary>
		/// The Cloud API has no sorting and no custom operations.
		/// </summary>
		public Response SortByKey(string[] path, string key, bool descOrNewToBegin) {
			return Response.NotAllowed;
		}

		public Response SortCustom(string[] path, string[] id) {
			return Response.NotAllowed;
		}

		public Response CallCustomOp(string[] path, string name, ChangeList changes) {
			return Response.NotAllowed;
		}

		/// <summary>
		/// An empty name writes the file's content, any other an alternate stream of that name.
		/// </summary>
		public Response UpdateFileStream(string[] path, Stream stream, string name) {
			CheckPath(path);

			string url = string.Format("{0}&Session={1}&id={2}&name={3}", config.StreamUrl, Guid.NewGuid().ToString("N"), path.Last(), Uri.EscapeDataString(name ?? ""));
			Helper.UploadOffset(url, new CookieContainer(), stream, UploadOffset_Callback);
			return Response.OK;
		}

		public Response UpdateImage(string[] path, Stream stream) {
			CheckPath(path);

			string url = string.Format("{0}&Session={1}&id={2}", config.ImageUrl, Guid.NewGuid().ToString("N"), path.Last());
			Helper.UploadOffset(url, new CookieContainer(), stream, UploadOffset_Callback);
			return Response.OK;
		}
	}
}
