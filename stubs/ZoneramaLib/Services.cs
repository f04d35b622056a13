// Stand-ins for ZoneramaLib's services and account client, which can't be had here: the three
// services are FolderService folders, and QuaretixAccount answers a stable number for a token.
using System;
using WcfServiceLibrary;

namespace ZoneramaLib
{
    public class ZoneramaService : FolderService
    {
        public ZoneramaService(String accessToken, String culture, Logger log) : base("zonerama") { }
    }

    public class MobilePhotosService : FolderService
    {
        public MobilePhotosService(String accessToken, String culture, Logger log) : base("mobilephotos") { }
    }

    public class FacebookService : FolderService
    {
        public FacebookService(String accessToken, QuaretixAccount account, String culture, Logger log) : base("facebook") { }
    }

    public class QuaretixAccount
    {
        /// <summary>
        /// The account number of a token: its FNV-1a hash.
        /// </summary>
        public UInt64 GetZAID(String token)
        {
            if (String.IsNullOrEmpty(token))
            {
                throw new ResponseException(Response.InvalidAccount);
            }
            UInt64 hash = 14695981039346656037;
            foreach (Char c in token)
            {
                hash = (hash ^ c) * 1099511628211;
            }
            return hash;
        }
    }
}
