// Stand-in for WCFManager, the maker's WCF client helper library, which is not part of this
// repository. It replaces only what DranoRen.ServiceFacade.ServiceFactory calls:
// WCFManager.Client.CreatRemoteObject<T>(...) and the WCFBindingType enum. It makes a plain
// ChannelFactory<T> channel over BasicHttpBinding to http://host:port/name, through a proxy that
// makes each call with no SynchronizationContext (see NoContextChannel).
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Threading;

namespace WCFManager
{
    /// <summary>
    /// 通信绑定方式
    /// </summary>
    public enum WCFBindingType
    {
        basicHttpBinding
    }

    /// <summary>
    /// 创建远程服务对象
    /// </summary>
    public static class Client
    {
        /// <summary>
        /// 创建到 http://host:port/name 的服务通道
        /// </summary>
        /// <param name="bindingType">绑定方式</param>
        /// <param name="host">服务器地址</param>
        /// <param name="port">端口</param>
        /// <param name="name">服务名</param>
        /// <param name="timeout">发送/接收超时</param>
        /// <param name="extra">其他参数（本替身不使用）</param>
        public static T CreatRemoteObject<T>(WCFBindingType bindingType, string host, int port, string name, TimeSpan timeout, object extra)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.SendTimeout = timeout;
            binding.ReceiveTimeout = timeout;
            // Files, images and whole projects travel as byte[] or streams, so the limits are set
            // to the maximum.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = 64;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

            EndpointAddress address = new EndpointAddress(string.Format("http://{0}:{1}/{2}", host, port, name));
            ChannelFactory<T> factory = new ChannelFactory<T>(binding, address);
            return (T)new NoContextChannel<T>(factory.CreateChannel()).GetTransparentProxy();
        }
    }

    /// <summary>
    /// 通道的每次调用都在没有 SynchronizationContext 的情况下进行。Mono 的 HttpWebRequest 内部的 await
    /// 有的捕获当前的 SynchronizationContext：在界面线程上同步调用服务时，它的后续排到正被这次调用阻塞的
    /// 界面线程上，调用只好等到超时（服务端早已答复）。
    /// </summary>
    class NoContextChannel<T> : RealProxy
    {
        private readonly T channel;

        public NoContextChannel(T channel) : base(typeof(T))
        {
            this.channel = channel;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return new ReturnMessage(call.MethodBase.Invoke(channel, call.Args), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
