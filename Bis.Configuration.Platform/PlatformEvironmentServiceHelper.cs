/*
 * Answers a page permission check by fetching the platform configurator, resolving the environment
 * service from it and forwarding the page id.
 */
using Bis.Configuration.Platform.Shared.Declares;
using Bis.Configuration.Platform.Shared.Interface;
using System;

namespace Bis.Configuration.Platform
{
    public sealed class PlatformEvironmentServiceHelper
    {
        public static bool HasPermission(IConfiguration configuration, PageId pageId)
        {
            var configurator = configuration.GetConfigurator(Bis.Configuration.Platform.Shared.Interface.PublicDeclares.PlatformConfiguratorId);
            // A configurator that is not a service provider becomes null here, and the GetService
            // call then throws.
            var service = (configurator as System.IServiceProvider).GetService(typeof(IPlatformEvironmentService));
            
            return ((IPlatformEvironmentService)service).HasPermission((int)pageId);
        }
    }


}
