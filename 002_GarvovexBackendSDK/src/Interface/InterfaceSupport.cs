/*
 * Shares one type resolver, log manager, DNS utility and security setup across all wrappers, built
 * once in the static constructor. GetRESTClient turns host, root path, port and an SSL flag into a
 * base URI and a BaseRESTClient that reuses those shared objects. CleanUp and ExecuteDeletes run
 * the queued teardown actions. PatchTable rewrites list-typed table cells from JSON text into
 * TableBase objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Model;
using Garvovex.Sense.Common.Communication.REST.Client;
using Garvovex.Sense.Common.Ioc;
using Garvovex.Sense.Common.Security;
using Garvovex.Sense.Communication;
using Garvovex.Sense.Communication.Security;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Logging;


namespace Garvovex.Backend.SDK.Interface
{
	internal static class InterfaceSupport
	{
		#region Members

		private static readonly ITypeResolver _typeResolver;
		private static readonly IQSLogManager _logManager;
		private static readonly DnsUtility _dnsUtility;
		private static ISecuritySetup _securitySetup;
		private static ICertSetup _certSetup;

		#endregion


		#region Constructors

		/// <summary>
		/// Order matters: the DNS utility needs the log manager, and SetupSecurity fills
		/// _certSetup, which GetRESTClient hands to every client.
		/// </summary>
		static InterfaceSupport()
		{
			_typeResolver = new TypeResolver();
			_logManager = new LogManager();
			_dnsUtility = new DnsUtility(_logManager);

			SetupSecurity();
		}

		#endregion


		#region Properties

		public static ICertSetup CertSetup
		{
			get { return _certSetup; }
		}

		public static ISecuritySetup SecuritySetup
		{
			get { return _securitySetup; }
		}

		public static IDnsUtility DnsUtility
		{
			get { return _dnsUtility; }
		}

		public static IQSLogManager LogManager
		{
			get { return _logManager; }
		}

		#endregion


		#region IOC

		/// <summary>
		/// Each call builds a new container and overwrites both _certSetup and _securitySetup, so
		/// clients created afterwards receive the new cert setup.
		/// </summary>
		public static ISecuritySetup SetupSecurity()
		{
			var container = IoCContainer.CreateContainer(builder => builder.RegisterModule<QVCommonInjectionModule>());
			_certSetup = container.Resolve<ICertSetup>();
			return _securitySetup = container.Resolve<ISecuritySetup>();
		}

		#endregion


		#region RESTClient

		public static BaseRESTClient GetRESTClient(string hostName, string rootPath, int port, bool ssl)
		{
			var uriBuilder = new UriBuilder(ssl ? "https" : "http", hostName, port, rootPath.Trim('/'));
			return new BaseRESTClient(uriBuilder.Uri, _typeResolver, _certSetup, _logManager);
		}

		#endregion


		public static void CleanUp(params IRESTInterface[] interfaces)
		{
			// Null entries are skipped, so callers may pass wrappers that were never created.
			foreach (var @interface in interfaces.Where(x => x != null))
				@interface.CleanUp();
		}

		public static void ExecuteDeletes(List<Action> deletes)
		{
			// Every action runs even if an earlier one throws, because exceptions are swallowed.
			// The list is then cleared, which empties the list object the caller passed.
			deletes.ForEach(delete =>
			{
				try
				{
					delete();
				}
				catch
				{
					//No Op
				}
			});
			deletes.Clear();
		}

		public static Table PatchTable(this Table table, TableDefinition tableDefinition)
		{
			// Collects the positions of List columns: column types [other, List, other, List] give
			// [1, 3]. -1 marks the other columns and is filtered out.
			var listIndices = tableDefinition.Columns
				.Select((column, i) => column.ColumnType == ColumnTypeEnum.List ? i : -1)
				.Where(i => i != -1).ToArray();

			// With no list columns, the table is returned untouched.
			if (listIndices.Length == 0)
				return table;

			foreach (var row in table.Rows)
				foreach (var index in listIndices)
					row[index] = ContentTypeSerializers.JSON.Deserialize<TableBase>((row[index]).ToString());

			return table;
		}

	}
}
