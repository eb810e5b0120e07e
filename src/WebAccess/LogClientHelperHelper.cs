/*
 * Writes a client exception to the local log through LogHelper, tagging the message with the
 * caller's label in brackets.
 */
using System;
using KernelUtils;

namespace WebAccess
{
    /// <summary>
    /// 客户端异常日志：记入本地日志
    /// </summary>
    public class LogClientHelperHelper
    {
        public static readonly LogClientHelperHelper Default = new LogClientHelperHelper();

        public void SaveClientLog(string what, Exception e)
        {
            LogHelper.WriteLog("客户端日志[" + what + "]", e);
        }
    }
}
