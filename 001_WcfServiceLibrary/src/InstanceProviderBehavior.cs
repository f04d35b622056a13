/*
 * Installs itself as the instance provider of every endpoint when the host opens. Each
 * WcfApiService object then comes from GetInstance, and each release lowers
 * WcfApiService.Instances by one.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;

namespace WcfServiceLibrary
{
    /// <summary>
    /// Creates a WcfApiService for each session and, when the session releases it, counts
    /// WcfApiService.Instances back down.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class InstanceProviderBehavior : Attribute, IServiceBehavior, IInstanceProvider
    {
        /// <summary>
        /// This and Validate are empty because the behavior needs no binding parameters or checks;
        /// they only satisfy IServiceBehavior.
        /// </summary>
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                {
                    // Every endpoint on every channel dispatcher gets this one provider object,
                    // which all sessions share.
                    endpointDispatcher.DispatchRuntime.InstanceProvider = this;
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public Object GetInstance(InstanceContext instanceContext)
        {
            WcfApiService instance = new WcfApiService();
            // Mono does not call ReleaseInstance when a session ends: it closes the session's
            // InstanceContext, which releases the instance here.
            instanceContext.Closed += (sender, e) => ReleaseInstance(instanceContext, instance);
            // The handler captures this call's instance, so the context's close releases exactly
            // the object created for it.
            return instance;
        }

        public Object GetInstance(InstanceContext instanceContext, Message message)
        {
            return GetInstance(instanceContext);
        }

        public void ReleaseInstance(InstanceContext instanceContext, Object instance)
        {
            // Interlocked because sessions can close on different threads at the same time; the
            // instance argument is not used.
            Interlocked.Decrement(ref WcfApiService.Instances);
        }
    }
}
