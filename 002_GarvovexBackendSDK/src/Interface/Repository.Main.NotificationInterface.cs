/*
 * Subscribes to and unsubscribes from change notifications on the repository, and reads the
 * changes made after a given time. Each subscription is identified by the Guid handle that
 * AddChangeSubscription returns. That handle is the value RemoveChangeSubscription needs later.
 * All three calls go through the RESTClient of the Repository.Main passed to the constructor.
 */
#pragma warning disable 108
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;



namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
		public partial class Main : IRESTInterface
		{
			public class NotificationInterface
			{
				private readonly Repository.Main _repositoryMain;
				public NotificationInterface(Repository.Main repositoryMain)
				{
					this._repositoryMain = repositoryMain;
				}
				
				/// <summary>
				/// Posts uri as the body. The query carries typename and whichever optional filters
				/// are not null.
				/// </summary>
				[HTTPSignature("POST", @"/qrs", @"/notification/?name={typename}&id={id}&filter={filter}&condition={condition}&changetype={changeType}&propertyName={propertyName}")]
				public Guid AddChangeSubscription(string uri, string typename, Guid? id = null, string filter = null, string condition = null, ChangeType? changeType = null, string propertyName = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
						// name is added even when typename is null, unlike the optional keys after
						// it.
						queryParameters.Add( "name", typename);
					if (id != null)
						queryParameters.Add( "id", id.ToString());
					if (filter != null)
						queryParameters.Add( "filter", filter);
					if (condition != null)
						queryParameters.Add( "condition", condition);
					if (changeType != null)
						queryParameters.Add( "changetype", changeType.ToString());
					if (propertyName != null)
						queryParameters.Add( "propertyName", propertyName);
					return _repositoryMain.RESTClient.Post<string, Guid>("/notification/", uri, queryParameters);
				}
				
				/// <summary>
				/// handle should be a Guid returned by AddChangeSubscription. It is sent in the
				/// query with Guid's default hyphenated format.
				/// </summary>
				[HTTPSignature("DELETE", @"/qrs", @"/notification/?handle={handle}")]
				public void RemoveChangeSubscription(Guid handle)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
						queryParameters.Add( "handle", handle.ToString());
					_repositoryMain.RESTClient.Delete("/notification/", queryParameters);
				}
				
				[HTTPSignature("GET", @"/qrs", @"/notification/changes?since={since}&types={types}")]
				public List<ChangesSinceOutputCondensed> GetChangesSince(DateTime since, string types)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
						// The "o" format writes since as an ISO 8601 round-trip string with seven
						// fractional-second digits. A Utc value ends in Z, a Local value ends in
						// an offset, and an Unspecified value carries no zone.
						queryParameters.Add( "since", since.ToString("o"));
						// types is always added, and its string is passed through exactly as
						// given.
						queryParameters.Add( "types", types);
					return _repositoryMain.RESTClient.Get<List<ChangesSinceOutputCondensed>>("/notification/changes", queryParameters);
				}
			}
		}
	}
}
