// Stand-in for WCFManager, the maker's WCF client helper library, which is not part of this
// repository. It replaces only what DranoRen.ServiceFacade.ServiceFactory calls:
// WCFManager.Client.CreatRemoteObject<T>(...) and the WCFBindingType enum. It makes a plain
// ChannelFactory<T> channel over BasicHttpBinding to http://host:port/name.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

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

            // Each call opens its own connection: Mono's client may reuse a kept-alive connection
            // that the server has already dropped, and the call then hangs until the timeout.
            CustomBinding custom = new CustomBinding(binding);
            custom.Elements.Find<HttpTransportBindingElement>().KeepAliveEnabled = false;

            EndpointAddress address = new EndpointAddress(string.Format("http://{0}:{1}/{2}", host, port, name));
            ChannelFactory<T> factory = new ChannelFactory<T>(custom, address);
            return factory.CreateChannel();
        }
    }
}
