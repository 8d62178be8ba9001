/*
 * Finds the installation folder and stores it in CommonUtil.SenseRootPath.
 * SetInstallationLocationsFromRegistry reads the engine service's ImagePath from the local machine
 * hive and trims it to a folder. TryFullSearchOfRegistry is the slower route: it enumerates
 * installed products through WMI and takes the InstallLocation of the one whose Name equals
 * GARVOVEX_SENSE_ENGINE.
 */
using System;
using System.IO;
using System.Management;
using Microsoft.Win32;


namespace TelsaRex.Util
{
	public class RegistryManager
	{
		private readonly Logger _logger;
		private const string WIN32_PRODUCTS_QUERY = "SELECT * FROM Win32_Product";
		private const string PROPERTY_DATA_COLLECTION_NAME = "Name";
		private const string INSTALL_LOCATION_FROM_REGISTRY = "InstallLocation";
		private const string ENGINE_IMAGE_PATH_IN_REGISTRY = "ImagePath";
		/// <summary>
		/// Number of characters cut from the end of the unquoted ImagePath to leave the folder.
		/// </summary>
		private const int STRIP_OF_ENGINE_IMAGE_INDEX = 18;
		private const string GARVOVEX_SENSE_ENGINE = "GarvovexSenseEngine";

		public RegistryManager()
		{
			_logger = Logger.Instance();
		}
		public bool TryFullSearchOfRegistry(CommonUtil util)
		{
			_logger.Log(false, "Warning: Expected registry key(s) not found, starting full search of registry, this may take a while...");

			// Win32_Product enumeration visits every installed product, hence the warning logged
			// above.
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(WIN32_PRODUCTS_QUERY);
			foreach (ManagementBaseObject queryObj in searcher.Get())
			{
				PropertyDataCollection properties = queryObj.Properties;
				if (properties[PROPERTY_DATA_COLLECTION_NAME].Value != null && properties[PROPERTY_DATA_COLLECTION_NAME].Value.ToString() == GARVOVEX_SENSE_ENGINE)
				{
					_logger.Log(false, "Successfully obtained Garvovex Sense installation location while searching registry");
					// Returns on the first product whose Name matches exactly; a missing
					// InstallLocation value reports failure.
					if (properties[INSTALL_LOCATION_FROM_REGISTRY].Value == null)
					{
						_logger.Log(false, "Error: Garvovex Sense product found in registry but no installation location is recorded");
						return false;
					}
					util.SenseRootPath = properties[INSTALL_LOCATION_FROM_REGISTRY].Value.ToString();

					// A recorded path that is missing on disk throws IOException instead of
					// returning false, so callers see two kinds of failure.
					if (!Directory.Exists(util.SenseRootPath))
					{
						_logger.Log(false, "Error: Garvovex Sense installation path found in registry but unable to read path on disk");
						throw new IOException(" Garvovex Sense installation path found in registry but unable to read path on disk");
					}

					return true;
				}
			}

			return false;
		}
		public bool SetInstallationLocationsFromRegistry(CommonUtil util)
		{
			_logger.Log(false, "Searching registry for product installation information...");

			// Returns null when the service key is absent, and the method then returns false
			// without logging.
			RegistryKey senseRegistryKey = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\services\GarvovexSenseEngineService", RegistryKeyPermissionCheck.ReadSubTree);
			if (senseRegistryKey != null)
			{
				util.SenseRootPath = senseRegistryKey.GetValue(ENGINE_IMAGE_PATH_IN_REGISTRY).ToString();

				// Quotes are removed before trimming, so the cut of 18 characters counts only path
				// text; for example, a 30-character unquoted value keeps its first 12 characters.
				// A value shorter than 18 characters makes Substring throw
				// ArgumentOutOfRangeException.
				util.SenseRootPath = util.SenseRootPath.Replace("\"", "");
				util.SenseRootPath = util.SenseRootPath.Substring(0, (util.SenseRootPath.Length - STRIP_OF_ENGINE_IMAGE_INDEX));

				_logger.Log(false, "Found Garvovex Sense installation path, checking...");

				if (Directory.Exists(util.SenseRootPath))
				{
					_logger.Log(false, "Installation directory hierarchy ok");
					return true;
				}
				else
				{
					_logger.Log(false, "Error: Installation path found in registry but not on disk, aborting");
					return false;
				}
			}
			else
				return false;
		}
	}
}
