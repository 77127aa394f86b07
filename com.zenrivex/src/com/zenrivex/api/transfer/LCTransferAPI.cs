using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Text.RegularExpressions;
using com.zenrivex.api.transfer.dto;
using com.zenrivex.api.transfer.exception;
using com.zenrivex.api.transfer.plugin;
using com.zenrivex.common.application.util;
using com.zenrivex.common.entity.collab.dto;
using com.zenrivex.common.entity.contact.dto;
using com.zenrivex.common.entity.creditcard.dto;
using com.zenrivex.common.entity.crypto.dto;
using com.zenrivex.common.entity.emailaddress.dto;
using com.zenrivex.common.entity.eventlog.dto;
using com.zenrivex.common.entity.fsobject.dto;
using com.zenrivex.common.entity.listener.dto;
using com.zenrivex.common.entity.organization.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.preferences.dto;
using com.zenrivex.common.entity.pricingplan.dto;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.common.entity.recipient.dto;
using com.zenrivex.common.entity.share.dto;
using com.zenrivex.common.entity.scheduledtransfer.dto;
using com.zenrivex.common.entity.storage.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.transfer.exception;
using com.zenrivex.api.transfer.webservices;
using com.zenrivex.api.transfer.transferclient;
using com.zenrivex.listener.client;

namespace com.zenrivex.api.transfer
{
	/// <summary>  
	/// <P> The ZenriVex API wraps the ZenriVex Web Services and adds the backend server transfer functionality.
	/// Normally LCAPI should only be accessed through the LCSession object as LCSession uses a thread 
	/// to maintain the user's login credentials. The methods here should all throw LCException
	/// or LCException subclasses</P>
	/// </summary>
	public class LCTransferAPI
	{
		/// <summary>  The user's authentication credentials. </summary>
		private AuthDTO authDTO;
		
		/// <summary>  This handler will be called during send operations, it can be null. </summary>
		private LCSendHandler sendEventHandler;
		
		/// <summary>  This handler will be called during receive operations, it can be null. </summary>
		private LCRecvHandler recvEventHandler;

		/// <summary> Webservice wrapper class for send package</summary>
		private WSSendPackage wsSend;

		/// <summary> Webservice wrapper class for recv package</summary>
		private WSRecvPackage wsRecv;
		
		/// <summary> Webservice wrapper class for storing server credentials</summary>
		private WSAccount wsAcct;

		/// <summary> Webservice wrapper class for storing utility methods</summary>
		private WSUtility wsUtility;

		/// <summary> Webservice wrapper class for storage activities</summary>
		private WSStorage wsStorage;
		
		/// <summary>The transfer client object</summary>
		private TransferClient transferClient;

		/// <summary>Cache of the listeners used by storage, keyed by server id</summary>
		private Hashtable storageListener;

        /// <summary> Retrieve users packages </summary>
        /// <returns> An ArrayList of UserPackageDTO's
        /// </returns>
        virtual public ArrayList UserPackages
		{
			get
			{
				return wsSend.UserPackages;
			}
			
		}

		/// <summary> Get user's inbox </summary>
		/// <returns> An ArrayList of LCInboxDTO's
		/// </returns>
		virtual public ArrayList Inbox
		{
			get
			{
				ArrayList packageInboxDTOs = wsAcct.Inbox;
				if (packageInboxDTOs == null)
					return null;
				
				ArrayList retInboxDTOs = new ArrayList();
				IEnumerator it = packageInboxDTOs.GetEnumerator();
				while (it.MoveNext())
				{
					PackageInboxDTO inboxDTO = (PackageInboxDTO) it.Current;
					
					if (inboxDTO == null)
						continue;
					
					DateTime sentDate = inboxDTO.SentDate;
					DateTime expirationDate = inboxDTO.ExpirationDate;
					LCInboxDTO newInboxDTO = new LCInboxDTO(inboxDTO.PackageName, inboxDTO.Sender, ref sentDate, ref expirationDate, inboxDTO.PackageSize, inboxDTO.PercentComplete, inboxDTO.TransactionId, inboxDTO.Message, inboxDTO.Resumeable, inboxDTO.SecurityEnabled, inboxDTO.SecurityPhrase, inboxDTO.Files);
					newInboxDTO.Compressed = inboxDTO.Compressed;
					newInboxDTO.Encrypted = inboxDTO.Encrypted;
					newInboxDTO.RecipientEmail = inboxDTO.RecipientEmail;
					retInboxDTOs.Add(newInboxDTO);
				}
				
				return retInboxDTOs;
			}
			
		}

		/// <summary> Get user's incomplete outgoing packages </summary>
		/// <returns> An ArrayList of LCOutboxDTO's
		/// </returns>
		virtual public ArrayList Outbox
		{
			get
			{
				ArrayList packageIncompleteDTOArrayList = wsAcct.Outbox;
				if (packageIncompleteDTOArrayList == null)
					return null;
				
				ArrayList retArrayList = new ArrayList();
				IEnumerator it = packageIncompleteDTOArrayList.GetEnumerator();
				while (it.MoveNext())
				{
					PackagesIncompleteDTO pkgIncompleteDTO = (PackagesIncompleteDTO) it.Current;
					
					if (pkgIncompleteDTO == null)
						continue;
					
					LCOutboxDTO newPkgIncompleteDTO = new LCOutboxDTO();
					newPkgIncompleteDTO.PackageId = pkgIncompleteDTO.PackageId;
					newPkgIncompleteDTO.TransactionId = pkgIncompleteDTO.TransactionId;
					newPkgIncompleteDTO.PackageName = pkgIncompleteDTO.PackageName;
					newPkgIncompleteDTO.PackageSize = pkgIncompleteDTO.PackageSize;
					newPkgIncompleteDTO.PercentComplete = pkgIncompleteDTO.PercentComplete;
					newPkgIncompleteDTO.CreateDate = pkgIncompleteDTO.CreateDate;
					retArrayList.Add(newPkgIncompleteDTO);
				}
				
				return retArrayList;
			}
			
		}

		/// <summary> Get user's sent items </summary>
		/// <returns> An ArrayList of LCSentItemDTO's
		/// </returns>
		virtual public ArrayList SentItems
		{
			get
			{
				ArrayList sentItemDTOs = wsAcct.SentItems;
				if (sentItemDTOs == null)
					return null;
				
				ArrayList retSentItemDTOs = new ArrayList();
				IEnumerator it = sentItemDTOs.GetEnumerator();
				while (it.MoveNext())
				{
					SentItemDTO sentItemDTO = (SentItemDTO) it.Current;
					
					if (sentItemDTO == null)
						continue;
					
					LCSentItemDTO newSentItemDTO = new LCSentItemDTO();
					newSentItemDTO.PkgName = sentItemDTO.PkgName;
					newSentItemDTO.TransactionId = sentItemDTO.TransactionId;
					newSentItemDTO.EmailAddress = sentItemDTO.EmailAddress;
					newSentItemDTO.ReceiptDate = sentItemDTO.ReceiptDate;
					retSentItemDTOs.Add(newSentItemDTO);
				}
				
				return retSentItemDTOs;
			}
			
		}

		/// <summary> Get list of supported encryption algorithms </summary>
		/// <returns> An ArrayList of LCCryptoDTO's
		/// </returns>
		virtual public ArrayList SupportedEncryptionList
		{
			get
			{
				ArrayList cryptoDTOs = wsAcct.SupportedEncryptionList;
				if (cryptoDTOs == null)
				{
					throw new LCException("Unable to obtain an encryption list - getSupportedEncryptionList()");
				}
				
				ArrayList retCryptoDTOs = new ArrayList();
				IEnumerator it = cryptoDTOs.GetEnumerator();
				while (it.MoveNext())
				{
					CryptoDTO cryptoDTO = (CryptoDTO) it.Current;
					if (cryptoDTO == null)
						continue;
					
					
					LCCryptoDTO lcCryptoDTO = new LCCryptoDTO();
					lcCryptoDTO.CryptoId = cryptoDTO.CryptoId;
					lcCryptoDTO.CryptoClass = cryptoDTO.CryptoClass;
					lcCryptoDTO.Description = cryptoDTO.Description;
					lcCryptoDTO.StatusId = cryptoDTO.StatusId;
					retCryptoDTOs.Add(lcCryptoDTO);
				}
				
				return retCryptoDTOs;
			}
			
		}

        /// <summary> Get the storage metrics </summary>
        /// <returns> A StorageMetricsDTO
        /// </returns>
        virtual public StorageMetricsDTO StorageMetrics
		{
			get
			{
				StorageMetricsDTO storageMetricsDTO = wsStorage.StorageMetrics;
				return storageMetricsDTO;
			}
			
		}

		/// <summary>  Find storage items in a partially completed transfer </summary>
		///   <returns>  An arraylist of StorageTransferDTO items
		/// </returns>
		/// <throws>  LCLCException </throws>
		virtual public ArrayList ResumeableStorageItems
		{
			get
			{
				return wsStorage.ResumeableStorageItems;
			}
			
		}


		/// <summary> Get the user's storage filesystem
		/// </summary>
		/// <returns> An ArrayList of StorageItemDTO's
		/// </returns>
		virtual public ArrayList StorageRoots
		{
			get
			{
				return wsStorage.StorageRoots;
			}
			
		}

        /// <summary> Get the user's org attributes </summary>
        /// <returns> A Hashtable of parameter, value pairs
        /// </returns>
        virtual public Hashtable OrgAttributes
		{
			get
			{
				return wsUtility.OrgAttributes;
			}

		}

		/// <summary> Get the user's preferences </summary>
		/// <returns> PreferencesDTO
		/// </returns>
		virtual public PreferencesDTO Preferences
		{
			get
			{
				return wsUtility.Preferences;
			}

		}

		/// <summary> Get all banner html for the user's organization </summary>
		/// <returns> ArrayList of html string objects
		/// </returns>
		virtual public ArrayList Banners
		{
			get
			{
				return wsUtility.Banners;
			}
			
		}

		/// <summary> Retrieve contacts for the user
        /// This method can be wrapped with a try { } exception block.
        /// </summary>
        /// <returns> ArrayList of ContactDTO
        ///</returns>
        virtual public ArrayList Contacts
		{
			get
			{
				return wsUtility.Contacts;
			}
			
		}

        /// <summary> Retrieve groups for the user
        /// </summary>
        /// <returns> ArrayList of GroupDTO
        /// </returns>
        /// <throws>  LCLCException </throws>
        virtual public ArrayList Groups
		{
			get
			{
				return wsUtility.Groups;
			}
			
		}

        /// <summary>
        /// Get the user's organization tree
        /// </summary>
        /// <returns> OrgTreeDTO </returns>
        virtual public OrgTreeDTO OrgTree
		{
			get
			{
				return wsUtility.OrgTree;
			}

		}

		/// <summary> Get the client IP address.</summary>
		/// <returns> ipAddress
		/// </returns>
		virtual public string ClientIPAddress
		{
			get
			{
				return wsUtility.ClientIPAddress;
			}
			
		}


		/// <summary> Get the scheduled transfers for the user
		/// 
		/// </summary>
		/// <returns> ArrayList of ScheduledTransferDTO
		///</returns>
		virtual public ArrayList ScheduledTransfers
		{
			get
			{
				System.String machineId = MachineId;
				ArrayList scheduledTransferDTOs = wsUtility.ScheduledTransfers;
				System.Collections.Generic.List<ScheduledTransferDTO> deletedItems = new System.Collections.Generic.List<ScheduledTransferDTO>();
				ScheduledTransferDTO tDTO = null;
				foreach (object item in scheduledTransferDTOs)
				{
					tDTO = (ScheduledTransferDTO) item;
					
					if (machineId.Equals(tDTO.MachineId))
					{
						tDTO.OriginMachine = true;
					}
					else
					{
						deletedItems.Add(tDTO);
					}
				}
				foreach (ScheduledTransferDTO item in deletedItems)
				{
					tDTO = (ScheduledTransferDTO) item;
					scheduledTransferDTOs.Remove(tDTO);
				}
				
				return scheduledTransferDTOs;
			}
			
		}

        /// <summary> Get the User information
        /// @return UserDTO Information about the user account
        /// </summary>
        virtual public UserDTO User
		{
			get
			{
				return wsUtility.User;
			}

		}


		/// <summary> Retrieve pricing plans for renewal 
		/// 
		/// </summary>
		/// <returns> A list of type PricingPlanDTO
		///</returns>
		virtual public ArrayList PricingPlans
		{
			get
			{
				return wsUtility.PricingPlans;
			}
			
		}

        /// <summary> Retrieve list of countries
        /// 
        /// </summary>
        /// <returns> A list of type CountryDTO
        ///</returns>
        virtual public ArrayList Countries
		{
			get
			{
				return wsUtility.Countries;
			}
			
		}

        /// <summary> Get the prorated credit for an upgrade to a new plan
        /// 
        /// </summary>
        /// <returns> float
        ///</returns>
        virtual public float ProratedPlanCredit
		{
			get
			{
				return wsUtility.ProratedPlanCredit;
			}

		}

		/// <summary> Gets the unique machine id
        /// 
        /// </summary>
        /// <returns> A unique machine id
        ///</returns>
        private System.String MachineId
		{
			get
			{
				System.String machineId = null;
				System.IO.StreamWriter writer = null;
				System.IO.StreamReader fr = null;
				System.IO.StreamReader br = null;
				
				try
				{
					System.String windir = System.Environment.GetEnvironmentVariable("userprofile");
					System.IO.FileInfo machineIdFile = new System.IO.FileInfo(windir + System.IO.Path.DirectorySeparatorChar + ".zenrivexMachineId");
					if (System.IO.File.Exists(machineIdFile.FullName) || System.IO.Directory.Exists(machineIdFile.FullName))
					{
						fr = new System.IO.StreamReader(machineIdFile.FullName, System.Text.Encoding.Default);
						br = new System.IO.StreamReader(fr.BaseStream, fr.CurrentEncoding);
						machineId = br.ReadLine();
					}
					else
					{
						machineId = MD5Hash.encrypt(System.DateTime.Now.Ticks + windir);
						writer = new System.IO.StreamWriter(machineIdFile.FullName, false, System.Text.Encoding.Default);
						writer.Write(machineId);
						writer.Flush();
						writer.Close();
					}
				}
				catch (System.Exception e)
				{
					throw new LCException("Unable to generate or read the zenrivex machine Id", e);
				}
				finally
				{
					try
					{
						if (writer != null)
							writer.Close();
					}
					catch (System.Exception)
					{
					}
                    try
                    {
                        if (fr != null)
                            fr.Close();
                    }
                    catch (System.Exception)
                    {
                    }
                    try
                    {
                        if (br != null)
                            br.Close();
                    }
                    catch (System.Exception)
                    {
                    }
				}
				
				return machineId;
			}
			
		}



		/// <summary>  Create new LCAPI and setup webservice wrappers </summary>
		/// <param name="webServicesURL">     The url of the webservices
		/// </param>
		/// <param name="username">           The user's username
		/// </param>
		/// <param name="password">           The user's password
		/// </param>
		/// <param name="orgKey">             The user's org key
		/// </param>
		/// <param name="sendEventHandler">   The send event handler, can be null
		/// </param>
		/// <param name="recvEventHandler">   The receive event handle, can be null
		/// </param>
		/// <param name="proxyHost">          The hostname of the proxy
		/// </param>
		/// <param name="proxyPort">          The integer port number of the proxy
		/// </param>
		/// <param name="versionDTO">         The Data transfer object with product version values
		/// </param>
		public LCTransferAPI(System.String webServicesURL, System.String username, System.String password, System.String orgKey, LCSendHandler sendEventHandler, LCRecvHandler recvEventHandler, System.String proxyHost, int proxyPort, ProductVersionDTO versionDTO)
		{
			authDTO = new AuthDTO();
			authDTO.UserName = username;
			authDTO.Password = SecurityHelper.DES_encrypt(password);
			authDTO.Orgkey = orgKey;
			authDTO.LastSharesUpdate = new DateTime(1);
			authDTO.LastStorageUpdate = new DateTime(1);
			this.sendEventHandler = sendEventHandler;
			this.recvEventHandler = recvEventHandler;

			if (this.sendEventHandler == null)
				this.sendEventHandler = new DefaultEventHandler();
			if (this.recvEventHandler == null)
				this.recvEventHandler = new DefaultEventHandler();


			wsSend = new WSSendPackage(webServicesURL, authDTO, versionDTO);
			wsRecv = new WSRecvPackage(webServicesURL, authDTO, versionDTO);
			wsAcct = new WSAccount(webServicesURL, authDTO, versionDTO);
			wsUtility = new WSUtility(webServicesURL, authDTO, versionDTO);
			wsStorage = new WSStorage(webServicesURL, authDTO, versionDTO);
			// check for proxy
			if (proxyHost != null && proxyHost.Length > 0)
				transferClient = new TransferClient(proxyHost, proxyPort);
			else
				transferClient = new TransferClient();
		}

		/// <summary>  Create new LCAPI and setup webservice wrappers </summary>
		/// <param name="webServicesURL">     The url of the webservices
		/// </param>
		/// <param name="authDTOin">          The authentication credentials
		/// </param>
		/// <param name="sendEventHandler">   The send event handler, can be null
		/// </param>
		/// <param name="recvEventHandler">   The receive event handle, can be null
		/// </param>
		/// <param name="proxyHost">          The hostname of the proxy
		/// </param>
		/// <param name="proxyPort">          The integer port number of the proxy
		/// </param>
		/// <param name="versionDTO">         The Data transfer object with product version values
		/// </param>
		public LCTransferAPI(System.String webServicesURL, AuthDTO authDTOin, LCSendHandler sendEventHandler, LCRecvHandler recvEventHandler, System.String proxyHost, int proxyPort, ProductVersionDTO versionDTO)
		{
			if (authDTOin != null)
			{
				authDTO = authDTOin;
			}
			this.sendEventHandler = sendEventHandler;
			this.recvEventHandler = recvEventHandler;

			if (this.sendEventHandler == null)
				this.sendEventHandler = new DefaultEventHandler();
			if (this.recvEventHandler == null)
				this.recvEventHandler = new DefaultEventHandler();

			
			wsSend = new WSSendPackage(webServicesURL, authDTO, versionDTO);
			wsRecv = new WSRecvPackage(webServicesURL, authDTO, versionDTO);
			wsAcct = new WSAccount(webServicesURL, authDTO, versionDTO);
			wsUtility = new WSUtility(webServicesURL, authDTO, versionDTO);
			wsStorage = new WSStorage(webServicesURL, authDTO, versionDTO);
			// check for proxy
			if (proxyHost != null && proxyHost.Length > 0)
				transferClient = new TransferClient(proxyHost, proxyPort);
			else
				transferClient = new TransferClient();
		}


		/// <summary> Create package, add package items and basic package data through Web Services
		/// 
		/// </summary>
		/// <param name="lcPkgDTO">The local package data object
		/// 
		/// </param>
		///<returns> WSSendPackageDTO </returns>
		virtual public WSSendPackageDTO createPkg(LCSendPackageDTO lcPkgDTO)
		{
			if (lcPkgDTO.Files == null || lcPkgDTO.Files.Count == 0)
				throw new LCNoFilesToTransferException("No files or folders selected to send");
			
			TRANSFER_BLOCK_SIZE = wsUtility.TransferChunkSize;
			
			FileSystemInfo[] files = (FileSystemInfo[]) SupportClass.ICollectionSupport.ToArray(lcPkgDTO.Files, new FileSystemInfo[lcPkgDTO.Files.Count]);
			long[] metaData = getMetaData(files, true);
			int fileCount = (int) metaData[0];
			//dirCount unused
			long pkgSize = metaData[2];
			
			// Will throw an exception if the system's max package size has been exceeded
			wsSend.checkPkgSize(pkgSize);
			
			bool securityEnabled = false;
			if (lcPkgDTO.SecurityPhrase != null && lcPkgDTO.SecurityPhrase.Length > 0)
				securityEnabled = true;
			
			WSSendPackageDTO wsSendPackageDTO = new WSSendPackageDTO();
			
			SendWizardDTO sendWizardDTO = new SendWizardDTO();
			sendWizardDTO.PackageName = lcPkgDTO.Name;
			sendWizardDTO.Comment = lcPkgDTO.Message;
			sendWizardDTO.CryptoId = lcPkgDTO.CryptoId;
			sendWizardDTO.SecurityEnabled = securityEnabled;
			sendWizardDTO.SecurityPhrase = lcPkgDTO.SecurityPhrase;
			sendWizardDTO.LifespanCode = lcPkgDTO.LifeSpan;
			sendWizardDTO.Recipients = lcPkgDTO.Recipients;
			sendWizardDTO.CompressionId = lcPkgDTO.CompressionId;
			sendWizardDTO.CopyToStorage = lcPkgDTO.CopyToStorage;
			
			wsSendPackageDTO.SendWizardDTO = sendWizardDTO;
			wsSendPackageDTO.ItemCount = fileCount;
			wsSendPackageDTO.PackageSize = pkgSize;
			wsSendPackageDTO.CopyToStorage = lcPkgDTO.CopyToStorage;
			wsSendPackageDTO.SecurityPhrase = lcPkgDTO.SecurityPhrase;

			WSSendPackageDTO createdPkg = wsSend.createPackage(wsSendPackageDTO);
			if (createdPkg.PackageItems == null)
			{
				createdPkg.PackageItems = new System.Collections.ArrayList();
			}
			addFilesToPackage(createdPkg, files);
			wsSend.addPkgItems(createdPkg);
			//Refresh the pkg details
			createdPkg = wsSend.getPackageDetails(createdPkg.TransactionId);
			
			return createdPkg;
		}

		/// <summary> Send already created package to the server </summary>
		/// <param name="createdPkg">   The package to be sent
		/// 
		/// </param>
		///<returns> The transaction id of the package </returns>
		virtual public System.String sendPackage(WSSendPackageDTO createdPkg)
		{
			System.String tempDirectory = System.IO.Path.GetTempPath();
			if (tempDirectory == null || tempDirectory.Length == 0)
				throw new LCException("Unable to obtain the user's temp directory");
			
			TRANSFER_BLOCK_SIZE = wsUtility.TransferChunkSize;
			
			int fileCount = createdPkg.ItemSentCount + 1;
			LCSendEventDTO lcSendEventDTO = new LCSendEventDTO();
			lcSendEventDTO.TotalFiles = createdPkg.ItemCount;
			lcSendEventDTO.CurrentFile = fileCount;
			lcSendEventDTO.TotalBytes = createdPkg.PackageSize;
			
			Hashtable serverHash = getListenerForEachServer(createdPkg.Listeners);
			System.String transactionId = createdPkg.TransactionId;
			//Get encryption and pass phrase
			System.String securityPassPhrase = "";
			System.String pkgSecurityPhrase = createdPkg.SecurityPhrase;
			// check if null...if so, use transaction id as encrypting key
			if (pkgSecurityPhrase == null)
			{
				securityPassPhrase = transactionId;
			}
			else
			{
				securityPassPhrase = pkgSecurityPhrase + transactionId;
			}
			
			PluginManager pluginMgr = new PluginManager();
			pluginMgr.setCryptoClass(createdPkg.SendWizardDTO.CryptoClass, securityPassPhrase);
			pluginMgr.CompressionId = createdPkg.SendWizardDTO.CompressionId;
			
			// fire start send package hook
			if (sendEventHandler.startSendPackage(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
				throw new LCTransferCancelledException();
			
			// While the number of files sent is less then the total files...
			while (fileCount <= createdPkg.ItemCount)
			{
				// ...Get a block of incomplete package items
				ArrayList itemList = wsSend.getPkgItems(createdPkg.PkgId, 0, TRANSFER_BLOCK_SIZE);

				IEnumerator itemIt = itemList.GetEnumerator();
				while (itemIt.MoveNext())
				{
					PackageItemDTO pkgItemDTO = (PackageItemDTO) itemIt.Current;
					System.String filePath = pkgItemDTO.FileLocation + System.IO.Path.DirectorySeparatorChar + pkgItemDTO.FileName;
					System.IO.FileInfo aFile = new System.IO.FileInfo(filePath);
					LCSendFileDTO sendFileDTO = null;
					try
					{
						sendFileDTO = new LCSendFileDTO(aFile);
					}
					catch (System.Exception e)
					{
						throw new LCTransferFailedException(e.Message);
					}
					
					lcSendEventDTO.LCSendFileDTO = sendFileDTO;
					lcSendEventDTO.CurrentFile = fileCount;

					long sendPkgItemId = pkgItemDTO.RecordId;
					
					// if no pass phrase, set up temp file directly from package item
					try
					{
						
						// If an item is listed as sent...
						if (pkgItemDTO.UploadStatus == 4)
						{
							// set as not already sent
							sendFileDTO.Status = 0;
							
							// If we need to de/compress or en/decrypt...
							if (pluginMgr.hasCrypto() || pluginMgr.hasCompression())
							{
								filePath = tempDirectory + System.IO.Path.DirectorySeparatorChar + pkgItemDTO.TmpFileName;
								System.IO.FileInfo tempFile = new System.IO.FileInfo(filePath);
								checkWithinDirectory(tempDirectory, tempFile.FullName);
								// ...If the file exists...
								if (System.IO.File.Exists(tempFile.FullName) || System.IO.Directory.Exists(tempFile.FullName))
								{
									// ...Recalculate the file size
									sendFileDTO.TempFile = tempFile;
									long tempFileCrc = sendFileDTO.calcTempFileCRC(lcSendEventDTO, null);
									sendFileDTO.TempFileCrc = tempFileCrc;
									
									// ...If the temp file size and crc is proper, refresh the item status to not already sent
									if (sendFileDTO.TempFileCrc == pkgItemDTO.TmpFileCrc)
									{
										sendFileDTO.Status = 1;
									}
								}
							}
							else
							{
								sendFileDTO.Status = 1;
							}
						}
						
						// If the item was not already de/compressed or en/decrypted..
						if (sendFileDTO.Status == 0)
						{
							// ...Calculate the file's crc
							sendFileDTO.calcFileCRC(lcSendEventDTO, sendEventHandler);
							
							try
							{
								wsSend.setPkgItemFileCRC(sendPkgItemId, sendFileDTO.FileCrc);
							}
							catch (System.Exception e)
							{
								throw new LCException(e);
							}
							
							// ...Notify the backend that the item is being packaged
							wsSend.filePackaging(sendPkgItemId);
							
							// fire start packaging hook
							if (sendEventHandler.startPackaging(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
								throw new LCTransferCancelledException();
							lcSendEventDTO.BytesRead = 0;
							
							// ...Run the encrypter/compressor...encrypter/compressor will fire the file status event
							pluginMgr.pack(lcSendEventDTO, sendEventHandler);
							
							// fire end packaging hook
							if (sendEventHandler.endPackaging(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
								throw new LCTransferCancelledException();
							
							// ...Calculate the file's crc
							sendFileDTO.calcTempFileCRC(lcSendEventDTO, sendEventHandler);

							// notify the backend that the item is packaged
							wsSend.filePackaged(sendPkgItemId, sendFileDTO.TempFile.Name, SupportClass.FileLength(sendFileDTO.TempFile), sendFileDTO.TempFileCrc);
						}
					}
					catch (LCTransferCancelledException e)
					{
						throw e;
					}
					catch (LCFileNotFoundException e)
					{
						throw new LCFileNotFoundException(e.Message);
					}
					catch (System.Exception e)
					{
						throw new LCException(e);
					}

					//---Notify the backend that the item is being sent
					if (pkgItemDTO.UploadStatus != 4)
					{
						// If the file is not listed as already transferred
						wsSend.fileSending(sendPkgItemId);
					}

					//---Transfer the file to the server
					sendFile(transactionId, sendPkgItemId, (ListenerDTO) serverHash[(pkgItemDTO.ServerId)], lcSendEventDTO);

					// Delete the temp file
					System.IO.FileInfo aTempFile = sendFileDTO.TempFile;
					if (aTempFile != null)
					{
						// If we are dealing with a file
						if (System.IO.File.Exists(aTempFile.FullName))
							System.IO.File.Delete(aTempFile.FullName);
							// If we are dealing with a folder
						else if (System.IO.Directory.Exists(aTempFile.FullName))
							System.IO.Directory.Delete(aTempFile.FullName);
					}
					
					// increment temp fileCount
					fileCount++;
				}
			}
			
			// fire end send package hook
			if (sendEventHandler.endSendPackage(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
				throw new LCTransferCancelledException();
			
			try
			{
				wsSend.endSendPackage(transactionId, createdPkg.CopyToStorage);
			}
			catch (LCInsufficientStorageException e)
			{
				throw e;
			}
			catch (System.Exception e)
			{
				throw new LCException(e);
			}

			return transactionId;
		}

		/// <summary> Get package details
		/// 
		/// </summary>
		/// <param name="transactionId">The package transaction id
		/// 
		/// </param>
		///<returns> LCPkgDetailsDTO </returns>
		virtual public LCPkgDetailsDTO getPkgDetails(System.String transactionId)
		{
			WSSendPackageDTO wsSendPackageDTO = wsSend.getPkgDetails(transactionId);
			if (wsSendPackageDTO == null)
				throw new LCException("No package returned for package with transaction id of \"" + transactionId + "\"");
			
			LCPkgDetailsDTO pkgDetailDTO = new LCPkgDetailsDTO();
			pkgDetailDTO.TransactionId = transactionId;
			pkgDetailDTO.Name = wsSendPackageDTO.SendWizardDTO.PackageName;
			pkgDetailDTO.Message = wsSendPackageDTO.SendWizardDTO.Comment;
			pkgDetailDTO.LifeSpan = wsSendPackageDTO.SendWizardDTO.LifespanCode;
			pkgDetailDTO.SecurityPhrase = wsSendPackageDTO.SendWizardDTO.SecurityPhrase;
			pkgDetailDTO.Recipients = wsSendPackageDTO.SendWizardDTO.Recipients;
			pkgDetailDTO.StatusKey = wsSendPackageDTO.PackageStatus;
			
			ArrayList pkgItemArray = wsSendPackageDTO.PackageItems;
			ArrayList lcPkgItemArray = new ArrayList();
			
			IEnumerator it = pkgItemArray.GetEnumerator();
			while (it.MoveNext())
			{
				PackageItemDTO pkgItemDTO = (PackageItemDTO) it.Current;
				if (pkgItemDTO == null)
					continue;
				
				LCPkgItemDetailDTO lcPkgItemDetailDTO = new LCPkgItemDetailDTO();
				lcPkgItemDetailDTO.FileName = pkgItemDTO.FileName;
				lcPkgItemDetailDTO.FileLocation = pkgItemDTO.FileLocation;
				lcPkgItemDetailDTO.FileSize = pkgItemDTO.FileSize;
				lcPkgItemArray.Add(lcPkgItemDetailDTO);
			}
			
			pkgDetailDTO.Files = lcPkgItemArray;
			
			return pkgDetailDTO;
		}

		/// <summary> Get a partially sent package to send again </summary>
		/// <param name="transactionId">The package transaction id
		/// 
		/// </param>
		///<returns> WSSendPackageDTO </returns>
		virtual public WSSendPackageDTO getPartiallySentPkg(System.String transactionId)
		{
			WSSendPackageDTO wsSendPackageDTO = wsSend.getPackageDetails(transactionId);
			
			if (wsSendPackageDTO == null)
			{
				throw new LCException("Unable to locate package with transaction id of \"" + transactionId + "\"");
			}
			else
			{
				return wsSendPackageDTO;
			}
		}

		/// <summary> Mark the recipient as deleted
		/// This method can be wrapped with a try { } exception block
		/// 
		/// </summary>
		/// <param name="transactionId">the unique id of the package
		/// </param>
		/// <param name="emailAddress">the email address of the recipient
		/// 
		/// </param>
		/// <throws>  LCException </throws>
		///<returns> True if successful </returns>
		virtual public bool markRecipientPkgDeleted(System.String transactionId, System.String emailAddress)
		{
			return wsRecv.markRecipientPkgDeleted(transactionId, emailAddress);

		}

		/// <summary>  Retrieve a package using transaction id
		/// </summary>
		/// <param name="transactionId">    The package id
		/// </param>
		/// <param name="targetDirectory">  The package receipt location
		/// </param>
		/// <param name="passPhrase">       The security passphrase, can be null
		/// </param>
		/// <exception cref="LCException">          If cannot retrieve package data </exception>
		/// <exception cref="LCTransferCancelledException"> If transfer is cancelled </exception>
		virtual public void  receive(System.String transactionId, System.String targetDirectory, System.String passPhrase)
		{
			WSRecvPackageDTO recvPackageDTO = (WSRecvPackageDTO) wsRecv.getRecipientPackage(transactionId);
			receive(recvPackageDTO, targetDirectory, null, passPhrase);
		}

		/// <summary>  Retrieve a package using a recipient email and transaction id
		/// </summary>
		/// <param name="recipientEmail">   The recipient's email address
		/// </param>
		/// <param name="transactionId">    The package id
		/// </param>
		/// <param name="targetDirectory">  The package receipt location
		/// </param>
		/// <param name="passPhrase">       The security passphrase, can be null
		/// </param>
		/// <exception cref="LCException">          If cannot retrieve package data </exception>
		/// <exception cref="LCTransferCancelledException"> If transfer is cancelled </exception>
		virtual public void  receive(System.String recipientEmail, System.String transactionId, System.String targetDirectory, System.String passPhrase)
		{
			WSRecvPackageDTO recvPackageDTO = (WSRecvPackageDTO) wsRecv.getRecipientPackage(recipientEmail, transactionId);
			receive(recvPackageDTO, targetDirectory, recipientEmail, passPhrase);
		}
		
		/// <summary>  Retrieve a package using transaction id
		/// </summary>
		/// <param name="recvPackageDTO">   The package dto to receive
		/// </param>
		/// <param name="targetDirectory">  The package receipt location
		/// </param>
		/// <param name="recipientEmail">   The recipient's email, null if from an inbox
		/// </param>
		/// <param name="passPhrase">       The security passphrase, can be null
		/// </param>
		/// <exception cref="LCException">          If cannot retrieve package data </exception>
		/// <exception cref="LCTransferCancelledException"> If transfer is cancelled </exception>
		private void  receive(WSRecvPackageDTO recvPackageDTO, System.String targetDirectory, System.String recipientEmail, System.String passPhrase)
		{
			System.String tempDirectory = System.IO.Path.GetTempPath();
			if (tempDirectory == null || tempDirectory.Length == 0)
				throw new LCException("Unable to obtain the user's temp directory");
			
			if (recvPackageDTO == null)
			{
				throw new LCException("Unable to get package for recipient");
			}
			
			TRANSFER_BLOCK_SIZE = wsUtility.TransferChunkSize;
			Hashtable serverHash = getListenerForEachServer(recvPackageDTO.Listeners);
			
			System.String securityPassPhrase = "";
			System.String pkgSecurityPhrase = recvPackageDTO.SecurityPhrase;
			
			PluginManager pluginMgr = new PluginManager();
			
			LCRecvEventDTO lcRecvEventDTO = new LCRecvEventDTO();
			
			lcRecvEventDTO.TotalFiles = recvPackageDTO.ItemCount;
			
			lcRecvEventDTO.TotalBytes = recvPackageDTO.PackageSize;
			
			// fire start receive package hook
			if (recvEventHandler.startReceivePackage(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
				throw new LCTransferCancelledException();
			
			// set first to receive
			int fileCount = recvPackageDTO.ItemRcvdCount + 1;
			// While the number of files received is less then the total files...
			while (fileCount <= recvPackageDTO.ItemCount)
			{

					// ...Get recvrs list of items
				ArrayList itemList = wsRecv.getRecipientItems(recvPackageDTO.PkgId, recvPackageDTO.RecipientId, TRANSFER_BLOCK_SIZE);

				IEnumerator itemIt = itemList.GetEnumerator();
				while (itemIt.MoveNext())
				{
					RecipientFileDTO recipientFileDTO = (RecipientFileDTO) itemIt.Current;
					PackageItemDTO pkgItemDTO = recipientFileDTO.PackageItem;
					LCRecvFileDTO recvFileDTO = new LCRecvFileDTO();

					// Set the package size if a temp file is already exists
					if (pkgItemDTO.TmpFileName != null)
					{
						// ...Account for bytes in temp file if the file exists
						recvFileDTO.FileSize = pkgItemDTO.TmpFileSize;
						long sizeAdjustment = pkgItemDTO.FileSize - pkgItemDTO.TmpFileSize;
						lcRecvEventDTO.TotalBytes = lcRecvEventDTO.TotalBytes - sizeAdjustment;
					}
					else
					{
						recvFileDTO.FileSize = pkgItemDTO.FileSize;
					}
					
					// Fire static receive event
					lcRecvEventDTO.LCRecvFileDTO = recvFileDTO;
					lcRecvEventDTO.CurrentFile = fileCount;
					
					// Set the decryption pass phrase
					// check if null...if so, use transaction id as encrypting key
					if (pkgSecurityPhrase == null)
					{
						if (pkgItemDTO.SecurityPassPhrase != null)
						{
							securityPassPhrase = pkgItemDTO.SecurityPassPhrase + pkgItemDTO.TransactionId;
						}
						else
						{
							securityPassPhrase = pkgItemDTO.TransactionId;
						}
					}
					else
					{
						if (!pkgSecurityPhrase.Equals(passPhrase))
						{
							throw new LCInvalidPassPhraseException("The security phrase provided is invalid, please try again.");
						}
						securityPassPhrase = pkgSecurityPhrase + pkgItemDTO.TransactionId;
					}
					
					pluginMgr.setCryptoClass(pkgItemDTO.CryptoClass, securityPassPhrase);
					pluginMgr.CompressionId = pkgItemDTO.CompressionId;
						
					// ...If the files already received, update the sentFileCount
					if (recipientFileDTO.Status == 2)
					{
						fileCount++;
						continue;
					}
						
					// ...Set the finished pkg location
					if (pkgItemDTO.RelativeLocation == null || pkgItemDTO.RelativeLocation.Length == 0)
					{
						pkgItemDTO.RelativeLocation = targetDirectory;
					}
					else
					{
						pkgItemDTO.RelativeLocation = targetDirectory + pkgItemDTO.RelativeLocation;
					}

					System.IO.FileInfo localFile = null;
					while (true)
					{
						// check if path exists, if not create it
						System.IO.FileInfo path = new System.IO.FileInfo(pkgItemDTO.RelativeLocation);
						checkWithinDirectory(targetDirectory, path.FullName);
						
						localFile = new System.IO.FileInfo(pkgItemDTO.RelativeLocation + System.IO.Path.DirectorySeparatorChar + pkgItemDTO.FileName);
						checkWithinDirectory(targetDirectory, localFile.FullName);
						System.IO.Directory.CreateDirectory(path.FullName);
						recvFileDTO.ClientFile = localFile;
						//check if temp file already exists..if so, use temp file instead
						if ((System.IO.File.Exists(localFile.FullName) || System.IO.Directory.Exists(localFile.FullName)) && recipientFileDTO.Status != 1)
						{
							// Notify plugin that file exists
							int overwriteOverwriteResponse = recvEventHandler.overwriteFile(lcRecvEventDTO);
							
							if (recvFileDTO.FileName != null)
							{
								pkgItemDTO.FileName = recvFileDTO.FileName;
							}
							
							// If they want to overwrite
							if (overwriteOverwriteResponse == LCRecvHandler_Fields.RESPONSE_OVERWRITE_FILE)
							{
								// If we are dealing with a file
								if (System.IO.File.Exists(localFile.FullName))
									System.IO.File.Delete(localFile.FullName);
								// If we are dealing with a folder
								else if (System.IO.Directory.Exists(localFile.FullName))
									System.IO.Directory.Delete(localFile.FullName);
								break;
							}
							else if (overwriteOverwriteResponse == LCRecvHandler_Fields.RESPONSE_CANCEL)
								throw new LCTransferCancelledException();
						}
						else
						{
							// No need to rename  or overwrite
							break;
						}
					}
					
					//Create/get temp file
					if (recipientFileDTO.RecordId == 0)
					{
						System.String fileName = "";
						System.IO.FileInfo tempFile = null;
						// If there is a plugin have to decompress/decrpty, we have to create a temp file
						if (pluginMgr.hasPlugins())
						{
							try
							{
								//...Create temp file on recv
								tempFile = new System.IO.FileInfo(System.IO.Path.GetTempFileName());
							}
							catch (System.IO.IOException e)
							{
								throw new LCException(e);
							}
							recvFileDTO.ClientTempFile = tempFile;
							fileName = tempFile.Name;
						}
						else
						{
							fileName = pkgItemDTO.FileName;
						}
						
						// ...Create recipient item on the backend
						wsRecv.addRecipientFile(pkgItemDTO.RecordId, recvPackageDTO.RecipientId, fileName);
					}
					else
					{
						System.IO.FileInfo tempFile = null;
						if (pluginMgr.hasPlugins())
						{
							// Create the tmp file if it doesn't exist for the recipient yet
							if (recipientFileDTO.TmpFileName == null)
							{
								try
								{
									tempFile = new System.IO.FileInfo(System.IO.Path.GetTempFileName());
								}
								catch (System.IO.IOException e)
								{
									throw new LCException(e);
								}
								recvFileDTO.ClientTempFile = tempFile;
								wsRecv.updateRecipientFile(pkgItemDTO.RecordId, recvPackageDTO.RecipientId, recvFileDTO.ClientTempFile.Name);
							}
							else
							{
								// use the existing
								System.String filePath = tempDirectory + System.IO.Path.DirectorySeparatorChar + recipientFileDTO.TmpFileName;
								tempFile = new System.IO.FileInfo(filePath);
								checkWithinDirectory(tempDirectory, tempFile.FullName);
								if (System.IO.File.Exists(tempFile.FullName) || System.IO.Directory.Exists(tempFile.FullName))
								{
									recvFileDTO.ClientTempFile = tempFile;
								}
								else
								{
									// file may have been deleted from System temp dir. Create a new temp file
									try
									{
										tempFile = new System.IO.FileInfo(System.IO.Path.GetTempFileName());
									}
									catch (System.IO.IOException e)
									{
										throw new LCException(e);
									}
									recvFileDTO.ClientTempFile = tempFile;
								}
							}
						}
					}
					
					// ...Determine the output file (if the file is encrypted or compressed, the client file = the temp file)
					System.IO.FileInfo tempClientFile = localFile;
					if (pluginMgr.hasPlugins())
					{
						tempClientFile = recvFileDTO.ClientTempFile;
					}

					// fire receive file
					if (recvEventHandler.startReceiveFile(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
						throw new LCTransferCancelledException();

					if (recipientFileDTO.Status != RecipientFileDTO.DOWNLOADING)
					{
						// ...Notify the backend that the file is being transferred
						wsRecv.recipientItemDownloading(pkgItemDTO.RecordId, recvPackageDTO.RecipientId);
					}

					// ...Retrieve the files
					try
					{
						if (pkgItemDTO.TmpFileSize > 0)
						{
							transferClient.getFile((ListenerDTO) serverHash[(pkgItemDTO.ServerId)], tempClientFile, pkgItemDTO.TmpFileName, pkgItemDTO.TransactionId, pkgItemDTO.TmpFileSize, pkgItemDTO.TmpFileCrc, new RecvProcessHandler(recvEventHandler, lcRecvEventDTO));
						}
						else
						{
							// Set to dummy value is empty file
							try
                            {
                                SupportClass.FileSupport.CreateNewFile(tempClientFile);
							}
							catch (System.IO.IOException)
							{
								throw new LCTransferFailedException("Unable to create file on file system.");
							}
						}
					}
					catch (FileNotFoundOnServerException e)
					{
						throw new LCFileNotFoundException(e.Message);
					}
					catch (ListenerUnavailableException e)
					{
						throw new LCListenerUnavailableException(e.Message);
					}
					catch (TransferFailedException e)
					{
						throw new LCTransferFailedException(e.Message);
					}
					catch (CRCMismatchException e)
					{
						throw new LCCRCMismatchException(e.Message);
					}
					catch (TransferCancelledException e)
					{
						throw new LCTransferCancelledException(e.Message);
					}

					// fire end receive file hook
					if (recvEventHandler.endReceiveFile(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
						throw new LCTransferCancelledException();
					
					if (pluginMgr.hasPlugins())
					{
						//...Un/Compress/Encrypt/Decrypt the file
						try
						{
							// fire start unpackaging hook
							if (recvEventHandler.startUnpackaging(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
								throw new LCTransferCancelledException();
							lcRecvEventDTO.BytesRead = 0;
							
							// Run de/compression/de/encryption...pluginMgr will fire file status event
							pluginMgr.unpack(lcRecvEventDTO, recvEventHandler);

							// fire end unpackaging hook
							if (recvEventHandler.endUnpackaging(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
								throw new LCTransferCancelledException();
						}
						catch (LCTransferCancelledException e)
						{
							throw e;
						}
						catch (LCResourceUnavailableException e)
						{
							throw e;
						}
						catch (System.Exception e)
						{
							throw new LCException(e);
						}
					}

					// ...Notify the backend that the file is complete
					wsRecv.recipientItemComplete(pkgItemDTO.RecordId, recvPackageDTO.RecipientId);

					// Delete the temp file
					System.IO.FileInfo aTempFile = recvFileDTO.ClientTempFile;
					if (aTempFile != null)
					{
						// If we are dealing with a file
						if (System.IO.File.Exists(aTempFile.FullName))
							System.IO.File.Delete(aTempFile.FullName);
							// If we are dealing with a folder
						else if (System.IO.Directory.Exists(aTempFile.FullName))
							System.IO.Directory.Delete(aTempFile.FullName);
					}
					
					// ...Up the count for files received
					fileCount++;
				}
			}
			
			// fire end receive hook
			if (recvEventHandler.endReceivePackage(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
				throw new LCTransferCancelledException();
			
			// ...Notify the backend that the package has been received
			if (recipientEmail == null)
			{
				wsRecv.packageReceived(recvPackageDTO.TransactionId);
			}
			else
			{
				wsRecv.packageReceived(recipientEmail, recvPackageDTO.TransactionId);
			}
		}

		/// <summary> Move package files to storage</summary>
		/// <param name="transactionId">The transaction id of the package to pull from storage
		/// </param>
		/// <param name="passPhrase">The user's storage passphrase
		/// 
		/// </param>
		/// <throws>LCException</throws>
		public virtual void  receiveToStorage(System.String transactionId, System.String passPhrase)
		{
			LCRecvEventDTO lcRecvEventDTO = new LCRecvEventDTO();
			lcRecvEventDTO.TotalFiles = 1;
			lcRecvEventDTO.CurrentFile = 1;

			LCRecvFileDTO recvFileDTO = new LCRecvFileDTO();
			recvFileDTO.FileSize = 10;
			lcRecvEventDTO.LCRecvFileDTO = recvFileDTO;
			recvEventHandler.startReceivePackage(lcRecvEventDTO);
			recvEventHandler.startReceiveFile(lcRecvEventDTO);
			
			lcRecvEventDTO.UnpackagingBytesProcessed = 5;
			lcRecvEventDTO.incrementTotalUnpackagingBytesProcessed(5);
			recvEventHandler.unpackagingStatus(lcRecvEventDTO);
			wsStorage.receiveToStorage(transactionId, passPhrase);
			
			lcRecvEventDTO.UnpackagingBytesProcessed = 10;
			lcRecvEventDTO.incrementTotalUnpackagingBytesProcessed(5);
			recvEventHandler.unpackagingStatus(lcRecvEventDTO);
			
			recvEventHandler.endReceivePackage(lcRecvEventDTO);
		}
		
		/// <summary> Get a package from the user's inbox for a specific transaction id</summary>
		/// <param name="emailAddress">The user's email address
		/// </param>
		/// <param name="transactionId">The package transaction id
		/// 
		/// </param>
		/// <throws>LCException</throws>
		public virtual ArrayList getInboxItem(System.String emailAddress, System.String transactionId)
		{
			ArrayList packageInboxDTOs = wsAcct.getInboxItem(emailAddress, transactionId);
			if (packageInboxDTOs == null)
				return null;
			
			ArrayList retInboxDTOs = new ArrayList();
			IEnumerator it = packageInboxDTOs.GetEnumerator();
			while (it.MoveNext())
			{
				PackageInboxDTO inboxDTO = (PackageInboxDTO) it.Current;
				
				if (inboxDTO == null)
					continue;
				
				DateTime sentDate = inboxDTO.SentDate;
				DateTime expirationDate = inboxDTO.ExpirationDate;
				LCInboxDTO newInboxDTO = new LCInboxDTO(inboxDTO.PackageName, inboxDTO.Sender, ref sentDate, ref expirationDate, inboxDTO.PackageSize, inboxDTO.PercentComplete, inboxDTO.TransactionId, inboxDTO.Message, inboxDTO.Resumeable, inboxDTO.SecurityEnabled, inboxDTO.SecurityPhrase, inboxDTO.Files);
				newInboxDTO.Compressed = inboxDTO.Compressed;
				newInboxDTO.Encrypted = inboxDTO.Encrypted;
				newInboxDTO.RecipientEmail = inboxDTO.RecipientEmail;
				retInboxDTOs.Add(newInboxDTO);
			}
			
			return retInboxDTOs;
		}
		
		/// <summary> Send files from storage to other recipients </summary>
		/// <param name="pkgName">The storage item package name
		/// </param>
		/// <param name="emailAddresses">The list of hashtables
		/// </param>
		/// <param name="comment">Transfer comment
		/// </param>
		/// <param name="fsObjects">The fsObjects to transfer
		/// 
		/// </param>
		public virtual void  sendFromStorage(System.String pkgName, ArrayList emailAddresses, System.String comment, ArrayList fsObjects)
		{
			if (fsObjects == null || fsObjects.Count == 0)
				throw new LCNoFilesToTransferException("No files or folders selected to send");
			
			wsStorage.sendFromStorage(pkgName, emailAddresses, comment, fsObjects);
		}

		/// <summary> Send a file to a storage listener</summary>
		/// <param name="transactionId">The transaction id of the current package activity
		/// </param>
		/// <param name="pkgItemId">The file's package item id for this package activity
		/// </param>
		/// <param name="listenerDTO">The listener object to receive the file
		/// </param>
		/// <param name="lcSendEventDTO">The ZenriVex send event
		/// </param>
		/// <param name="storageTransferItemId">Item's unique transfer id on server
		/// 
		/// </param>
		/// <throws>LCTransferFailedException </throws>
		/// <throws>LCTransferCancelledException </throws>
		/// <throws>LCListenerUnavailableException </throws>
		/// <throws>LCCRCMismatchException </throws>
		private void  sendFileToStorage(System.String transactionId, long pkgItemId, ListenerDTO listenerDTO, LCSendEventDTO lcSendEventDTO, long storageTransferItemId)
		{
			LCSendFileDTO lcSendFileDTO = lcSendEventDTO.LCSendFileDTO;
			
			wsStorage.fileSending(pkgItemId);
			
			// fire file start hook
			if (sendEventHandler != null)
				if (sendEventHandler.startSendFile(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
					throw new LCTransferCancelledException();
			
			System.IO.FileInfo aFile = lcSendFileDTO.TempFile;
			long crc = lcSendFileDTO.TempFileCrc;
			
			if (aFile == null)
			{
				aFile = lcSendFileDTO.File;
				crc = lcSendFileDTO.FileCrc;
			}

			lcSendEventDTO.BytesRead = 0;
            try
            {
                transferClient.sendFile(listenerDTO, aFile, transactionId, crc, new SendProcessHandler(sendEventHandler, lcSendEventDTO));
            }
            catch (ListenerUnavailableException e)
            {
                throw new LCListenerUnavailableException(e.Message);
            }
            catch (TransferFailedException e)
            {
                throw new LCTransferFailedException(e.Message);
            }
            catch (CRCMismatchException e)
            {
                throw new LCCRCMismatchException(e.Message);
            }
            catch (TransferCancelledException e)
            {
                throw new LCTransferCancelledException(e.Message);
            }

			wsStorage.markStorageItemSent(pkgItemId, storageTransferItemId);
			
			// fire end send file hook
			if (sendEventHandler != null)
				if (sendEventHandler.endSendFile(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
					throw new LCTransferCancelledException();
		}

		/// <summary> Retrieve files from a storage area</summary>
		/// <param name="fsObjects">An arraylist of storage items to download
		/// </param>
		/// <param name="targetDirectory">The client destination directory for the downloaded files
		/// </param>
		/// <returns> The storage transfer
		/// </returns>
		/// <throws>LCException</throws>
		public virtual StorageTransferDTO startDownload(ArrayList fsObjects, System.String targetDirectory)
		{
			// check if path exists
			System.IO.FileInfo path = new System.IO.FileInfo(targetDirectory);
			if (!(System.IO.File.Exists(path.FullName) || System.IO.Directory.Exists(path.FullName)) || !System.IO.Directory.Exists(path.FullName))
				throw new System.Exception("Target directory does not exist.");

				// Ensure we have items to send
			if (fsObjects == null || fsObjects.Count == 0)
				throw new LCNoFilesToTransferException("No files or folders selected to download");

			return wsStorage.createDownload(fsObjects, targetDirectory);
		}
		
		/// <summary> Create a package from storage to download</summary>
		/// <param name="transferDTO">The transfer object
		/// </param>
		/// <returns> LCRecvPackageDTO The package object to receive
		/// </returns>
		private LCRecvPackageDTO createDownloadPackage(StorageTransferDTO transferDTO)
		{
			// Get the package
			ArrayList storageTransferItems = transferDTO.TransferItems;
			System.String tempDirectory = System.IO.Path.GetTempPath();
			if (tempDirectory == null || tempDirectory.Length == 0)
				throw new LCException("Unable to obtain the user's temp directory");

			// Ensure we have items
			if (storageTransferItems == null || storageTransferItems.Count == 0)
				throw new LCNoFilesToTransferException("No files found to retrieve.");

			StorageItemDTO storageItemDTO = (StorageItemDTO) storageTransferItems[0];
			LCRecvPackageDTO lcRecvPackageDTO = new LCRecvPackageDTO();
			
			lcRecvPackageDTO.TransactionId = storageItemDTO.TransactionId;
			lcRecvPackageDTO.CryptoId = storageItemDTO.CryptoId;
			lcRecvPackageDTO.CryptoClass = storageItemDTO.CryptoClass;
			lcRecvPackageDTO.CompressionId = storageItemDTO.CompressionId;
			// List the files to be received
			IEnumerator it = storageTransferItems.GetEnumerator();
			while (it.MoveNext())
			{
				StorageItemDTO fileDTO = (StorageItemDTO) it.Current;
				LCRecvStorageFileDTO lcRecvFileDTO = new LCRecvStorageFileDTO();
				lcRecvFileDTO.StoragePkgId = fileDTO.StorageId;
				lcRecvFileDTO.PkgItemId = fileDTO.StorageItemId;
				lcRecvFileDTO.FileName = fileDTO.FileName;
				lcRecvFileDTO.FilePath = fileDTO.FileLocation;
				lcRecvFileDTO.FileSize = fileDTO.FileSize;
				lcRecvFileDTO.FileCrc = fileDTO.Crc;
				lcRecvFileDTO.Status = fileDTO.TransferItemDTO.Status;
				lcRecvFileDTO.TransactionId = fileDTO.TransactionId;
				lcRecvFileDTO.CryptoClass = fileDTO.CryptoClass;
				lcRecvFileDTO.CryptoId = fileDTO.CryptoId;
				lcRecvFileDTO.CompressionId = fileDTO.CompressionId;
				lcRecvFileDTO.RelativeLocation = fileDTO.TransferItemDTO.Location;
				lcRecvFileDTO.DownloadRecordId = fileDTO.TransferItemDTO.ItemId;
				
				// Set the remaining server temp file info
				lcRecvFileDTO.ServerId = fileDTO.ServerId;
				lcRecvFileDTO.SecurityPassPhrase = fileDTO.SecurityPassPhrase;
				lcRecvFileDTO.ServerFileName = fileDTO.TmpFileName;
				lcRecvFileDTO.ServerFileCrc = fileDTO.TmpFileCrc;
				lcRecvFileDTO.ServerFileSize = fileDTO.TmpFileSize;
				
				// If the file previously was partially downloaded
				if (fileDTO.TransferItemDTO.Status == 2)
				{
					// Set the destination file
					bool decrypt = false;
					if (lcRecvPackageDTO.CryptoId > 0 || lcRecvPackageDTO.CompressionId > 0)
						decrypt = true;
					
					// Set the temp destination file
					if (decrypt)
					{
						System.String filePath = tempDirectory + System.IO.Path.DirectorySeparatorChar + fileDTO.TransferItemDTO.LocalFileName;
						System.IO.FileInfo tempFile = new System.IO.FileInfo(filePath);
						checkWithinDirectory(tempDirectory, tempFile.FullName);
						// Use the existing temp file if there is one
						if (System.IO.File.Exists(tempFile.FullName) || System.IO.Directory.Exists(tempFile.FullName))
						{
							lcRecvFileDTO.ClientTempFile = tempFile;
						}
					}
				}
				
				// Store the list of files to be downloaded
				lcRecvPackageDTO.addFile(lcRecvFileDTO);
			}
			
			return lcRecvPackageDTO;
		}

		/// <summary> Retrieve files from a storage area</summary>
		/// <param name="transfer">The storage transfer object to resume downloading
		/// </param>
		/// <throws>LCException</throws>
		public virtual void  resumeRetrieveFilesFromStorage(StorageTransferDTO transfer)
		{
			TRANSFER_BLOCK_SIZE = wsUtility.TransferChunkSize;
			transfer = wsStorage.getTransfer(transfer.TransferId, TRANSFER_BLOCK_SIZE, 1, false);
			retrieveFilesFromStorage(transfer);
			
			int transferChunks = 2;
			transfer.ItemsTransfered = transfer.ItemsTransfered + transfer.TransferItems.Count;
			while (transfer.TotalItemCount > transfer.ItemsTransfered)
			{
				transfer = wsStorage.getTransfer(transfer.TransferId, TRANSFER_BLOCK_SIZE, transferChunks, false);
				retrieveFilesFromStorage(transfer);
				transferChunks++;
				transfer.ItemsTransfered = transfer.ItemsTransfered + transfer.TransferItems.Count;
			}
			
			wsStorage.markTransferComplete(transfer.TransferId);
		}

		/// <summary> Retrieve files from a storage area</summary>
		/// <param name="transfer">The storage transfer object to download
		/// </param>
		/// <throws>LCException</throws>
		private void  retrieveFilesFromStorage(StorageTransferDTO transfer)
		{
			LCRecvPackageDTO lcRecvPackageDTO = createDownloadPackage(transfer);
			System.String tempDirectory = System.IO.Path.GetTempPath();
			if (tempDirectory == null || tempDirectory.Length == 0)
				throw new LCException("Unable to obtain the user's temp directory");

			if (lcRecvPackageDTO == null)
				throw new LCException("Unable to get a storage package to download");
			
			PluginManager pluginMgr = new PluginManager();
			// Start receiving
			ArrayList files = lcRecvPackageDTO.Files;
			if (files == null)
				throw new LCNoFilesToTransferException("No files found to receive");
			
			LCRecvEventDTO lcRecvEventDTO = new LCRecvEventDTO();
			lcRecvEventDTO.TotalFiles = transfer.TotalItemCount;
			lcRecvEventDTO.TotalBytes = lcRecvPackageDTO.PackageSize;
			
			// fire start receive package hook
			if (recvEventHandler != null)
				if (recvEventHandler.startReceivePackage(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
					throw new LCTransferCancelledException();
			
			int fileCount = 1;
			IEnumerator it = files.GetEnumerator();
			while (it.MoveNext())
			{
				LCRecvStorageFileDTO lcRecvFileDTO = (LCRecvStorageFileDTO) it.Current;
				
				lcRecvEventDTO.LCRecvFileDTO = lcRecvFileDTO;
				lcRecvEventDTO.CurrentFile = transfer.ItemsTransfered + fileCount;
				
				// Set the decryption pass phrase
				System.String securityPassPhrase = lcRecvFileDTO.TransactionId;
				// check if null...if so, use transaction id as encrypting key
				if (lcRecvFileDTO.SecurityPassPhrase != null)
				{
					securityPassPhrase = lcRecvFileDTO.SecurityPassPhrase + securityPassPhrase;
				}
				
				pluginMgr.setCryptoClass(lcRecvFileDTO.CryptoClass, securityPassPhrase);
				pluginMgr.CompressionId = lcRecvFileDTO.CompressionId;
				
					// If the files already received...
				if (lcRecvFileDTO.Status == 3)
				{
					fileCount++;
					continue;
				}
				
				System.IO.FileInfo localFile = null;
				while (true)
				{
					localFile = new System.IO.FileInfo(lcRecvFileDTO.RelativeLocation + System.IO.Path.DirectorySeparatorChar + lcRecvFileDTO.FileName);
					// The location and file name come from the server: neither may climb out of the folder it names
					if (System.Array.IndexOf(lcRecvFileDTO.RelativeLocation.Split('/', '\\'), "..") >= 0)
						throw new LCException("The file location '" + lcRecvFileDTO.RelativeLocation + "' leaves its folder");
					checkWithinDirectory(lcRecvFileDTO.RelativeLocation, localFile.FullName);
					
					// check if path exists, if not create it
					System.IO.FileInfo path = new System.IO.FileInfo(lcRecvFileDTO.RelativeLocation);
					System.IO.Directory.CreateDirectory(path.FullName);
					
					lcRecvFileDTO.ClientFile = localFile;
						// ...Check for file overwrite
					if ((System.IO.File.Exists(localFile.FullName) || System.IO.Directory.Exists(localFile.FullName)) && lcRecvFileDTO.Status != 2)
					{
						// Notify plugin that file exists
						int overwriteResponse = 0;
						if (recvEventHandler != null)
						{
							overwriteResponse = recvEventHandler.overwriteFile(lcRecvEventDTO);
						}
						
						// If they want to overwrite
						if (overwriteResponse == LCRecvHandler_Fields.RESPONSE_OVERWRITE_FILE)
						{
							// If we are dealing with a file
							if (System.IO.File.Exists(localFile.FullName))
								System.IO.File.Delete(localFile.FullName);
								// If we are dealing with a folder
							else if (System.IO.Directory.Exists(localFile.FullName))
								System.IO.Directory.Delete(localFile.FullName);
							break;
						}
						else if (overwriteResponse == LCRecvHandler_Fields.RESPONSE_CANCEL)
							throw new LCTransferCancelledException();
					}
						// No need to rename or overwrite
					else
					{
						break;
					}
				}

				if (lcRecvFileDTO.Status == 0)
				{
					System.String fileName = "";
					System.IO.FileInfo tempFile = null;
					// If there is a plugin have to decompress/decrpty, we have to create a temp file
					if (pluginMgr.hasPlugins())
					{
						try
						{
							//...Create temp file on recv
							tempFile = new System.IO.FileInfo(System.IO.Path.GetTempFileName());
						}
						catch (System.IO.IOException e)
						{
							throw new LCException(e);
						}
						lcRecvFileDTO.ClientTempFile = tempFile;
						fileName = tempFile.Name;
					}
					else
					{
						fileName = lcRecvFileDTO.FileName;
					}
					
						// ...Create recipient item on the backend
					wsStorage.setDownloadTmpFileName(fileName, lcRecvFileDTO.DownloadRecordId);
				}
				else
				{
					System.IO.FileInfo tempFile = null;
					if (pluginMgr.hasPlugins() && lcRecvFileDTO.ClientTempFile == null)
					{
						try
						{
							tempFile = new System.IO.FileInfo(System.IO.Path.GetTempFileName());
						}
						catch (System.IO.IOException e)
						{
							throw new LCException(e);
						}
						lcRecvFileDTO.ClientTempFile = tempFile;
						wsStorage.setDownloadTmpFileName(lcRecvFileDTO.ClientTempFile.Name, lcRecvFileDTO.DownloadRecordId);
					}
				}
				
				// ...Determine the output file (if the file is encrypted or compressed, the client file = the temp file)
				System.IO.FileInfo tempClientFile = localFile;
				if (pluginMgr.hasPlugins())
				{
					tempClientFile = lcRecvFileDTO.ClientTempFile;
				}

					// fire start receive file
					if (recvEventHandler != null)
						if (recvEventHandler.startReceiveFile(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
							throw new LCTransferCancelledException();
				
				// ...Notify the backend that the file is being transferred
				wsStorage.setDownloadRecordStatus(2, lcRecvFileDTO.DownloadRecordId);
				// ...Retrieve the files
				try
				{
					ListenerDTO listenerDTO = getListenerForStorage(lcRecvFileDTO.ServerId);
						transferClient.getFile(listenerDTO, tempClientFile, lcRecvFileDTO.ServerFileName, lcRecvFileDTO.TransactionId, lcRecvFileDTO.ServerFileSize, lcRecvFileDTO.ServerFileCrc, new RecvProcessHandler(recvEventHandler, lcRecvEventDTO));
				}
				catch (FileNotFoundOnServerException e)
				{
					throw new LCFileNotFoundException(e.Message);
				}
				catch (ListenerUnavailableException e)
				{
					throw new LCListenerUnavailableException(e.Message);
				}
				catch (TransferFailedException e)
				{
					throw new LCTransferFailedException(e.Message);
				}
				catch (CRCMismatchException e)
				{
					throw new LCCRCMismatchException(e.Message);
				}
				catch (TransferCancelledException e)
				{
					throw new LCTransferCancelledException(e.Message);
				}

					// fire end receive file hook
					if (recvEventHandler != null)
						if (recvEventHandler.endReceiveFile(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
							throw new LCTransferCancelledException();
				
				if (pluginMgr.hasPlugins())
				{
					//...Un/Compress/Encrypt/Decrypt the file
					try
					{
							// fire start unpackaging hook
							if (recvEventHandler != null)
								if (recvEventHandler.startUnpackaging(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
									throw new LCTransferCancelledException();
						lcRecvEventDTO.BytesRead = 0;
						pluginMgr.unpack(lcRecvEventDTO, recvEventHandler);

							// fire end unpackaging hook
							if (recvEventHandler != null)
								if (recvEventHandler.endUnpackaging(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
									throw new LCTransferCancelledException();
					}
					catch (LCTransferCancelledException e)
					{
						throw e;
					}
					catch (LCResourceUnavailableException e)
					{
						throw e;
					}
					catch (System.Exception e)
					{
						throw new LCException(e);
					}
				}

				// ...Notify the backend that the file is complete
				wsStorage.setDownloadRecordStatus(3, lcRecvFileDTO.DownloadRecordId);

				// Delete the temp file
				System.IO.FileInfo aTempFile = lcRecvFileDTO.ClientTempFile;
				if (aTempFile != null)
				{
					// If we are dealing with a file
					if (System.IO.File.Exists(aTempFile.FullName))
						System.IO.File.Delete(aTempFile.FullName);
						// If we are dealing with a folder
					else if (System.IO.Directory.Exists(aTempFile.FullName))
						System.IO.Directory.Delete(aTempFile.FullName);
				}
				
				// ...Up the count for files received
				fileCount++;
			}
			
			// fire end package hook
			if (recvEventHandler != null)
				if (recvEventHandler.endReceivePackage(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
					throw new LCTransferCancelledException();
		}

		/// <summary> Assemble the package from the send wizard data</summary>
		/// <param name="parentFolder">The storage parent folder
		/// </param>
		/// <param name="fsObjects">The list items to transfer
		/// </param>
		/// <returns> StorageTransferDTO
		/// </returns>
		/// <throws>LCException</throws>
		public virtual StorageTransferDTO createTransfer(FSFolderObjectDTO parentFolder, System.Collections.ArrayList fsObjects)
		{
			TRANSFER_BLOCK_SIZE = wsUtility.TransferChunkSize;
			StorageTransferDTO transfer = new StorageTransferDTO();
			
			FileSystemInfo[] items = null;
			if (fsObjects != null && fsObjects.Count > 0)
			{
				try
				{
					items = (FileSystemInfo[]) SupportClass.ICollectionSupport.ToArray(fsObjects, new FileSystemInfo[fsObjects.Count]);
				}
				catch (System.Exception)
				{
					throw new NoFilesToTransferException("No files found to transfer");
				}
			}
			else
			{
				throw new NoFilesToTransferException("No files found to transfer");
			}
			
			addStorageItems(parentFolder, items, transfer, true);
			
			transfer.Date = new DateTime(System.DateTime.Now.Ticks);
			return transfer;
		}

		/// <summary> Send a given storage package</summary>
		/// <param name="transferDTO">The storage transfer object to resume
		/// </param>
		/// <param name="isSync">If true, transfer all items in the transfer. 
		/// If false, transfer all items in the batch</param>
		/// <throws>LCException</throws>
		public virtual void  resumeTransfer(StorageTransferDTO transferDTO, bool isSync)
		{
			if (transferDTO == null)
			{
				throw new NoFilesToTransferException();
			}
			
			TRANSFER_BLOCK_SIZE = wsUtility.TransferChunkSize;
			transferDTO = wsStorage.getTransfer(transferDTO.TransferId, TRANSFER_BLOCK_SIZE, 1, true);
			
			sendToStorage(transferDTO);
			
			int transferChunks = 2;
			
			//Get whats in this first batch
			int transferCount = transferDTO.TransferItems.Count;
			
			// do not increment count for partial sync as it will prevent additional files from being synced
			if (!isSync)
			{
				transferDTO.ItemsTransfered = transferDTO.ItemsTransfered + transferCount;
			}
			
			while (transferDTO.TotalItemCount > transferDTO.ItemsTransfered)
			{
				transferDTO = wsStorage.getTransfer(transferDTO.TransferId, TRANSFER_BLOCK_SIZE, transferChunks, false);
				
				if (transferDTO.TransferItems.Count > 0)
				{
					sendToStorage(transferDTO);
				}
				transferChunks++;
				// do not increment count for partial sync as it will prevent additional files from being synced
				if (!isSync)
				{
					transferDTO.ItemsTransfered = transferDTO.ItemsTransfered + transferDTO.TransferItems.Count;
				}
			}
			
			try
			{
				wsStorage.markTransferComplete(transferDTO.TransferId);
			}
			catch (System.Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary> Send files to storage</summary>
		/// <param name="transferDTO">The transfer object to send
		/// </param>
		/// <throws>LCException</throws>
		private void  sendToStorage(StorageTransferDTO transferDTO)
		{
			System.String tempDirectory = System.IO.Path.GetTempPath();
			if (tempDirectory == null || tempDirectory.Length == 0)
				throw new LCException("Unable to obtain the user's temp directory");

			ArrayList itemList = transferDTO.TransferItems;
			if (itemList == null || itemList.Count == 0)
			{
				wsStorage.markTransferComplete(transferDTO.TransferId);
				throw new NoFilesToTransferException("No files found to transfer");
			}
			
			// Get the organization wizard information regarding encryption and compression preferences
			// First get the first package item to get the StorageId, cryptoId, compressionId, and storagepassphrase
			StorageItemDTO storageItemDTO = (StorageItemDTO) itemList[0];
			
			// Get the storage transfer values
			WSSendPackageDTO wsSendPackageDTO = wsStorage.getStorageDetailsByStorageItem(storageItemDTO);
			LCSendPackageDTO lcPkgDTO = new LCSendPackageDTO("", "", 0, "", 0, 0, false);
			lcPkgDTO.TransactionId = wsSendPackageDTO.TransactionId;
			lcPkgDTO.CryptoId = wsSendPackageDTO.SendWizardDTO.CryptoId;
			lcPkgDTO.CompressionId = wsSendPackageDTO.SendWizardDTO.CompressionId;
			lcPkgDTO.CryptoClass = wsSendPackageDTO.SendWizardDTO.CryptoClass;
			lcPkgDTO.Listeners = wsSendPackageDTO.Listeners;
			lcPkgDTO.ResumedPackage = true;
			
			// Determine if the items are encrypted or compressed
			bool hasCrypto = (wsSendPackageDTO.SendWizardDTO.CryptoId > 0);
			bool hasCompression = (wsSendPackageDTO.SendWizardDTO.CompressionId > 0);
			
			int transferCount = 1;
			
			// Prepare the LCSendEventDTO
			LCSendEventDTO lcSendEventDTO = new LCSendEventDTO();
			
			// Get the total number of transferred files for the client motherships event response.
			lcSendEventDTO.TotalFiles = transferDTO.TotalItemCount;
			
			// Find the number of bytes to be sent by aggregating all file sizes
			long pkgSize = 0;
			IEnumerator it = itemList.GetEnumerator();
			while (it.MoveNext())
			{
				StorageItemDTO backendFile = (StorageItemDTO) it.Current;
				pkgSize += backendFile.FileSize;
			}
			lcSendEventDTO.TotalBytes = pkgSize;
			lcSendEventDTO.CurrentFile = transferCount;
			
			// fire start send package hook
			if (sendEventHandler != null)
				if (sendEventHandler.startSendPackage(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
					throw new LCTransferCancelledException();
			
			// Start processing items
			if (itemList.Count > 0)
			{
				// First step is to load the pkg with files to send
				IEnumerator itemIt = itemList.GetEnumerator();
				while (itemIt.MoveNext())
				{
					StorageItemDTO pkgItemDTO = (StorageItemDTO) itemIt.Current;
					System.String filePath = pkgItemDTO.FileLocation + System.IO.Path.DirectorySeparatorChar + pkgItemDTO.FileName;

					System.IO.FileInfo aFile = new System.IO.FileInfo(filePath);
					LCSendFileDTO sendFileDTO = null;
					try
					{
						sendFileDTO = new LCSendFileDTO(aFile);
					}
					catch (LCFileNotFoundException e)
					{
						throw new LCFileNotFoundException(e.Message);
					}
					sendFileDTO.PkgItemId = pkgItemDTO.StorageItemId;
					sendFileDTO.TransferItemId = pkgItemDTO.TransferItemDTO.ItemId;

					sendFileDTO.ServerId = pkgItemDTO.ServerId;
					sendFileDTO.FileCrc = pkgItemDTO.Crc;
					
					try
					{
						// check to see if the file has already been fully sent
						if (pkgItemDTO.UploadStatus == 5)
						{
							long crc = sendFileDTO.calcFileCRC(lcSendEventDTO, null);
							if (pkgItemDTO.Crc == crc)
							{
								transferDTO.ItemsTransfered = transferDTO.ItemsTransfered + 1;
								lcSendEventDTO.CurrentFile = transferDTO.ItemsTransfered;
								
								// fire start hook
								if (sendEventHandler != null)
									if (sendEventHandler.startSendFile(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
										throw new LCTransferCancelledException();
								
								sendFileDTO.Status = 2;
								// Notify the storage server that file is sent
								wsStorage.markStorageTransferItemSent(pkgItemDTO.TransferItemDTO.ItemId);
								// fire end hook
								if (sendEventHandler != null)
									if (sendEventHandler.endSendFile(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
										throw new LCTransferCancelledException();
								continue;
							}
						}
					}
					catch (LCFileNotFoundException e)
					{
						throw new LCException(e);
					}
					
					// set up temp file directly from package item
					if (pkgItemDTO.UploadStatus == 4)
					{
						if (hasCrypto || hasCompression)
						{
							filePath = tempDirectory + System.IO.Path.DirectorySeparatorChar + pkgItemDTO.TmpFileName;
							System.IO.FileInfo tempFile = new System.IO.FileInfo(filePath);
							// ...If  file exists...
							if (System.IO.File.Exists(tempFile.FullName) || System.IO.Directory.Exists(tempFile.FullName))
							{
								sendFileDTO.TempFile = tempFile;
								
								// ...Recalculate the file size
								long tempFileCrc = 0;
								try
								{
									tempFileCrc = sendFileDTO.calcTempFileCRC(lcSendEventDTO, null);
								}
								catch (LCFileNotFoundException e)
								{
									throw new LCException(e);
								}
								sendFileDTO.TempFileCrc = tempFileCrc;
								
								// ...If the temp file size and crc is proper, refresh the item status to not already sent
								if (sendFileDTO.TempFileCrc == pkgItemDTO.TmpFileCrc)
									sendFileDTO.Status = 1;
								else
									sendFileDTO.Status = 0;
							}
							else
							{
								sendFileDTO.Status = 0;
							}
						}
						else
						{
							sendFileDTO.Status = 1;
						}
					}
					else
					{
						sendFileDTO.Status = 0;
					}
					
					// Add the LCSendFileDTO for this transferred file
					lcPkgDTO.addFile(sendFileDTO);
				}
			}

				// Second step is to prepare for transfer and check for droplets
			System.String transactionId = lcPkgDTO.TransactionId;
			ArrayList files = lcPkgDTO.Files;
			
			//Get encryption and pass phrase
			System.String securityPassPhrase = "";
			System.String pkgSecurityPhrase = lcPkgDTO.SecurityPhrase;
			// check if null...if so, use transaction id as encrypting key
			if (pkgSecurityPhrase == null)
			{
				securityPassPhrase = transactionId;
			}
			else
			{
				securityPassPhrase = pkgSecurityPhrase + transactionId;
			}
			
			PluginManager pluginMgr = new PluginManager();
			pluginMgr.setCryptoClass(lcPkgDTO.CryptoClass, securityPassPhrase);
			pluginMgr.CompressionId = lcPkgDTO.CompressionId;
			
			Hashtable serverHash = getListenerForEachServer(lcPkgDTO.Listeners);
			
			// Third setp is send each item
			//---Iterate through the individual files to be sent
			IEnumerator sendIt = files.GetEnumerator();
			while (sendIt.MoveNext())
			{
				LCSendFileDTO sendFileDTO = (LCSendFileDTO) sendIt.Current;
				
				// ---increment storage based on packagesize
				lcSendEventDTO.LCSendFileDTO = sendFileDTO;
				lcSendEventDTO.CurrentFile = transferDTO.ItemsTransfered + transferCount;
				
				// Check for droplets
				if (sendFileDTO.Status == 2)
				{
					// The file is a droplet and don't needed to be sent...update values explicitely as opposed to doing it through doing it through their methods
					// to avoid unnecessary calculations.
					transferCount++;
					// Refresh the bytes read to demonstrate a completed file
					lcSendEventDTO.incrementTotalBytesRead(sendFileDTO.FileSize);
					// Refresh the storage size
					lcSendEventDTO.incrementTotalPackagedBytesProcessed(sendFileDTO.FileSize);
					continue;
				}
				
				// Else we need to package and send the file
				if (sendFileDTO.Status == 0)
				{
					// ...Calculate the file's crc
					try
					{
						sendFileDTO.calcFileCRC(lcSendEventDTO, sendEventHandler);
					}
					catch (LCFileNotFoundException e)
					{
						throw new LCFileNotFoundException(e.Message);
					}
					
					// Update the crc in the DB
					try
					{
						wsStorage.setStorageItemFileCRC(sendFileDTO.PkgItemId, sendFileDTO.FileCrc);
					}
					catch (System.Exception e)
					{
						throw new LCException(e);
					}
				
					//----Use the PackagerManager to de/compress/de/encrypt the file
					try
					{
						// ...Notify the backend that the item is being packaged
						wsStorage.filePackaging(sendFileDTO.PkgItemId);
						
						// fire start packaging hook
						if (sendEventHandler != null)
							if (sendEventHandler.startPackaging(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
								throw new LCTransferCancelledException();
						
						lcSendEventDTO.BytesRead = 0;
						
						// ...Run the encrypter/compressor...encrypter/compressor should fire the file status event
						pluginMgr.pack(lcSendEventDTO, sendEventHandler);
						
						// fire end packaging hook
						if (sendEventHandler != null)
							if (sendEventHandler.endPackaging(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
								throw new LCTransferCancelledException();
						// ...Calculate the file's crc
						sendFileDTO.calcTempFileCRC(lcSendEventDTO, sendEventHandler);
						
						// notify the backend that the item is packaged
						wsStorage.filePackaged(sendFileDTO.PkgItemId, sendFileDTO.TempFile.Name, SupportClass.FileLength(sendFileDTO.TempFile), sendFileDTO.TempFileCrc);
					}
					catch (LCTransferCancelledException e)
					{
						throw e;
					}
					catch (System.Exception e)
					{
						throw new LCException(e);
					}
				}
				
				// Reset previously updated storage size
				if (sendFileDTO.Status == 1)
				{
					// If droplet exists, we will have to account for it
					lcSendEventDTO.incrementTotalPackagedBytesProcessed(sendFileDTO.FileSize);
				}
				
				// Send the file
				sendFileToStorage(transactionId, sendFileDTO.PkgItemId, (ListenerDTO) serverHash[(sendFileDTO.ServerId)], lcSendEventDTO, sendFileDTO.TransferItemId);
				
				// Delete the temp file
				System.IO.FileInfo aTempFile = sendFileDTO.TempFile;
				if (aTempFile != null)
				{
					// If we are dealing with a file
					if (System.IO.File.Exists(aTempFile.FullName))
						System.IO.File.Delete(aTempFile.FullName);
						// If we are dealing with a folder
					else if (System.IO.Directory.Exists(aTempFile.FullName))
						System.IO.Directory.Delete(aTempFile.FullName);
				}
				
				transferCount++;
			}
			
			// fire end send hook
			if (sendEventHandler != null)
				if (sendEventHandler.endSendPackage(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
					throw new LCTransferCancelledException();
		}

		/// <summary> Add a copy of the specified objects to the new folder identified</summary>
		/// <param name="fsObjects">Arraylist of FSObjectDTO's to be copied
		/// </param>
		/// <param name="newParentFolder">FSFolderDTO object which is intended to host fsObjects
		/// </param>
		/// <throws>LCException</throws>
		public virtual void  copyFSObjects(System.Collections.ArrayList fsObjects, FSFolderObjectDTO newParentFolder)
		{
			wsStorage.copyFSObjects(newParentFolder, fsObjects);
		}

		/// <summary> Delete the list of objects from storage</summary>
		/// <param name="fsObjects">Array of FSObjects to delete
		/// </param>
		/// <throws>LCException</throws>
		public virtual void  deleteFSObjects(System.Collections.ArrayList fsObjects)
		{
			wsStorage.deleteFSObjects(fsObjects);
		}

		/// <summary> Get the metadata for a given folder
		/// </summary>
		/// <returns>  ArrayList of FSObjectDTOs
		/// </returns>
		public virtual System.Collections.ArrayList getFolderContents(FSFolderObjectDTO folderDTO)
		{
			return wsStorage.getFolderContents(folderDTO);
		}

		/// <summary> Get the metadata for a given folder containing password protected content
		/// </summary>
		/// <returns>  ArrayList of FSObjectDTOs
		/// </returns>
		public virtual System.Collections.ArrayList getFolderContents(FSFolderObjectDTO folderDTO, System.String password)
		{
			System.String encPassword = SecurityHelper.DES_encrypt(password);
			return wsStorage.getFolderContents(folderDTO, encPassword);
		}

		/// <summary> Delete a transfer from storage </summary>
		/// <param name="transferId">The transfer id</param>
		/// <throws>LCException</throws>
		public virtual void  deleteTransfer(long transferId)
		{
			wsStorage.deleteTransfer(transferId);
		}

		/// <summary> Set up the listener for each server block.  If the listener is not available for the 
		/// block, throw an exception to notify the user of a network issue.
		/// 
		/// </summary>
		/// <param name="listeners">The listeners to check
		///</param>
		/// <returns> returns hashtable of key == server id and value == ListenerDTO
		///</returns>
		private Hashtable getListenerForEachServer(ArrayList listeners)
		{
			if (listeners == null || listeners.Count == 0)
			{
				throw new LCListenerUnavailableException("No listeners returned from webservices");
			}
			
			Hashtable serverHash = new Hashtable();
			// may return null values
			IEnumerator it = listeners.GetEnumerator();
			while (it.MoveNext())
			{
				ListenerDTO listenerDTO = (ListenerDTO) it.Current;
				
				// check that listener not null...null values may be returned
				if (listenerDTO == null)
					continue;
				// see if the listener data has already been populated
				if (serverHash.ContainsKey(listenerDTO.ServerId) && serverHash[listenerDTO.ServerId] != null)
				{
					continue;
				}
				// must make a set with null values to use getListener on the listener id
				serverHash[listenerDTO.ServerId] = null;
				
				// check if we are on a network with a firewall proxy
				// NIO doesn't work when there's an unauthenticated proxy...configure LC for HTTP listener transfers 
				// through the use of the firewallSafe flag.
				// Specify timeout so we don't wait forever for NIO
				try
				{
					if (false == transferClient.ProxyDetected)
					{
						listenerDTO.FirewallSafe = false;
						System.Console.Out.WriteLine("Trying NIO ping of listener at " + listenerDTO.Ip + ":" + listenerDTO.Port);
						transferClient.ping(listenerDTO, 3000);
					}
					else
					{
						listenerDTO.FirewallSafe = true;
						System.Console.Out.WriteLine("Trying HTTP ping of listener at " + listenerDTO.Ip + ":" + listenerDTO.Port);
						transferClient.ping(listenerDTO, 3000);
					}
				}
				catch (ListenerUnavailableException)
				{
					System.Console.Out.WriteLine("Ping did not return in 3 seconds for listener " + listenerDTO.Ip + ":" + listenerDTO.Port + " - trying HTTP ping");
					listenerDTO.FirewallSafe = true;
					try
					{
						transferClient.ping(listenerDTO, 5000);
					}
					catch (ListenerUnavailableException)
					{
						System.Console.Out.WriteLine("HTTP ping did not return in 5 seconds for listener " + listenerDTO.Ip + ":" + listenerDTO.Port);
						continue;
					}
				}
				if (listenerDTO.FirewallSafe)
				{
					System.Console.Out.WriteLine("Connected to HTTP listener at " + listenerDTO.Ip + ":" + listenerDTO.Port);
				}
				else
				{
					System.Console.Out.WriteLine("Connected to NIO listener at " + listenerDTO.Ip + ":" + listenerDTO.Port);
				}

				serverHash[listenerDTO.ServerId] = listenerDTO;
			}
			if (serverHash.Count == 0)
			{
				throw new LCListenerUnavailableException("Unable to obtain any active listeners");
			}
			IEnumerator iter = new SupportClass.HashSetSupport(serverHash.Keys).GetEnumerator();
			while (iter.MoveNext())
			{
				int serverId = (int) iter.Current;
				ListenerDTO checkValue = (ListenerDTO) serverHash[serverId];
				if (null == checkValue)
				{
					throw new LCListenerUnavailableException("Unable to obtain an active listener from server id: " + serverId);
				}
			}
			return serverHash;
		}
		
		/// <summary> Cache the listener used by storage</summary>
		/// <param name="serverId">The storage server id
		/// </param>
		/// <returns> A ListenerDTO
		/// 
		/// </returns>
		private ListenerDTO getListenerForStorage(int serverId)
		{
			int inServerId = serverId;
			if (storageListener == null)
			{
				storageListener = new System.Collections.Hashtable();
			}
			
			// Retrieve and cache the listener for this connection
			if (!storageListener.ContainsKey(inServerId))
			{
				ArrayList newServerList = wsStorage.getStorageListeners(serverId);
				Hashtable cachedListener = getListenerForEachServer(newServerList);
				SupportClass.MapSupport.PutAll(storageListener, cachedListener);
			}
			
			// return the listener
			return (ListenerDTO) storageListener[inServerId];
		}

		/// <summary> Send a file</summary>
		/// <param name="transactionId">The transaction id of the current package activity
		/// </param>
		/// <param name="pkgItemId">The file's package item id for this package activity
		/// </param>
		/// <param name="listenerDTO">The listener object to receive the file
		/// </param>
		/// <param name="lcSendEventDTO">The ZenriVex send event
		/// 
		/// </param>
		/// <throws>LCTransferFailedException </throws>
		/// <throws>LCTransferCancelledException </throws>
		/// <throws>LCListenerUnavailableException </throws>
		/// <throws>LCCRCMismatchException </throws>
		private void  sendFile(System.String transactionId, long pkgItemId, ListenerDTO listenerDTO, LCSendEventDTO lcSendEventDTO)
		{
			LCSendFileDTO lcSendFileDTO = lcSendEventDTO.LCSendFileDTO;
			
			wsSend.fileSending(pkgItemId);
			
			// fire start hook
			if (sendEventHandler.startSendFile(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
				throw new LCTransferCancelledException();
			
			System.IO.FileInfo sendFile = lcSendFileDTO.TempFile;
			long crc = lcSendFileDTO.TempFileCrc;
			
			if (sendFile == null)
			{
				sendFile = lcSendFileDTO.File;
				crc = lcSendFileDTO.FileCrc;
			}

			lcSendEventDTO.BytesRead = 0;

            try
            {
                if (SupportClass.FileLength(sendFile) > 0)
                {
                    transferClient.sendFile(listenerDTO, sendFile, transactionId, crc, new SendProcessHandler(sendEventHandler, lcSendEventDTO));
                }
            }
            catch (ListenerUnavailableException e)
            {
                throw new LCListenerUnavailableException(e.Message);
            }
            catch (TransferFailedException e)
            {
                throw new LCTransferFailedException(e.Message);
            }
            catch (CRCMismatchException e)
            {
                throw new LCCRCMismatchException(e.Message);
            }
            catch (TransferCancelledException e)
            {
                throw new LCTransferCancelledException(e.Message);
            }

			wsSend.fileSent(pkgItemId);
			
			// fire end send file hook
			if (sendEventHandler.endSendFile(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
				throw new LCTransferCancelledException();
		}

		/// <summary> Delete a file from a listener's system </summary>
		/// <param name="file">          The fully qualified file name to delete (as
		/// it pertains to the Listener environment)
		/// </param>
		/// <param name="listener">      The listener of interest
		/// </param>
		/// <param name="transactionId"> The transaction id of interest
		/// 
		/// </param>
		/// <throws>LCTransferFailedException </throws>
		/// <throws>LCListenerUnavailableException </throws>
		/// <throws>LCException</throws>
		public virtual void  deleteFile(System.String transactionId, System.String file, ListenerDTO listener)
		{
			try
			{
				transferClient.deleteFile(listener, file, transactionId);
			}
			catch (ListenerUnavailableException le)
			{
				throw new LCListenerUnavailableException(le.Message);
			}
			catch (TransferFailedException te)
			{
				throw new LCTransferFailedException(te.Message);
			}
			catch (System.Exception e)
			{
				throw new LCException(e.Message);
			}
		}

		/// <summary> Rename a file in storage</summary>
		/// <param name="fsObject">The file to rename
		/// </param>
		/// <param name="newName">The name to use
		/// 
		/// </param>
		/// <throws>LCException</throws>
		public virtual ArrayList renameFile(FSObjectDTO fsObject, System.String newName)
		{
			try
			{
				validateResourceName(newName);
			}
			catch (LCResourceNameException lrne)
			{
				throw new LCResourceNameException(lrne.Message);
			}
			catch (System.Exception e)
			{
				throw new LCException(e.Message);
			}
			
			return wsStorage.renameFSObject(fsObject, newName);
		}

		/// <summary> Rename a folder in storage</summary>
		/// <param name="fsObject">The folder to rename
		/// </param>
		/// <param name="newName">The name to use
		/// 
		/// </param>
		/// <throws>LCException</throws>
		public virtual ArrayList renameFolder(FSObjectDTO fsObject, System.String newName)
		{
			try
			{
				validateResourceName(newName);
			}
			catch (LCResourceNameException lrne)
			{
				throw new LCResourceNameException(lrne.Message);
			}
			catch (System.Exception e)
			{
				throw new LCException(e.Message);
			}
			
			return wsStorage.renameFSObject(fsObject, newName);
		}

		/// <summary> Move the list of objects to a new folder location in storage</summary>
		/// <param name="fsObjects">Arraylist of FSObjectDTO's to be moved
		/// </param>
		/// <param name="newParentFolder">FSFolderDTO object which is intended to host fsObjects
		/// </param>
		/// <throws>LCException</throws>
		public virtual void  moveFSObjects(System.Collections.ArrayList fsObjects, FSFolderObjectDTO newParentFolder)
		{
			if (newParentFolder.FolderId < 0)
			{
				throw new LCException("Cannot move folder into Virtual Folder");
			}
			wsStorage.moveFSObjects(fsObjects, newParentFolder);
		}

		/// <summary> Share a folder 
		/// </summary>
		/// <param name="fsoId">The user's storage drive id
		/// </param>
		/// <param name="shareName">The share name
		/// </param>
		/// <param name="isWriteable">Is share writeable or readonly
		/// </param>
		/// <param name="shareRecipients">The users to share with
		/// 
		/// </param>
		/// <returns> The owned shares for the user
		/// 
		/// </returns>
		/// <throws>LCException</throws>
		public virtual System.Collections.ArrayList shareFolder(long fsoId, System.String shareName, bool isWriteable, System.Collections.ArrayList shareRecipients)
		{
			return wsStorage.shareFolder(fsoId, shareName, isWriteable, shareRecipients);
		}

		/// <summary> Edit a share by updating its name and users
		/// </summary>
		/// <param name="shareId">The share's id
		/// </param>
		/// <param name="shareName">The share's name
		/// </param>
		/// <param name="isWriteable">The share's read/ write status
		/// </param>
		/// <param name="shareRecipients">The list of recipients
		/// 
		/// </param>
		/// <returns> The owned shares for the user
		/// 
		/// </returns>
		/// <throws>LCException</throws>
		public virtual System.Collections.ArrayList editShare(long shareId, System.String shareName, bool isWriteable, System.Collections.ArrayList shareRecipients)
		{
			return wsStorage.editShare(shareId, shareName, isWriteable, shareRecipients);
		}

		/// <summary> Remove a share
		/// 
		/// </summary>
		/// <param name="fsoId">The FSO id
		/// 
		/// </param>
		/// <returns> The remaining owned shares for the user
		/// 
		/// </returns>
		/// <throws>LCException</throws>
		public virtual System.Collections.ArrayList unShareFolder(long fsoId)
		{
			return wsStorage.unShareFolder(fsoId);
		}

		/// <summary> Update a share's writeable flag
		/// </summary>
		/// <param name="shareId">The share id
		/// </param>
		/// <param name="isWriteable">The writeable flag
		/// </param>
		/// <returns> BooleanReturn
		/// </returns>
		public virtual bool updateShareWriteableFlag(long shareId, bool isWriteable)
		{
			return wsStorage.updateShareWriteableFlag(shareId, isWriteable);
		}

		/// <summary> Create a folder collaboration
		/// 
        /// </summary>
        /// <param name="fsoId">The user's storage drive id
        /// </param>
        /// <param name="collabName">The name of the collaboration
        /// </param>
        /// <param name="collabRecipients">Recipients
        /// 
        /// </param>
		virtual public ArrayList collaborateFolder(long fsoId, System.String collabName, ArrayList collabRecipients)
		{
			return wsStorage.collaborateFolder(fsoId, collabName, collabRecipients);
		}

		/// <summary> Retrieve shares details
		/// </summary>
		/// <param name="shareId">The share's id
		/// 
		/// </param>
		/// <returns> ShareDTO
		/// </returns>
		virtual public ShareDTO getShareDetails(long shareId)
		{
			return wsStorage.getShareDetails(shareId);
		}

		/// <summary> Returns a collection of FSFolderObjectDTOs that are password protected 
		/// for a given user.
        /// </summary>
        /// <param name="userAuthDTO">
        /// </param>
		virtual public ArrayList getPasswordProtectedFolders(AuthDTO userAuthDTO)
		{
			return wsStorage.getPasswordProtectedFolders(userAuthDTO);
		}

		/// <summary> Remove password protection on a folder</summary>
		virtual public bool removeFolderPasswordByAdmin(AuthDTO userAuthDTO, long folderId)
		{
			return wsStorage.removeFolderPasswordByAdmin(userAuthDTO, folderId);
		}

		/// <summary> Add password protection to a folder</summary>
		virtual public void  addFolderPassword(FSFolderObjectDTO folder, System.String password)
		{
			System.String encPassword = SecurityHelper.DES_encrypt(password);
			wsStorage.addFolderPassword(folder.FolderId, encPassword);
		}

		/// <summary> Remove password protection from a folder</summary>
		virtual public bool removeFolderPassword(FSFolderObjectDTO folder, System.String password)
		{
			System.String encPassword = SecurityHelper.DES_encrypt(password);
			return wsStorage.removeFolderPassword(folder.FolderId, encPassword);
		}

		/// <summary> Validate folder password</summary>
		virtual public bool validateFolderPassword(FSFolderObjectDTO folder, System.String password)
		{
			System.String encPassword = SecurityHelper.DES_encrypt(password);
			return wsStorage.validateFolderPassword(folder.FolderId, encPassword);
		}

		/// <summary> Change a folder's password</summary>
		virtual public bool changeFolderPassword(FSFolderObjectDTO folder, System.String oldPassword, System.String newPassword)
		{
			bool isSuccess = false;
			if (validateFolderPassword(folder, oldPassword))
			{
				System.String encPassword = SecurityHelper.DES_encrypt(newPassword);
				wsStorage.changeFolderPassword(folder.FolderId, encPassword);
				isSuccess = true;
			}
			return isSuccess;
		}

		/// <summary> Edit a collaboration
		/// </summary>
		/// <param name="collabId">The collaboration id
		/// </param>
		/// <param name="collabName">The collaboration name
		/// </param>
		/// <param name="collabRecipients">The users to collaborate with
		/// 
		/// </param>
		/// <returns> The owned collabs for the user
		/// 
		/// </returns>
		virtual public ArrayList editCollab(long collabId, System.String collabName, ArrayList collabRecipients)
		{
			return wsStorage.editCollab(collabId, collabName, collabRecipients);
		}

		/// <summary> Remove a collab
		/// 
		/// </summary>
		/// <param name="fsoId">The FSO id
		/// 
		/// </param>
		/// <returns> The remaining owned collabs for the user
		/// 
		/// </returns>
		/// <throws>LCException</throws>
		virtual public ArrayList unCollaborateFolder(long fsoId)
		{
			return wsStorage.unCollaborateFolder(fsoId);
		}

		/// <summary> Retrieve collab details including recipients and operations
		/// 
		/// </summary>
		/// <param name="collabId">The collab id
		/// 
		/// </param>
		/// <returns> CollabDTO
		/// </returns>
		virtual public CollabDTO getCollabDetails(long collabId)
		{
			return wsStorage.getCollabDetails(collabId);
		}

		/// <summary> Retrieve the CollabFile 
		/// </summary>
		/// <param name="collabId">The collab id
		/// </param>
		/// <param name="fsFileObject">The collab file object
		/// </param>
		/// <returns> CollabFileDTO
		/// </returns>
		virtual public CollabFileDTO getCollabById(long collabId, FSFileObjectDTO fsFileObject)
		{
			System.String tempDirectory = System.IO.Path.GetTempPath();
			if (tempDirectory == null || tempDirectory.Length == 0)
				throw new LCException("Unable to obtain the user's temp directory");

			// Attempt to retrieve the collabFileDTO
			CollabFileDTO collabFileDTO = wsStorage.getCollabById(collabId, fsFileObject.FsoId);
			// get storage item
			StorageItemDTO itemDTO = collabFileDTO.StorageItemDTO;
			// see if the file already exists
			bool download = true;
			System.IO.FileInfo localFile = new System.IO.FileInfo(tempDirectory + System.IO.Path.DirectorySeparatorChar + fsFileObject.FileName);
			if (System.IO.File.Exists(localFile.FullName) || System.IO.Directory.Exists(localFile.FullName))
			{
				if (SupportClass.FileLength(localFile) == itemDTO.FileSize && checkCRC(localFile, itemDTO.Crc))
				{
					download = false;
					collabFileDTO.CollabFile = localFile;
				}
				else
				{
					// remove the outdated local copy
					download = true;
					// If we are dealing with a file
					if (System.IO.File.Exists(localFile.FullName))
						System.IO.File.Delete(localFile.FullName);
						// If we are dealing with a folder
					else if (System.IO.Directory.Exists(localFile.FullName))
						System.IO.Directory.Delete(localFile.FullName);
					localFile = null;
				}
			}
			
			if (download)
			{
				// download the file
				ArrayList files = new ArrayList();
				files.Add(fsFileObject);
				StorageTransferDTO transferDTO = startDownload(files, tempDirectory);
				retrieveFilesFromStorage(transferDTO);
				// return local file
				System.IO.FileInfo retFile = new System.IO.FileInfo(tempDirectory + System.IO.Path.DirectorySeparatorChar + fsFileObject.FileName);
				if (!(System.IO.File.Exists(retFile.FullName) || System.IO.Directory.Exists(retFile.FullName)))
				{
					throw new LCException("unable to retrieve collaboration file " + retFile.FullName);
				}
				collabFileDTO.CollabFile = retFile;
			}
			
			return collabFileDTO;
		}

		/// <summary> Retrieve the CollabFile 
		/// </summary>
		/// <param name="collabId">The collab id
		/// </param>
		/// <param name="fsoId">The collab file's fso id
		/// </param>
		/// <returns> CollabFileDTO
		/// </returns>
		virtual public CollabFileDTO refreshCollabById(long collabId, long fsoId)
		{
			// Attempt to retrieve the collabFileDTO
			CollabFileDTO collabFileDTO = wsStorage.getCollabById(collabId, fsoId);
			return collabFileDTO;
		}
		
		/// <summary> Save a comment to the backend</summary>
		virtual public long saveCollabComment(CollabDiscussionDTO collabDiscDTO)
		{
			return wsStorage.saveCollabComment(collabDiscDTO);
		}

		/// <summary> Save a pushpin to the backend</summary>
		virtual public PushPinDTO savePushPin(PushPinDTO pushPinDTO)
		{
			return wsStorage.savePushPin(pushPinDTO);
		}

		/// <summary> Update a pushpin comment to the backend</summary>
		virtual public void  updatePushPinComment(long pushPinId, System.String comment)
		{
			wsStorage.updatePushPinComment(pushPinId, comment);
		}

		/// <summary> Delete a pushpin to the backend</summary>
		virtual public void  deletePushPin(long pushPinId)
		{
			wsStorage.deletePushPin(pushPinId);
		}

		/// <summary> Update the user's preferences</summary>
		virtual public void  updatePreferences(PreferencesDTO preferencesDTO)
		{
			wsUtility.updatePreferences(preferencesDTO);
		}

		/// <summary> Retrieve banners for a given organization id</summary>
		virtual public ArrayList getBannersByOrg(long orgId)
		{
			return wsUtility.getBannersByOrg(orgId);
		}

		///<summary>  Retrieve url and name for login page graphic</summary>
        ///<returns>  Hashtable with graphics parameter properties as listed</returns>
        virtual public Hashtable getLoginPrefs(long orgId)
		{
			return wsUtility.getLoginPrefs(orgId);
		}


		/// <summary> Add a contact for the user
		/// </summary>
		/// <param name="contactDTO">The contact to be added
		/// 
		/// </param>
		virtual public void  addContact(ContactDTO contactDTO)
		{
			checkEmailAddressFormat(contactDTO.EmailAddress);
			wsUtility.addContact(contactDTO);
		}

		/// <summary> Add a group for the user
		/// </summary>
		/// <param name="groupDTO">The group to be added
		/// 
		/// </param>
		virtual public void  addGroup(GroupDTO groupDTO)
		{
			wsUtility.addGroup(groupDTO);
		}

		/// <summary> Update a contact for the user
		/// </summary>
		/// <param name="contactDTO">The contact to be edited
		/// 
		/// </param>
		virtual public void  updateContact(ContactDTO contactDTO)
		{
			checkEmailAddressFormat(contactDTO.EmailAddress);
			wsUtility.updateContact(contactDTO);
		}

		/// <summary> Update a group for the user
		/// </summary>
		/// <param name="groupDTO">The group to be edited
		/// 
		/// </param>
		virtual public void  updateGroup(GroupDTO groupDTO)
		{
			wsUtility.updateGroup(groupDTO);
		}

		/// <summary> Remove a contact for the user
		/// </summary>
		/// <param name="contactId">The contact to be removed
		/// 
		/// </param>
		virtual public void  deleteContact(long contactId)
		{
			wsUtility.deleteContact(contactId);
		}

		/// <summary> Remove a group for the user
		/// </summary>
		/// <param name="groupId">The group to be removed
		/// 
		/// </param>
		virtual public void  deleteGroup(long groupId)
		{
			wsUtility.deleteGroup(groupId);
		}

        /// <summary> Insert an org into the backend
        /// 
        /// </summary>
        /// <param name="orgDTO">The org dto
        /// 
        /// </param>
        virtual public void insertOrg(OrganizationDTO orgDTO)
        {
            wsUtility.insertOrg(orgDTO);
        }

        /// <summary> Update an org in the backend
        /// 
        /// </summary>
        /// <param name="orgDTO">The org dto
        /// 
        /// </param>
        virtual public void updateOrg(OrganizationDTO orgDTO)
        {
            wsUtility.updateOrg(orgDTO);
        }

        /// <summary> Mark an org as deleted in the backend
        /// 
        /// </summary>
        /// <param name="orgId">The org id
        /// 
        /// </param>
        virtual public void markOrgDeleted(long orgId)
        {
            wsUtility.markOrgDeleted(orgId);
        }

        /// <summary> Insert an org user into the backend
        /// 
        /// </summary>
        /// <param name="orgUserDTO">The org user dto
        /// </param>
        /// <param name="orgId">Org id
        /// 
        /// </param>
        virtual public void insertOrgUser(OrgUserDTO orgUserDTO, long orgId)
        {
            checkEmailAddressFormat(orgUserDTO.EmailAddress);
            wsUtility.insertOrgUser(orgUserDTO, orgId);
        }

        /// <summary> Update an org user in the backend
        /// 
        /// </summary>
        /// <param name="orgUserDTO">The org user dto
        /// 
        /// </param>
        virtual public void updateOrgUser(OrgUserDTO orgUserDTO)
        {
            checkEmailAddressFormat(orgUserDTO.EmailAddress);
            wsUtility.updateOrgUser(orgUserDTO);
        }

        /// <summary> Set Storage allotment for a user</summary>
        /// <param name="users">The org users
        /// </param>
        /// <param name="allotment">The storage allotment
        /// 
        /// </param>
        virtual public void setUsersAllotment(System.Collections.ArrayList users, long allotment)
        {
            System.Collections.ArrayList oList = new System.Collections.ArrayList(users.Count);
            System.Collections.IEnumerator pIter = users.GetEnumerator();
            while (pIter.MoveNext())
            {
                OrgUserDTO xUser = (OrgUserDTO)pIter.Current;
                oList.Add(xUser.UserId);
            }
            wsUtility.setUsersAllotment(oList, allotment);
        }

        /// <summary> Mark an org user as deleted in the backend
        /// 
        /// </summary>
        /// <param name="userId">The user id
        /// 
        /// </param>
        virtual public void markUserDeleted(long userId)
        {
            wsUtility.markUserDeleted(userId);
        }

        /// <summary> Retrieve users based on external token1 value 
        /// A demo web app is available that demonstrates
        /// how shares can be pulled into existing web apps.
        /// This method can be wrapped with a try { } exception block
        /// @param externalToken1 text unique id of external app
        /// @return ArrayList of UserDTO
        /// </summary>
        /// <throws>  LCLCException </throws>
        virtual public System.Collections.ArrayList getUsersByExternalToken1(System.String externalToken1)
        {
            return wsUtility.getUsersByExternalToken1(externalToken1);
        }

        /// <summary> Retrieve users based on external token2 value 
        /// @param externalToken2 text unique id of external app
        /// @return ArrayList of UserDTO
        /// This method can be wrapped with a try { } exception block
        /// </summary>
        /// <throws>  LCLCException </throws>
        virtual public System.Collections.ArrayList getUsersByExternalToken2(System.String externalToken2)
        {
            return wsUtility.getUsersByExternalToken2(externalToken2);
        }

        /// <summary> Reinvite a user 
        /// </summary>
        /// <throws>  LCLCException </throws>
        /// <param name="userId"> user id
        /// </param>
        virtual public void reinviteUser(long userId)
        {
            wsUtility.reinviteUser(userId);
        }


        /// <summary> Add a scheduled transfer for the user
        /// 
        /// </summary>
        /// <param name="transferDTO">The transfer to be added
        ///</param>
        virtual public void  addScheduledTransfer(ScheduledTransferDTO transferDTO)
		{
			if (transferDTO.ScheduledItems == null || transferDTO.ScheduledItems.Count == 0)
			{
				throw new LCNoFilesToTransferException("No files or folders selected to transfer");
			}
			
			transferDTO.MachineId = MachineId;
			ArrayList names = new ArrayList();
			IEnumerator it = transferDTO.ScheduledItems.GetEnumerator();
			while (it.MoveNext())
			{
				System.IO.FileInfo fo = (System.IO.FileInfo) it.Current;
				names.Add(fo.FullName);
			}
			transferDTO.ScheduledItems = names;
			
			wsUtility.addScheduledTransfer(transferDTO);
		}

        /// <summary> Update a scheduled transfer for the user
        /// 
        /// </summary>
        /// <param name="transferDTO">The transfer to be updated
        ///</param>
        virtual public void  updateScheduledTransfer(ScheduledTransferDTO transferDTO)
		{
			if (transferDTO.ScheduledItems == null || transferDTO.ScheduledItems.Count == 0)
			{
				throw new LCNoFilesToTransferException("No files or folders selected to transfer");
			}
			
			transferDTO.MachineId = MachineId;
			ArrayList names = new ArrayList();
			IEnumerator it = transferDTO.ScheduledItems.GetEnumerator();
			while (it.MoveNext())
			{
				System.IO.FileInfo fo = (System.IO.FileInfo) it.Current;
				names.Add(fo.FullName);
			}
			transferDTO.ScheduledItems = names;
			
			wsUtility.updateScheduledTransfer(transferDTO);
		}

        /// <summary> Delete a scheduled transfer
        /// 
        /// </summary>
        /// <param name="transferId">The scheduled transfer id.
        ///</param>
        virtual public void  deleteScheduledTransfer(long transferId)
		{
			wsUtility.deleteScheduledTransfer(transferId);
		}

        /// <summary> Run a scheduled transfer
        /// 
        /// </summary>
        /// <param name="scheduledTransfer">The scheduled transfer.
        /// </param>
        virtual public void  runScheduledTransfer(ScheduledTransferDTO scheduledTransfer, int runType)
		{
			System.DateTime runDate = System.DateTime.Now;
			ScheduledTransferHistoryDTO history = new ScheduledTransferHistoryDTO(0, scheduledTransfer.TransferId, runType, ref runDate, 6, null);
			
			try
			{
				TRANSFER_BLOCK_SIZE = wsUtility.TransferChunkSize;
				StorageTransferDTO transferDTO = new StorageTransferDTO();
				transferDTO.TransferId = scheduledTransfer.StorageTransferId;
				
				ArrayList items = scheduledTransfer.ScheduledItems;
				FileSystemInfo[] aFileArray = new System.IO.FileInfo[items.Count];
				IEnumerator it = items.GetEnumerator();
				int i = 0;
				while (it.MoveNext())
				{
					System.String aName = (System.String) it.Current;
					aFileArray[i] = new System.IO.FileInfo(aName);
					i++;
				}
				if (transferDTO.TransferId > 0)
				{
					wsStorage.deleteTransferItems(transferDTO.TransferId);
				}
				addScheduledItems(scheduledTransfer.ParentFolder, scheduledTransfer, aFileArray, transferDTO, true);
				transferDTO.Date = new DateTime(System.DateTime.Now.Ticks);
				scheduledTransfer.StorageTransferId = transferDTO.TransferId;
				wsUtility.updateScheduledTransfer(scheduledTransfer);
				
				resumeTransfer(transferDTO, true);
				
				history.Status = 5;
			}
			finally
			{
				wsUtility.addScheduledTransferHistory(history);
			}
		}

        /// <summary> Recursively process transfer items</summary>
        /// <param name="parentFolder">The storage user space folder</param>
        /// <param name="scheduledTransfer">The original scheduled transfer</param>
        /// <param name="items">The files to add to storage</param>
        /// <param name="storageTransferDTO">The new storage transfer without user data</param>
        /// <param name="checkTransferSize">Used for getMetadata to see if we need to process transfer size</param>
        private void addScheduledItems(FSFolderObjectDTO parentFolder, ScheduledTransferDTO scheduledTransfer, FileSystemInfo[] items, StorageTransferDTO storageTransferDTO, bool checkTransferSize)
		{
			if (items == null || items.Length == 0)
			{
				return ;
			}
			
			long[] metaData = getMetaData(items, checkTransferSize);
			
			if (checkTransferSize)
			{
				checkAvailableSpace(scheduledTransfer.ParentFolder, metaData[2]);
			}
			
			int fileCount = (int) metaData[0];
			int dirCount = (int) metaData[1];
			
			if (fileCount + dirCount <= TRANSFER_BLOCK_SIZE)
			{
				// If total item count is under the transfer block size
				// Create Package, populate package objects and send wizard info
				try
				{
					ArrayList itemArray = createFSObjectArray(items);
					storageTransferDTO.TransferId = wsUtility.addScheduledTransferObjects(parentFolder, scheduledTransfer.TransferId, itemArray, storageTransferDTO.TransferId);
				}
				catch (System.Exception e)
				{
					//eat it, we got MetadataResults anyway
					SupportClass.WriteStackTrace(e, System.Console.Error);
				}
			}
			else if (fileCount + dirCount >= TRANSFER_BLOCK_SIZE && dirCount > 0)
			{
				// container for files found under top level dirs
				ArrayList fileList = new ArrayList();
				// Create folder structure on backend
				for (int i = 0; i < items.Length; i++)
				{
					if (System.IO.File.Exists(items[i].FullName))
					{
						fileList.Add(items[i]);
					}
					else if (System.IO.Directory.Exists(items[i].FullName))
					{
						// create directory on the backend for drop down setting directory
						FSFolderObjectDTO folder = new FSFolderObjectDTO();
						folder.FolderName = items[i].Name;
						folder.ObjectType = 0;
						folder.ParentFolderId = parentFolder.FolderId;
						folder = wsUtility.getTransferFolder(folder);
						
						// Recursively process directory
						addScheduledItems(folder, scheduledTransfer, SupportClass.FileSupport.GetFiles(items[i]), storageTransferDTO, false);
					}
				}
				// Process files found under top level directories
				if (fileList.Count > 0)
				{
					addFileScheduledItems(storageTransferDTO, (FileSystemInfo[]) SupportClass.ICollectionSupport.ToArray(fileList, new System.IO.FileInfo[fileList.Count]), parentFolder, scheduledTransfer);
				}
			}
			else if (fileCount + dirCount >= TRANSFER_BLOCK_SIZE && dirCount == 0)
			{
				// if total item count exceeds transfer block size...break it up
				addFileScheduledItems(storageTransferDTO, items, parentFolder, scheduledTransfer);
			}
		}

        /// <summary> Break up file items into smaller chunks</summary>
        /// <param name="storageTransferDTO">The storage transfer object</param>
        /// <param name="items">The files to transfer</param>
        /// <param name="parentFolder">The storage parent folder</param>
        /// <param name="scheduledTransfer">The scheduled transfer the items are added to</param>
        private void addFileScheduledItems(StorageTransferDTO storageTransferDTO, FileSystemInfo[] items, FSFolderObjectDTO parentFolder, ScheduledTransferDTO scheduledTransfer)
		{
			if (items.Length > TRANSFER_BLOCK_SIZE)
			{
				// Transfer with transfer block size
				for (int i = 0; i < items.Length; i += TRANSFER_BLOCK_SIZE)
				{
					System.IO.FileSystemInfo[] tempFiles = new System.IO.FileInfo[TRANSFER_BLOCK_SIZE > items.Length - i?items.Length - i:TRANSFER_BLOCK_SIZE];
					System.Array.Copy(items, i, tempFiles, 0, TRANSFER_BLOCK_SIZE > items.Length - i?items.Length - i:TRANSFER_BLOCK_SIZE);
					
					storageTransferDTO.TransferId = wsUtility.addScheduledTransferObjects(parentFolder, scheduledTransfer.TransferId, createFSObjectArray(tempFiles), storageTransferDTO.TransferId);
				}
			}
			else
			{
				// all files can fit into one package
				storageTransferDTO.TransferId = wsUtility.addScheduledTransferObjects(parentFolder, scheduledTransfer.TransferId, createFSObjectArray(items), storageTransferDTO.TransferId);
			}
		}
		
		/// <summary> Send a one-time password to a user for binary authentication
        /// </summary>
        /// <param name="userName">The user name
        /// </param>
        /// <param name="orgKey">The org key
        /// </param>
        /// <param name="sendViaSMS">Send the password by SMS
        /// </param>
        /// <param name="sendViaEmail">Send the password by email
        ///</param>
        /// <returns> String </returns>
        virtual public System.String sendOneTimePassword(System.String userName, System.String orgKey, bool sendViaSMS, bool sendViaEmail)
		{
			System.String pass = PasswordHelper.generatePassword(userName);
			
			pass = wsUtility.sendOneTimePassword(userName, pass, orgKey, sendViaSMS, sendViaEmail);
			return pass;
		}

        /// <summary> Insert a credit card into the backend
        /// for the user.  Encrypts the card number before
        /// sending.
        /// </summary>
        /// <param name="creditCardDTO">The credit card information.</param>
		virtual public void  addCreditCard(CreditCardDTO creditCardDTO)
		{
			// Encrypt the card number
			creditCardDTO.CardNumber = SecurityHelper.DES_encrypt(creditCardDTO.CardNumber);
			wsUtility.addCreditCard(creditCardDTO);
		}

        /// <summary> Delete a credit card in the backend
        /// for the user.
        /// </summary>
        /// <param name="cardId">The credit card id.</param>
		virtual public void  deleteCreditCard(long cardId)
		{
			wsUtility.deleteCreditCard(cardId);
		}

        /// <summary> Update the primary credit card in the backend
        /// for the user.
        /// </summary>
        /// <param name="cardId">The credit card id.</param>
		virtual public void  updatePrimaryCreditCard(long cardId)
		{
			wsUtility.updatePrimaryCreditCard(cardId);
		}

        /// <summary> Add an additional email address
        /// 
        /// </summary>
        /// <param name="emailAddressDTO">The email address information.</param>
		virtual public void  addEmailAddress(EmailAddressDTO emailAddressDTO)
		{
			wsUtility.addEmailAddress(emailAddressDTO);
		}

        /// <summary> Delete an additional email address
        /// 
        /// </summary>
        /// <param name="addressId">The email address id.</param>
        /// <returns>null, or with confirmDelete false the message that names the address's dependencies</returns>
		virtual public System.String  deleteEmailAddress(long addressId, bool confirmDelete)
		{
			return wsUtility.deleteEmailAddress(addressId, confirmDelete);
		}

        /// <summary> Update the primary email address
        /// 
        /// </summary>
        /// <param name="addressId">The email address id.</param>
		virtual public void  updatePrimaryEmailAddress(long addressId)
		{
			wsUtility.updatePrimaryEmailAddress(addressId);
		}

        /// <summary> Update the user
        /// 
        /// </summary>
        /// <param name="userDTO">
        ///</param>
        virtual public void  updateUser(UserDTO userDTO)
		{
			wsUtility.updateUser(userDTO);
		}

        /// <summary> Cancel the user account
        /// 
        /// </summary>
        virtual public void cancelAccount()
        {
            wsUtility.cancelAccount();
        }

        /// <summary> Update the user account with a new pricing plan
        /// 
        /// </summary>
        virtual public void updatePricingPlan(int newPlanId, float cost)
        {
            wsUtility.updatePricingPlan(newPlanId, cost);
        }

        /// <summary> Check whether a certain version is the current version
        /// This method can be wrapped with a try { } exception block.
        /// </summary>
        /// <throws>  LCException </throws>
        virtual public void checkProductState(ProductVersionDTO versionDTO)
        {
            wsUtility.checkProductState(versionDTO);
        }

        /// <summary> Log that a user has sent or recevied a package
        /// 
        /// </summary>
        ///<returns> boolean  </returns>
        virtual public bool logEvent(LCEventLogDTO lcEventLogDTO)
        {
            EventLogDTO eventLogDTO = new EventLogDTO();
            eventLogDTO.TransactionId = lcEventLogDTO.TransactionId;
            eventLogDTO.EventLogTypeId = lcEventLogDTO.EventLogTypeId;
            eventLogDTO.UserId = lcEventLogDTO.UserId;
            eventLogDTO.IpAddress = lcEventLogDTO.IpAddress;
            eventLogDTO.UserAgent = lcEventLogDTO.UserAgent;
            eventLogDTO.Message = lcEventLogDTO.Message;
            eventLogDTO.EventDate = lcEventLogDTO.EventDate;

            return wsSend.logEvent(eventLogDTO);
        }

        /// <summary> Log that a user has sent or recevied a package
        /// 
        /// </summary>
        ///<returns> boolean  </returns>
        virtual public bool logEvent(System.String recipientEmail, System.String transactionId, LCEventLogDTO lcEventLogDTO)
        {
            EventLogDTO eventLogDTO = new EventLogDTO();
            eventLogDTO.TransactionId = lcEventLogDTO.TransactionId;
            eventLogDTO.EventLogTypeId = lcEventLogDTO.EventLogTypeId;
            eventLogDTO.UserId = lcEventLogDTO.UserId;
            eventLogDTO.IpAddress = lcEventLogDTO.IpAddress;
            eventLogDTO.UserAgent = lcEventLogDTO.UserAgent;
            eventLogDTO.Message = lcEventLogDTO.Message;
            eventLogDTO.EventDate = lcEventLogDTO.EventDate;

            return wsRecv.logEvent(recipientEmail, transactionId, eventLogDTO);
        }
 

		/// <summary> Check a crc of a file</summary>
		/// <param name="inputFile">The file to calculate the crc on
		/// </param>
		/// <param name="crc">The rc value to compare the calculated crc
		/// 
		/// </param>
		/// <throws>LCTransferFailedException</throws>
		private static bool checkCRC(System.IO.FileInfo inputFile, long crc)
		{
			CRC32 crc32 = null;
			System.IO.FileStream file = null;
			bool success = false;

			try
			{
				file = new System.IO.FileStream(inputFile.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				
				crc32 = new CRC32();
				byte[] bytes = new byte[48128];
				long num = 0;
				int len = 0;
				
				//Read a block of bytes and add them to the CRC
				while ((len = SupportClass.ReadInput(file, bytes, 0, bytes.Length)) >= 0)
				{
					crc32.Update(bytes, 0, len);
					num += len;
				}

                if (crc == crc32.GetValue())
                    success = true;
			}
			catch (System.Exception e)
			{
				throw new TransferFailedException("Exception while calculating CRC: " + e.Message, e);
			}
			finally
			{
				try
				{
					file.Close();
				}
				catch (System.Exception e)
				{
					throw new TransferFailedException("Exception while calculating CRC: " + e.Message, e);
				}
			}

            return success;
		}

		/// <summary> Mark the package as deleted
        /// This method can be wrapped with a try { } exception block
        /// 
        /// </summary>
        /// <param name="pkgId">the package id
        /// 
        /// </param>
        /// <throws>  LCLCException </throws>
        ///<returns> True if successful </returns>
        virtual public bool markPkgDeleted(long pkgId)
        {
			return wsSend.markPkgDeleted(pkgId);
        }

		/// <summary> Check for proper email format</summary>
		/// <param name="emailAddress">The email address to check</param>
		private void  checkEmailAddressFormat(System.String emailAddress)
		{
			// Check the address against the permitted email pattern
			System.String strPattern = "^[_A-Za-z0-9-]+(\\.[_A-Za-z0-9-]+)*@[A-Za-z0-9-]+(\\.[A-Za-z0-9-]+)*(\\.[_A-Za-z0-9-]+)";
			Regex r = new Regex(strPattern);
			if (!(r.IsMatch(emailAddress)))
				throw new LCEmailFormatException("Email address '" + emailAddress + "' is invalid, please re-enter it.");
		}
		
		/// <summary> Retrieve a pricing plan
        /// @param int planId
        /// @return PricingPlanDTO
        /// This method can be wrapped with a try { } exception block
        /// </summary>
		public virtual PricingPlanDTO getPricingPlan(int planId)
		{
			return wsUtility.getPricingPlan(planId);
		}


		/// <summary> Ensure a local path lies within the given base directory</summary>
		/// <param name="baseDirectory">The base directory</param>
		/// <param name="fullPath">The full local path to check</param>
		private static void checkWithinDirectory(System.String baseDirectory, System.String fullPath)
		{
			char[] separators = new char[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
			System.String basePath = System.IO.Path.GetFullPath(baseDirectory).TrimEnd(separators) + System.IO.Path.DirectorySeparatorChar;
			System.String candidate = fullPath.TrimEnd(separators) + System.IO.Path.DirectorySeparatorChar;
			if (!candidate.StartsWith(basePath, System.StringComparison.OrdinalIgnoreCase))
				throw new LCException("The file location '" + fullPath + "' is outside the directory '" + baseDirectory + "'");
		}

		/// <summary> Check for characters not permitted in file and folder names</summary>
		/// <param name="objectName">The name to check
		/// 
		/// </param>
		public virtual void  validateResourceName(System.String objectName)
		{
			// Check the name against the following characters...not permitted values
			System.String strPattern = "[\\\\/?*:|\"<>]";
			Regex r = new Regex(strPattern);
			if (r.IsMatch(objectName))
				throw new LCResourceNameException("File and folder names may not contain the following characters: /\\?*:|\"<>.");
		}


		/// <summary> Break up items into smaller chunks</summary>
		/// <param name="wsSendPackageDTO">The send wizard object</param>
		/// <param name="items">The files to transfer</param>
		private void addFilesToPackage(WSSendPackageDTO wsSendPackageDTO, FileSystemInfo[] items)
		{
			// Transfer files and directories with their relative paths
			try
			{
				for (int i = 0; i < items.Length; i++)
				{
					if (System.IO.Directory.Exists(items[i].FullName))
					{
						// recursively add files
						addDir(wsSendPackageDTO, "", (System.IO.DirectoryInfo) items[i]);
					}
					else
					{
						// add top-level files
						PackageItemDTO pkgItemDTO = new PackageItemDTO();
						System.IO.FileInfo file = (System.IO.FileInfo) items[i];
						pkgItemDTO.FileName = items[i].Name;
						pkgItemDTO.FileLocation = file.DirectoryName;
						pkgItemDTO.FileSize = SupportClass.FileLength(file);
						pkgItemDTO.RelativeLocation = "/";
						
						// add item to the package
						wsSendPackageDTO.PackageItems.Add(pkgItemDTO);
						
						//Transfer with transfer block size
						if (wsSendPackageDTO.PackageItems.Count > TRANSFER_BLOCK_SIZE)
						{
							wsSend.addPkgItems(wsSendPackageDTO);
							wsSendPackageDTO.PackageItems.Clear();
						}
					}
				}
			}
			catch (System.Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary> Add a directory and files to use in the send wizard</summary>
		/// <param name="wsSendPackageDTO">The package to add the items to
		/// </param>
		/// <param name="relativePath">The relative path of the parent directory
		/// </param>
		/// <param name="dir">The directory to add
		/// </param>
		private void  addDir(WSSendPackageDTO wsSendPackageDTO, System.String relativePath, System.IO.DirectoryInfo dir)
		{
			if (dir == null)
			{
				return ;
			}
			
			System.IO.FileSystemInfo[] items = SupportClass.FileSupport.GetFiles(dir);
			if (items == null || items.Length == 0)
			{
				// do not write empty folders to filesystem...issues with adding empty folders on subsequent db queries
				return ;
			}

			relativePath = relativePath + "/" + dir.Name;
			for (int i = 0; i < items.Length; i++)
			{
				System.IO.FileSystemInfo item = items[i];
				if (item == null)
				{
                    // File no longer exists
				}
                else if (System.IO.Directory.Exists(item.FullName))
                {
                    // If directory, recurse
					addDir(wsSendPackageDTO, relativePath, (System.IO.DirectoryInfo) item);
				}
                else
                {
                    // If file, add it     
                    PackageItemDTO pkgItemDTO = new PackageItemDTO();
					System.IO.FileInfo file = (System.IO.FileInfo) item;
					pkgItemDTO.FileName = item.Name;
					pkgItemDTO.FileLocation = file.DirectoryName;
					pkgItemDTO.FileSize = SupportClass.FileLength(file);
					pkgItemDTO.RelativeLocation = relativePath;
					
						// add item to the package
					wsSendPackageDTO.PackageItems.Add(pkgItemDTO);
					
					//Transfer with transfer block size
					if (wsSendPackageDTO.PackageItems.Count > TRANSFER_BLOCK_SIZE)
					{
						wsSend.addPkgItems(wsSendPackageDTO);
						wsSendPackageDTO.PackageItems.Clear();
					}
				}
			}
		}

		/// <summary> Break up file items into smaller chunks</summary>
		/// <param name="parentFolder">The storage parent folder</param>
		/// <param name="items">The files to transfer</param>
		/// <param name="storageTransferDTO">The storage transfer object to aggregate the files</param>
		/// <param name="checkTransferSize">Used for getMetadata to see if we need to process transfer size</param>
        private void addStorageItems(FSFolderObjectDTO parentFolder, FileSystemInfo[] items, StorageTransferDTO storageTransferDTO, bool checkTransferSize)
		{
			if (items == null || items.Length == 0)
			{
				return ;
			}
			
			long[] metaData = getMetaData(items, checkTransferSize);
			if (checkTransferSize)
			{
				checkAvailableSpace(parentFolder, metaData[2]);
			}
			
			int fileCount = (int) metaData[0];
			int dirCount = (int) metaData[1];
			
			//Process item groups if all items are of same type
			if (fileCount + dirCount <= TRANSFER_BLOCK_SIZE)
			{
				// If total item count is under the transfer block size
				// Create Package, populate package objects and send wizard info
				try
				{
					ArrayList itemArray = createFSObjectArray(items);
					storageTransferDTO.TransferId = wsStorage.addTransferObjects(parentFolder, itemArray, storageTransferDTO.TransferId);
				}
				catch (System.Exception e)
				{
					//eat it, we got MetadataResults anyway
					SupportClass.WriteStackTrace(e, System.Console.Error);
				}
			}
			else if (fileCount + dirCount >= TRANSFER_BLOCK_SIZE && dirCount > 0)
			{
				// container for files found under top level dirs
				ArrayList fileList = new ArrayList();
				// Create folder structure on backend
				for (int i = 0; i < items.Length; i++)
				{
					if (System.IO.File.Exists(items[i].FullName))
					{
						fileList.Add(items[i]);
					}
					else if (System.IO.Directory.Exists(items[i].FullName))
					{
                        // create directory on the backend for drop down setting directory
                        FSFolderObjectDTO folder = new FSFolderObjectDTO();
						folder.FolderName = items[i].Name;
						folder.ObjectType = 0;
						folder = wsStorage.addTransferFolder(parentFolder, folder);
						
                        // Recursively process directory
						addStorageItems(folder, SupportClass.FileSupport.GetFiles(items[i]), storageTransferDTO, false);
					}
				}
				// Process files found under top level directories
				if (fileList.Count > 0)
				{
					addFileStorageItems(storageTransferDTO, (FileSystemInfo[]) SupportClass.ICollectionSupport.ToArray(fileList, new System.IO.FileSystemInfo[fileList.Count]), parentFolder);
				}
			}
			else if (fileCount + dirCount >= TRANSFER_BLOCK_SIZE && dirCount == 0)
			{
				// if total item count exceeds transfer block size...break it up
				addFileStorageItems(storageTransferDTO, items, parentFolder);
			}
		}

		/// <summary> Break up file items into smaller chunks</summary>
		/// <param name="storageTransferDTO">The storage transfer object.</param>
		/// <param name="items">The files to transfer</param>
		/// <param name="parentFolder">The storage parent folder</param>
        private void addFileStorageItems(StorageTransferDTO storageTransferDTO, FileSystemInfo[] items, FSFolderObjectDTO parentFolder)
		{
			if (items.Length > TRANSFER_BLOCK_SIZE)
			{
				// Transfer with transfer block size
				for (int i = 0; i < items.Length; i += TRANSFER_BLOCK_SIZE)
				{
					System.IO.FileSystemInfo[] tempFiles = new System.IO.FileInfo[TRANSFER_BLOCK_SIZE > items.Length - i?items.Length - i:TRANSFER_BLOCK_SIZE];
					System.Array.Copy(items, i, tempFiles, 0, TRANSFER_BLOCK_SIZE > items.Length - i?items.Length - i:TRANSFER_BLOCK_SIZE);

					storageTransferDTO.TransferId = wsStorage.addTransferObjects(parentFolder, createFSObjectArray(tempFiles), storageTransferDTO.TransferId);
				}
			}
			else
			{
				// all files can fit into one package
				storageTransferDTO.TransferId = wsStorage.addTransferObjects(parentFolder, createFSObjectArray(items), storageTransferDTO.TransferId);
			}
		}

		/// <summary> Queries for the total file count, total directory count and transfer size
		/// </summary>
		/// <param name="items">The items to examine</param>
		/// <param name="includeTransferSize">Whether to add up the file sizes</param>
		/// <returns> long[] with item 0 containing file count, item 1 containing directory count and item 2 containing transfer size
		/// </returns>
		private long[] getMetaData(FileSystemInfo[] items, System.Boolean includeTransferSize)
		{
			int fileCount = 0;
			int dirCount = 0;
			long transferSize = 0;
			
			//Determine number of files and directories to transfer
			long[] subMetaData;
			for (int i = 0; i < items.Length; i++)
			{
				
				if (System.IO.File.Exists(items[i].FullName))
				{
					fileCount++;
					if (includeTransferSize)
						transferSize += SupportClass.FileLength((System.IO.FileInfo) items[i]);
				}
				else if (System.IO.Directory.Exists(items[i].FullName))
				{
					dirCount++;
					subMetaData = getMetaData(SupportClass.FileSupport.GetFiles(items[i]), includeTransferSize);
					fileCount += (int) subMetaData[0];
					dirCount += (int) subMetaData[1];
					if (includeTransferSize)
						transferSize += subMetaData[2];
				}
			}
			
			long[] output = new long[3];
			output[0] = fileCount;
			output[1] = dirCount;
			output[2] = transferSize;
			
			return output;
		}

		/// <summary> Create an arraylist of FSObjectDTOs
		/// </summary>
		/// <param name="items">The items to convert</param>
		/// <returns> ArrayList of FSObjectDTOs
		/// </returns>
        private System.Collections.ArrayList createFSObjectArray(FileSystemInfo[] items)
		{
			System.Collections.ArrayList fsObjectArray = new System.Collections.ArrayList();
			for (int i = 0; i < items.Length; i++)
			{
				if (System.IO.File.Exists(items[i].FullName))
				{
					System.IO.FileInfo file = (System.IO.FileInfo) items[i];
					FSFileObjectDTO fileObjectDTO = new FSFileObjectDTO();
					fileObjectDTO.FileName = items[i].Name;
					fileObjectDTO.FileLocation = file.DirectoryName;
					fileObjectDTO.FileSize = SupportClass.FileLength(file);
					fileObjectDTO.ObjectType = 1;
					fsObjectArray.Add(fileObjectDTO);
				}
				else if (System.IO.Directory.Exists(items[i].FullName))
				{
					FSFolderObjectDTO folderObjectDTO = new FSFolderObjectDTO();
					folderObjectDTO.FolderName = items[i].Name;
					folderObjectDTO.ObjectType = 0;
					fsObjectArray.Add(folderObjectDTO);
					folderObjectDTO.ChildFSObjects = createFSObjectArray(SupportClass.FileSupport.GetFiles(items[i]));
				}
			}
			if (fsObjectArray.Count == 0)
			{
				fsObjectArray = null;
			}

            return fsObjectArray;
		}
		
		/// <summary>
		/// Add a new folder to a parent folder.
		/// </summary>
		/// <param name="parentFolder">The parent folder that contains this new folder.</param>
		/// <param name="newFolder">The data for this new folder</param>
		/// <returns>The resulting data for the new folder, including its new folder id.</returns>
		public virtual FSFolderObjectDTO addTransferFolder(FSFolderObjectDTO parentFolder, FSFolderObjectDTO newFolder)
		{
			FSFolderObjectDTO results = null;
			results = wsStorage.addTransferFolder(parentFolder, newFolder);
			return (results);
		}

        /// <summary> Check the user's available space </summary>
        /// <param name="parentFolder">The user space</param>
        /// <param name="transferSize">The size of the files to add to storage</param>
        public virtual void checkAvailableSpace(FSFolderObjectDTO parentFolder, long transferSize)
		{
			wsStorage.checkAvailableSpace(parentFolder, transferSize);
		}

        private static int TRANSFER_BLOCK_SIZE = 100;
    }
}
