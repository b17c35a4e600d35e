using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities
{
    /// <summary>
    /// Implementation of INetworkServiceChecker over the Windows services the network stack needs.
    /// </summary>
    public class NetworkServiceChecker : INetworkServiceChecker
    {
        /// <summary>
        /// DHCP client, DNS client, network location awareness, network store interface, network
        /// list and workstation services.
        /// </summary>
        internal static readonly string[] NetworkServiceNames = new[]
        {
            "Dhcp", "Dnscache", "NlaSvc", "nsi", "netprofm", "LanmanWorkstation"
        };

        public bool AreNetworkServicesHealthy()
        {
            return GetProblematicServices().Count == 0;
        }

        /// <summary>
        /// One entry per known service; a service that can't be queried counts as not running.
        /// </summary>
        public List<NetworkServiceInfo> GetNetworkServiceStatus()
        {
            var services = new List<NetworkServiceInfo>();
            foreach (var name in NetworkServiceNames)
            {
                var info = new NetworkServiceInfo { ServiceName = name, DisplayName = name };
                try
                {
                    using (var controller = new ServiceController(name))
                    {
                        info.DisplayName = controller.DisplayName;
                        info.IsRunning = controller.Status == ServiceControllerStatus.Running;
                        info.StartupType = controller.StartType.ToString();
                        info.IsConfiguredCorrectly = controller.StartType != ServiceStartMode.Disabled;
                    }
                }
                catch (Exception ex)
                {
                    CDXCmnData.GetInstance().LogOut.Warn(66, $"Could not query network service {name}. Details: {ex.Message}");
                    info.IsRunning = false;
                    info.IsConfiguredCorrectly = false;
                }
                services.Add(info);
            }
            return services;
        }

        /// <summary>
        /// Services that are stopped or whose startup type is disabled.
        /// </summary>
        public List<NetworkServiceInfo> GetProblematicServices()
        {
            return GetNetworkServiceStatus().Where(s => !s.IsRunning || !s.IsConfiguredCorrectly).ToList();
        }
    }

    /// <summary>
    /// Implementation of INetworkServiceRestarter. As RestartNetworkServicesTask reads it, each
    /// restart call returns the names of the services that could not be restarted or started; an
    /// empty list means all went well.
    /// </summary>
    public class NetworkServiceRestarter : INetworkServiceRestarter
    {
        private static readonly TimeSpan ServiceTimeout = TimeSpan.FromSeconds(30);

        public List<string> RestartNetworkServices()
        {
            return RestartSpecificServices(NetworkServiceChecker.NetworkServiceNames.ToList());
        }

        public List<string> RestartSpecificServices(List<string> serviceNames)
        {
            var failed = new List<string>();
            foreach (var name in serviceNames ?? new List<string>())
            {
                try
                {
                    using (var controller = new ServiceController(name))
                    {
                        if (controller.Status == ServiceControllerStatus.Running && controller.CanStop)
                        {
                            controller.Stop();
                            controller.WaitForStatus(ServiceControllerStatus.Stopped, ServiceTimeout);
                        }
                        controller.Start();
                        controller.WaitForStatus(ServiceControllerStatus.Running, ServiceTimeout);
                    }
                }
                catch (Exception ex)
                {
                    CDXCmnData.GetInstance().LogOut.Warn(61, $"Could not restart network service {name}. Details: {ex.Message}");
                    failed.Add(name);
                }
            }
            return failed;
        }

        public List<string> StartStoppedServices(List<NetworkServiceInfo> problematicServices)
        {
            var failed = new List<string>();
            foreach (var service in (problematicServices ?? new List<NetworkServiceInfo>()).Where(s => !s.IsRunning))
            {
                try
                {
                    using (var controller = new ServiceController(service.ServiceName))
                    {
                        controller.Start();
                        controller.WaitForStatus(ServiceControllerStatus.Running, ServiceTimeout);
                    }
                }
                catch (Exception ex)
                {
                    CDXCmnData.GetInstance().LogOut.Warn(61, $"Could not start network service {service.ServiceName}. Details: {ex.Message}");
                    failed.Add(service.ServiceName);
                }
            }
            return failed;
        }
    }
}
