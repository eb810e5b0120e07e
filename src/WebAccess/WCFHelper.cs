using System;
using System.ServiceModel;
using System.Threading;
using Elvonex.Data;
using PISWebService;

namespace WebAccess
{
    /// <summary>
    /// 平台服务通道：地址取自 setup.dat（ConfigHelper.GetServerAddress(code)），http://host:port/name
    /// </summary>
    public static class WCFHelper
    {
        public static WCFChannelFactory<T> GetChannelFactory<T>(string code, string name)
        {
            BasicHttpBinding binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                SendTimeout = TimeSpan.FromSeconds(60),
                OpenTimeout = TimeSpan.FromSeconds(10)
            };
            // Reader quotas are raised too, because a larger message size alone does not lift the
            // default limits on string and array content.
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            return new WCFChannelFactory<T>(binding, new EndpointAddress("http://" + ConfigHelper.GetServerAddress(code) + "/" + name));
        }

        /// <summary>调用平台服务 IBaseInfoAccess（服务器代码 002）的一个操作</summary>
        public static R Call<R>(Func<IBaseInfoAccess, R> op)
        {
            using (WCFChannelFactory<IBaseInfoAccess> f = GetChannelFactory<IBaseInfoAccess>("002", "BaseInfoAccess"))
            {
                // The factory lives for this one call and is disposed whether op returns or
                // throws.
                return f.Call(op);
            }
        }
    }

    public class WCFChannelFactory<T> : ChannelFactory<T>, IDisposable
    {
        public WCFChannelFactory(BasicHttpBinding binding, EndpointAddress address) : base(binding, address)
        {
        }

        public R Call<R>(Func<T, R> op)
        {
            // Mono's WCF client hangs on the UI thread after a few calls when the WinForms
            // synchronization context is current: call without it
            SynchronizationContext ui = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            T ch = CreateChannel();
            ICommunicationObject co = (ICommunicationObject)ch;
            try
            {
                R r = op(ch);
                // Close runs only after op has returned. If op or Close throws, the catch aborts
                // the channel and rethrows the original exception.
                co.Close();
                return r;
            }
            catch
            {
                co.Abort();
                throw;
            }
            finally
            {
                // The saved context is put back on every path, including the rethrow.
                SynchronizationContext.SetSynchronizationContext(ui);
            }
        }

        /// <summary>服务可达且其数据库可用（服务不可达时抛出异常）</summary>
        public bool TryToConn()
        {
            // Only an IBaseInfoAccess factory can run this check; any other T throws
            // NotSupportedException naming the contract.
            if (!(this is WCFChannelFactory<IBaseInfoAccess> f)) throw new NotSupportedException(typeof(T).Name);
            return f.Call(s => s.TestDB());
        }

        void IDisposable.Dispose()
        {
            // A faulted factory is aborted, because closing a faulted communication object throws.
            if (State == CommunicationState.Faulted) Abort();
            else Close();
        }
    }
}
