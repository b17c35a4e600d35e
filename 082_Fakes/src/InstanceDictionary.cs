/*
 * Thread-safe string-keyed dictionary of instances; both discovery events start with an empty
 * handler attached.
 */
using System;
using System.Collections.Concurrent;
using ToolFrameworkPackage;

namespace Fakes
{
	internal class InstanceDictionary<T> :
		ConcurrentDictionary<string, T>,
		IInstanceDictionary<T>
		where T : class
	{
		public event EventHandler<DateTime>?
			DiscoveryStarted = (x, ac) => { },
			DiscoveryCompleted = (x, ac) => { };
}
}
