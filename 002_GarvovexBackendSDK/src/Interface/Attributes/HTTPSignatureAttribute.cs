/*
 * Records the HTTP verb, root path and route template a proxy method calls. It only reads back the
 * three strings given to its constructor.
 */
using System;

namespace Garvovex.Backend.SDK.Interface.Attributes
{
	[AttributeUsage(AttributeTargets.Method)]
	public class HTTPSignatureAttribute : Attribute
	{
		private readonly string _method;
		private readonly string _rootPath;
		private readonly string _subPath;

		public HTTPSignatureAttribute(string method, string rootPath, string subPath)
		{
			_method = method;
			_rootPath = rootPath;
			_subPath = subPath;
		}

		public string Method => _method;

		public string RootPath => _rootPath;

		public string SubPath => _subPath;
	}
}
