/*
 * Disposable message source that exposes a severity filter and an activity configurator, with
 * Start and Stop each returning success.
 */
using System;

namespace Messaging.Providing
{
	public interface IMessagesProvider : IDisposable
	{
		ISeveritiesFilter Filter { get; }
		IActivityConfigurator ActivityConfigurator { get; }

		bool Start();
		bool Stop();
	}
}
