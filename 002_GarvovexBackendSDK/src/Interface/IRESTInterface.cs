/*
 * Contract for a service wrapper: it exposes its REST client, the client's settings and a queue of
 * delete actions, which the shown implementations run in CleanUp.
 */
using System;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Interface
{
	public interface IRESTInterface
	{
		IRESTClient RESTClient { get; }

		RESTResponse LastResponse { get; }

		string ClientUserDirectory { get; set; }

		string ClientUserId { get; set; }

		IDictionary<string, string> ClientHeaders { get; }

		void CleanUp();

		void AddDeleteAction(Action action);
	}
}
