using System.ServiceModel;

namespace KactusDiscovery
{
    // Abre el canal net.tcp hacia el servicio T del servidor de aplicaciones: net.tcp://{servidor}:{puerto}/{T sin la I}
    public class ServiceWrapper<T>
    {
        public T Channel { get; private set; }

        public ServiceWrapper(string server, string port)
        {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(),
                new EndpointAddress("net.tcp://" + server + ":" + port + "/" + typeof(T).Name.Substring(1)));
            Channel = factory.CreateChannel();
        }
    }
}
