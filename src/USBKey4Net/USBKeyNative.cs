using System.Runtime.InteropServices;

namespace USBKey4Net
{
    /// <summary>
    /// Native entry points of the token library. Slot IDs and session handles are passed as int.
    /// </summary>
    public class USBKeyNative
    {
        /// <summary>
        /// Session flags are bits and are OR-ed together: CKF_RW_SESSION | CKF_SERIAL_SESSION = 2 |
        /// 4 = 6.
        /// </summary>
        public static int CKF_RW_SESSION = 2;
        public static int CKF_SERIAL_SESSION = 4;
        /// <summary>
        /// The user type passed to C_Login: 0 for the administrator PIN, 1 for the user PIN.
        /// </summary>
        public static int CKU_SO = 0;
        public static int CKU_USER = 1;

        #region 安装卸载驱动接口

        /// <summary>
        /// Installer functions of the middleware. CharSet.Auto marshals the string arguments as
        /// Unicode on Windows NT.
        /// </summary>
        [DllImport("NGSetup.DLL", CharSet = CharSet.Auto)]
        public static extern int instMW_Install(string param);

        [DllImport("NGSetup.DLL", CharSet = CharSet.Auto)]
        public static extern int instMW_Uninstall(string dat);

        [DllImport("NGSetup.DLL", CharSet = CharSet.Auto)]
        public static extern int instMW_IsHaveInstalled(string dat);

        [DllImport("NGSetup.DLL", CharSet = CharSet.Auto)]
        public static extern int instMW_IsNeedReboot();

        #endregion


        #region USBKey方法
        /// <summary>
        /// C_Initialize
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_Initialize(System.IntPtr pInitArgs);
        /// <summary>
        /// C_Finalize
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_Finalize(System.IntPtr pInitArgs);

        /// <summary>
        /// C_GetSlotList
        /// </summary>
        /// <param name="tokenPresent">true:only slots with tokens</param>
        /// <param name="pSlotList">0:returns only the number of slots that are available</param>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_GetSlotList(bool tokenPresent, System.IntPtr pSlotList, ref int count);

        /// <summary>
        /// C_OpenSession
        /// </summary>
        /// <param name="slotID">插槽ID</param>
        /// <param name="flags">flags  Bit flags indicating the characteristics of the session</param>
        /// <param name="pApplication">Pointer to an application callback data structure</param>
        /// <param name="iNotify">application callback associated with the session.</param>
        /// <param name="phSession">Location that receives the handle for the new session.</param>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_OpenSession(int slotID, int flags, System.IntPtr pApplication, System.IntPtr iNotify, ref int phSession);

        /// <summary>
        /// C_CloseSession
        /// </summary>
        /// <param name="phSession"> session-handle </param>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_CloseSession(int phSession);

        /// <param name="slotID">slot-handle</param>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_CloseAllSessions(int slotID);

        /// <param name="hSession">要登陆的会话句柄</param>
        /// <param name="type">用户类型：0：管理员；1：用户</param>
        /// <param name="pin">密码</param>
        /// <param name="plen">密码长度</param>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_Login(int hSession, int type, byte[] pin, int plen);

        /// <summary>
        /// ChangePIN calls this before C_CloseSession on the same handle.
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_Logout(int hSession);

        /// <summary>
        /// Each length is the byte count of its array, not a character count.
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_SetPIN(int hSession, byte[] pOldPin, int ulOldLen, byte[] pNewPin, int ulNewLen);

        /// <summary>
        /// CK_TOKEN_INFO is filled through ref, so its managed layout must match the native
        /// structure.
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = CharSet.Auto)]
        public static extern int C_GetTokenInfo(int slotID, ref CK_TOKEN_INFO pInfo);
        #endregion
    }
}
