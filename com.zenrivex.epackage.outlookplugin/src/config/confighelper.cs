using System;
using com.commons;

namespace com.zenrivex.epackage.outlookplugin.config
{
	/// <summary>
	/// Summary description for confighelper.
	/// </summary>
	public class confighelper
	{
		public static string GetConfigFilePath()
		{
			string loc = System.Reflection.Assembly.GetExecutingAssembly().Location;						
            // Keeps the directory with its trailing separator; for example C:\a\b.dll becomes
            // C:\a\, to which the config file name is then appended.
            loc = System.IO.Path.GetDirectoryName(loc) + System.IO.Path.DirectorySeparatorChar;
			loc += @"com.zenrivex.epackage.outlookplugin.dll.config";
			
			logger.log.Info(loc);
			
			return loc;

		}	
	}
}
