/*
 * Implements the three IServiceBehavior methods, of which only dispatch application does any work:
 * it attaches an ErrorLogHandler to each channel dispatcher of the service host.
 */
using System.Collections.ObjectModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Ellatro.Common35.WCF.WCFFaults
{
	/// <summary>
	/// 错误日志行为
	/// </summary>
	public class ErrorLogServiceBehavior : IServiceBehavior
	{
		/// <summary>
		/// Validate
		/// </summary>
		public void Validate(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
		{
		}

		/// <summary>
		/// AddBindingParameters
		/// </summary>
		public void AddBindingParameters(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
		{
		}

		/// <summary>
		/// ApplyDispatchBehavior
		/// </summary>
		public void ApplyDispatchBehavior(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
		{
			// One handler instance is shared by all dispatchers, so any state it keeps is shared
			// across every endpoint of the host.
			ErrorLogHandler errorLogHandler = new ErrorLogHandler();
			foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
			{
				dispatcher.ErrorHandlers.Add(errorLogHandler);
			}
		}
	}
}
