/*
 * Wraps a WCF ServiceHost so it is opened once and reopened after it faults. Callers set either
 * SingletonServiceInstance or ServiceType, and optionally BaseAddresses, before calling TryOpen.
 * TryOpen and the Faulted handler share _serviceHost under _lock: a fault aborts and releases the
 * host and then calls TryOpen again. Clear or Dispose removes the configuration and disposes the
 * host after unhooking the fault handler.
 */
using System;
using System.ServiceModel;
using Ellatro.Common20;
using Ellatro.Common35.WCF.WCFFaults;

namespace Ellatro.Common35.WCF
{
	/// <summary>
	/// 服务主机的封装
	/// </summary>
	public class ServiceHostWrapper : IDisposable
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ServiceHostWrapper()
		{
			RestartOnFault = true;
		}

		/// <summary>
		/// 出错时自动重启服务
		/// </summary>
		public bool RestartOnFault { get; set; }

		/// <summary>
		/// 服务的类型
		/// </summary>
		public Type ServiceType { get; set; }

		/// <summary>
		/// 单例的服务实例
		/// </summary>
		public Object SingletonServiceInstance { get; set; }

		/// <summary>
		/// 基地址
		/// </summary>
		public Uri[] BaseAddresses { get; set; }

		/// <summary>
		/// 服务主机
		/// </summary>
		private ServiceHost _serviceHost;

		/// <summary>
		/// 锁定对象
		/// </summary>
		private readonly object _lock = new object();

		/// <summary>
		/// 如果这个服务还没有启动，尝试启动这个服务
		/// </summary>
		public void TryOpen()
		{
			TraceUtils.Info("start TryOpen");
			lock (_lock)
			{
				try
				{
					TraceUtils.Info("start TryCreateServiceHost");
					// Errors are logged and then rethrown, so a failed open reaches the caller
					// while _serviceHost stays null and a later call tries again.
					TryCreateServiceHost();
				}
				catch (Exception ex)
				{
					TraceUtils.Error("TryCreateServiceHost error", ex);
					throw;
				}
			}
		}

		#region private method

		/// <summary>
		/// 尝试创建服务主机
		/// </summary>
		private void TryCreateServiceHost()
		{
			// Once a host is stored, later calls do nothing, so TryOpen can be called repeatedly.
			if (_serviceHost != null)
			{
				return;
			}

			var baseAddressesIsNotNull = (BaseAddresses != null);
			ServiceHost newServiceHost;

			// A singleton instance takes precedence over ServiceType; when BaseAddresses is null
			// an empty array is passed, leaving endpoints to supply full addresses.
			var singletonServiceInstance = SingletonServiceInstance;
			if (singletonServiceInstance != null)
			{
				if (baseAddressesIsNotNull)
				{
					newServiceHost = new ServiceHost(singletonServiceInstance, BaseAddresses);
				}
				else
				{
					newServiceHost = new ServiceHost(singletonServiceInstance, new Uri[0]);
				}
			}
			else
			{
				if (baseAddressesIsNotNull)
				{
					newServiceHost = new ServiceHost(ServiceType, BaseAddresses);
				}
				else
				{
					newServiceHost = new ServiceHost(ServiceType, new Uri[0]);
				}
			}

			// The behavior must be added before Open, because the host applies its description's
			// behaviors while opening.
			newServiceHost.Description.Behaviors.Add(new ErrorLogServiceBehavior());

			if (newServiceHost.State != CommunicationState.Opening)
			{
				newServiceHost.Open();
			}

			// The fault handler is attached and the host stored only after Open succeeds, so a
			// host that failed to open is never kept.
			newServiceHost.Faulted += ServiceHost_Faulted; // 服务出错事件
			_serviceHost = newServiceHost;
		}

		private void ServiceHost_Faulted(object sender, EventArgs e)
		{
			WriteServiceHostLog("ServiceHost_Faulted", sender, e);

			// Monitor locks are re-entrant, so TryOpen and ReleaseServiceHost can take _lock again
			// inside this block; errors during a restart are only logged.
			if (RestartOnFault)
			{
				lock (_lock)
				{
					TraceUtils.Info("start RestartOnFault");
					var serviceHost = _serviceHost;

					// sender一定为ServiceHost
					if (serviceHost == null)
					{
						TraceUtils.Info("serviceHost == null, return");
						return; // 已经释放了
					}

					if (!ReferenceEquals(sender, serviceHost))
					{
						TraceUtils.Info("ServiceHost_Faulted, sender != serviceHost, return");
						return; // 主机不匹配(避免ServiceHost_Faulted多次被调用)
					}
					try
					{
						serviceHost.Abort();
						TraceUtils.Info("finish host Abort");

						ReleaseServiceHost();
						TraceUtils.Info("finish ReleaseServiceHost");

						TryOpen();
						TraceUtils.Info("end RestartOnFault");
					}
					catch (Exception ex)
					{
						TraceUtils.Error("RestartOnFault Error", ex);
					}
				}
			}
		}

		/// <summary>
		/// 写入本类的日志
		/// </summary>
		private static void WriteServiceHostLog(string title, object sender, EventArgs e)
		{
			TraceUtils.Info(String.Format("{0},sender({1}), EventArgs({2})", title, sender, e));
		}

		#endregion

		#region IDisposable Members
		/// <summary>
		/// IDispose的方法
		/// </summary>
		public void Dispose()
		{
			Clear();
		}

		/// <summary>
		/// 清理该对象
		/// </summary>
		public void Clear()
		{
			ServiceType = null;
			SingletonServiceInstance = null;
			BaseAddresses = null;
			ReleaseServiceHost();
		}

		/// <summary>
		/// 释放服务主机
		/// </summary>
		private void ReleaseServiceHost()
		{
			lock (_lock)
			{
				var serviceHost = _serviceHost;
				if (serviceHost != null)
				{
					// Clearing the field before disposing means a Faulted event raised during
					// disposal finds no current host and returns.
					_serviceHost = null; // 先释放, 再Dispose
					serviceHost.Faulted -= ServiceHost_Faulted;
					DisposeUtils.Dispose(serviceHost);
				}
			}
		}
		#endregion
	}
}
