/*
 * Gives two POST calls for log files, both under the /log route of the repository RESTClient. One
 * call registers a list of rolled log files and the other archives a single file. In both,
 * logrootsubfolder is added to the path as it stands. The other calls go through the same
 * Repository.Main instance.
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
			public class LogArchivingInterface
			{
				/// <summary>
				/// Set once in the constructor. Every request from this class goes through this
				/// instance's RESTClient.
				/// </summary>
				private readonly Repository.Main _repositoryMain;
				public LogArchivingInterface(Repository.Main repositoryMain)
				{
					this._repositoryMain = repositoryMain;
				}
				
				[HTTPSignature("POST", @"/qrs", @"/log/rolled/{logrootsubfolder}")]
				public void AddRolledLogfiles(List<string> files, string logrootsubfolder)
				{
					// The trailing null, null, true arguments are passed unchanged to this Post
					// overload. No result is read.
					_repositoryMain.RESTClient.Post<List<string>>("/log/rolled/" + logrootsubfolder, files, null, null, true);
				}
				
				[HTTPSignature("POST", @"/qrs", @"/log/archive/{logrootsubfolder}")]
				public Guid ArchiveLogFile(string file, string logrootsubfolder)
				{
					// The returned Guid is taken straight from the Post reply for the archived
					// file.
					return _repositoryMain.RESTClient.Post<string, Guid>("/log/archive/" + logrootsubfolder, file, null, null, true);
				}
			}
		}
	}
}
