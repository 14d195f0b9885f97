// Stand-in for the Windows network-share connection (net use of an MSD image share).
// This machine has no SMB client: a share "connects" when its folder can be reached here.
using System.IO;

namespace DorreRex
{
    public static class NetUse
    {
        /// <summary>
        /// 0 when the folder can be reached, -1 otherwise.
        /// </summary>
        public static int ConnectDisk(string strPath, string strUserId, string strPassWord)
        {
            return Directory.Exists(strPath.Replace('\\', Path.DirectorySeparatorChar)) ? 0 : -1;
        }

        public static void DisConnectDisk(string strPath)
        {
        }
    }
}
