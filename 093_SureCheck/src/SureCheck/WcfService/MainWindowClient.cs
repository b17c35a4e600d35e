/*
 * Sends Start and Stop calls to a service on the local machine over a named pipe, through one
 * proxy shared by both static methods.
 */
using System;
using System.ServiceModel;


namespace SureCheck.WcfService
{
    public class MainWindowClient
    {
        static ChannelFactory<IMainWindowService> pipeFactory = new ChannelFactory<IMainWindowService>(
              new NetNamedPipeBinding(),
              new EndpointAddress("net.pipe://localhost/PipeMainWindow"));

        /// <summary>
        /// Created once, when the class is first used, and reused for every later call.
        /// </summary>
        static IMainWindowService pipeProxy = pipeFactory.CreateChannel();

        public static void ShowMainWindow()
        {
           pipeProxy.Start();
       }

        public static void Stop()
        {
            pipeProxy.Stop();
        }
    }


    
    [ServiceContract]
    public interface IMainWindowService
    {
        [OperationContract]
        [STAThread]
        void Start();
        [OperationContract]
        void Stop();
    }
}
