/*
 * Finds or creates the Outlook folder for sent packages, whose name comes from a localized string,
 * once, in the constructor. It first opens the folder by the entry and store IDs saved in the
 * runtime configuration. If that lookup throws, it searches the top-level folders beside the Inbox
 * by name, and creates the folder only when none matches. Creating a folder writes its new IDs
 * back to the configuration, so later runs can find it by ID.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;
using com.zenrivex.epackage.outlookplugin.config;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using static com.commons.logger;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using System.Windows.Forms;
using System.Resources;
using stdole;
using System.Reflection;

namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
	public class lcfolderhelper
	{
		private runtimeconfigdata configData;
		private Outlook.NameSpace olNS;

		private Outlook.MAPIFolder lcSentItemsFolder;
		
		public Outlook.MAPIFolder LCSentItemsFolder
		{
			get{return lcSentItemsFolder;}
		}

		private string folderName = "";
		public lcfolderhelper(Outlook.NameSpace olNSVar, ref runtimeconfigdata configVar)
		{
			olNS = olNSVar;
			configData = configVar;

			folderName = globalizedstring.GetUIString("ZENRIVEX_SENT_ITEMS_FOLDER");

			lcSentItemsFolder = GetSentFolder();
		}

		private Outlook.MAPIFolder GetSentFolder()
		{
			try
			{
				lcSentItemsFolder = olNS.GetFolderFromID(configData.SentFolderEntryID, configData.SentFolderStoreID);
				
				// The saved IDs can point to a folder whose name is no longer the localized name;
				// in that case a new folder is created instead of reusing it.
				if(lcSentItemsFolder.Name != folderName)
				{
					lcSentItemsFolder = AddSentFolder();
				}
			}
			catch
			{
				// Any exception from the ID lookup lands here and falls back to a search by name.
				lcSentItemsFolder = SearchForSentFolder();
				
				if(lcSentItemsFolder == null)
					lcSentItemsFolder = AddSentFolder();
			}
				
			return lcSentItemsFolder;
		}

		private Outlook.MAPIFolder AddSentFolder()
		{
			Outlook.MAPIFolder defaultSentFolder = olNS.GetDefaultFolder(
				Outlook.OlDefaultFolders.olFolderSentMail);
			
			try 
			{
				Outlook.MAPIFolder outlookRootFolder = (Outlook.MAPIFolder)defaultSentFolder.Parent;
				
				Outlook.MAPIFolder lcFolder = outlookRootFolder.Folders.Add(folderName, 
					System.Reflection.Missing.Value);
				
				configData.SentFolderEntryID = lcFolder.EntryID;
				configData.SentFolderStoreID = lcFolder.StoreID;
				
				// Saving the new IDs lets the next GetFolderFromID call succeed without a search.
				ConfigurationManager.WriteConfiguration("LCOutlookPluginConfiguration", configData);
				
				return lcFolder;
			}
			catch(Exception ex) 
			{
				log.Error("Error in creating ZenriVex Folder", ex);
			}
			// Reached only when creating the folder throws; the default Sent Items folder is
			// returned in its place.
			return defaultSentFolder;
		}
		
		private Outlook.MAPIFolder SearchForSentFolder()
		{
			Outlook.MAPIFolder defaultSentFolder = olNS.GetDefaultFolder(
				Outlook.OlDefaultFolders.olFolderInbox);
			Outlook.MAPIFolder outlookRootFolder = (Outlook.MAPIFolder)defaultSentFolder.Parent;
			// Outlook collections are 1-based, so the loop runs from 1 to Count inclusive.
			for (int i = 1; i <= outlookRootFolder.Folders.Count; i++)
			{
				Outlook.MAPIFolder folder = (Outlook.MAPIFolder)outlookRootFolder.Folders[i];
				if (folder.Name == folderName)
					return folder;
			}
			return null;
		}
	}
}
