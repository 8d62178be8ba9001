/*
 * Reaches the app data segment endpoints under /app/datasegment and /selection/app/datasegment
 * through the RESTClient of the enclosing Main repository. Each method follows the same path: it
 * builds a fresh query dictionary, adds only the arguments the caller supplied, and hands the
 * fixed path plus that dictionary to the client. It then returns the deserialized result
 * unchanged.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;



namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{

		public partial class Main
		{

			public partial class AppDataSegmentInterface
			{


				/// <summary>
				/// Sends a POST with a null body and returns the Selection the server replies with;
				/// without a filter the request carries no query parameter at all.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/app/datasegment?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{

					var p = new Dictionary<string, string>();
					if (filter != null) p.Add("filter", filter);
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/app/datasegment", null, p);
				}

				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/app/datasegment/{id}?privileges={appendPrivileges}")]
				public AppDataSegment Get(Guid id, bool? appendPrivileges = null)
				{

					var p = new Dictionary<string, string>();
					// bool.ToString gives "True" or "False", so lowercasing turns true into "true"
					// for the query; null leaves privileges out instead of sending false.
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Get<AppDataSegment>("/app/datasegment/" + id + "", p);
				}

				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/app/datasegment?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<AppDataSegmentCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) p.Add("filter", filter);
					if (orderBy != null) p.Add("orderby", orderBy);
					// The condensed and full lists differ only in path: this one reads
					// /app/datasegment and GetAll reads /app/datasegment/full, each with the same
					// three optional parameters.
					return _repositoryMain.RESTClient.Get<List<AppDataSegmentCondensed>>("/app/datasegment", p);
				}

				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/app/datasegment/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<AppDataSegment> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) p.Add("filter", filter);
					if (orderBy != null) p.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<AppDataSegment>>("/app/datasegment/full", p);
				}

				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/app/datasegment/count?filter={filter}")]
				public int GetCount(string filter = null)
				{

					var p = new Dictionary<string, string>();
					if (filter != null) p.Add("filter", filter);
					// The server's answer is deserialized straight into an int.
					return _repositoryMain.RESTClient.Get<int>("/app/datasegment/count", p);
				}


			}

		}

	}

}
