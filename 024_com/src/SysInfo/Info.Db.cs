using System;

namespace SysInfo
{
    public static partial class Info
    {
        /// <summary>
        /// The transaction store, opened on first use (V-UPE_HL/FD/TS.db beside the exe).
        /// </summary>
        public static DbCtrl db { get { return LazyDb.Value; } }
        private static readonly Lazy<DbCtrl> LazyDb = new Lazy<DbCtrl>(() => new DbCtrl());
    }
}
