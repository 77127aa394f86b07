/*
 * Looks up localized UI strings, message strings and images from three embedded resource sets of
 * this assembly, building a new ResourceManager on every call.
 */
using System;
using System.Resources;
using System.Reflection;
using com.commons;

namespace com.zenrivex.epackage.outlookplugin.ui.resources
{
	/// <summary>
	/// This class handles the globalization of the ui strings.  It returns empty string
	/// if the resource could not be loaded.
	/// </summary>
	public class globalizedstring
	{
		public static string GetUIString(string strName)
		{
			try
			{
				Assembly assembly = Assembly.GetExecutingAssembly();
				ResourceManager rm = new ResourceManager("com.zenrivex.epackage.outlookplugin.ui.resources.uistrings", assembly);
				// A name missing from the resources yields null, not empty text; empty text is
				// returned only when the lookup throws, for example when the resource set itself
				// is missing.
				return rm.GetString(strName);
			}
			catch (Exception ex)
			{
				logger.log.Error(ex);
				return "";
			}
		}

		public static string GetUIMessageString(string strName)
		{
			try
			{
				Assembly assembly = Assembly.GetExecutingAssembly();
				ResourceManager rm = new ResourceManager("com.zenrivex.epackage.outlookplugin.ui.resources.uimessages", assembly);
				return rm.GetString(strName);
			}
			catch (Exception ex)
			{
				logger.log.Error(ex);
				return "";
			}
		}

		public static object GetImage(string strName)
		{
			try
			{
				Assembly assembly = Assembly.GetExecutingAssembly();
				ResourceManager rm = new ResourceManager("com.zenrivex.epackage.outlookplugin.ui.resources.images", assembly);
				// Returns null both for an unknown name and after a logged failure, so callers
				// cannot tell these cases apart.
				return rm.GetObject(strName);
			}
			catch (Exception ex)
			{
				logger.log.Error(ex);
				return null;
			}
		}

	}
}
