/*
 * Static client for the package web service. init stores the product version in ClientBase and
 * builds one shared instance whose Url points at the package servlet; each public static method
 * then fills a WSParameters list and passes that list, the shared instance and a method name to
 * callMethod. Fifteen of the 34 calls first join the product id and tag with '|', DES-encrypt the
 * result and send it as the first parameter. Replies are cast to bool, ArrayList or a package DTO,
 * except in two void calls that discard them. The attributed Proxy methods at the end pair each
 * call name with a DotNetPkgServicesHandler method name.
 */
using System;
using System.Collections;
using CookComputing.XmlRpc;
using com.zenrivex.common.entity;
using com.zenrivex.common.entity.recipient.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.webservices.exceptions;
using com.zenrivex.common.application.util;


namespace com.zenrivex.webservices.client
{
	/// <summary>
	/// Summary description for PkgServicesClient.
	/// </summary>
	public class PkgServicesClient : ClientBase
	{
		/// <summary>
		/// Appended as-is to the server name in init, so the name passed there must already end
		/// with any separator the address needs.
		/// </summary>
		private static string PKG_SERVLET = "PkgServicesServlet";
		
		/// <summary>
		/// The single instance that every static call hands to callMethod; it stays null until init
		/// runs, and a second init replaces it.
		/// </summary>
		private static PkgServicesClient myself = null;


		/// <summary>
		/// Must run before any other call here, because it sets both the product version read by
		/// the version-sending calls and the instance all calls pass on. For example, serverName
		/// "svc/" gives the Url "svc/PkgServicesServlet".
		/// </summary>
		public static void init(string serverName, 
									com.zenrivex.common.entity.product.dto.ProductVersionDTO productVersion)
		{
				// productVersionDTO is a static field of ClientBase, so this value is shared with
				// any other code that reads it there, not only this client.
				ClientBase.productVersionDTO = productVersion;
				myself = new PkgServicesClient();
				myself.Url = serverName + PKG_SERVLET;

		}
		
		/// <summary>
		/// Private, so the only instance is the one init creates.
		/// </summary>
		private PkgServicesClient()
		{
		}

		
		public static bool markRecipientPkgDeleted(AuthDTO authDTO, 
														String transactionId, String emailAddress)
		{
					// Like every wrapper here, this builds a fresh WSParameters from ClientBase's
					// xStream and adds the arguments in their declared order. It then calls
					// callMethod with the same name that its Proxy method carries.
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(transactionId);
					par.Add(emailAddress);
					// The cast unboxes the reply, so a null or non-bool result throws here instead
					// of reading as false.
					return 
						(bool) callMethod(myself,"markRecipientPkgDeleted",par);

	  	} 
	  	

		/// <summary>
		/// copyToStorage is sent as a plain bool after the transaction id, and this call carries no
		/// product version.
		/// </summary>
		public static bool markPkgSent(AuthDTO authDTO, String transactionId,
															bool copyToStorage)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(transactionId);
					par.Add(copyToStorage);
					return 
						(bool) callMethod(myself,"markPkgSent",par);


		} 
	  	
	  	
		/// <summary>
		/// The encrypted version goes first, before authDTO, unlike the mark calls, which start
		/// with authDTO.
		/// </summary>
		public static WSSendPackageDTO getPartiallySentPkg(AuthDTO authDTO,
														String transactionId)
		{
					// Example: ProductId 12 and Tag "B" give "12|B". Reading ProductId throws if
					// productVersionDTO is null, so init must have stored a non-null version
					// first.
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					// Only the encrypted text is sent. These two lines are repeated in every
					// version-sending call, so any change to the format has to be made in each of
					// them.
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO );
					par.Add(transactionId);
					return 
						(WSSendPackageDTO) callMethod(myself,"getPartiallySentPkg",par);
		} 
	  	
	  	
		/// <summary>
		/// Same parameters as getPartiallySentPkg under another remote name; a null reply passes
		/// the reference cast and reaches the caller as null.
		/// </summary>
		public static WSSendPackageDTO getPkgDetails(AuthDTO authDTO, String transactionId)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
				
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO );
					par.Add(transactionId);
					return 
						(WSSendPackageDTO) callMethod(myself,"getPkgDetails",par);
		} 
	  	
	  	
		/// <summary>
		/// The encrypting, sending, sent and failed marks all send the same two values, authDTO and
		/// the item id, and differ only in the remote name.
		/// </summary>
		public static bool markPackageItemEncrypting(AuthDTO authDTO, long pkgItemId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(pkgItemId);
					return 
						(bool) callMethod(myself,"markPackageItemEncrypting",par);
		} 
	  	
	  	
	  	/// <summary>
	  	/// Sends five parameters: authDTO, the item id, the temp file name, and then the size and
	  	/// CRC as longs.
	  	/// </summary>
	  	public static bool markPackageItemEncrypted(AuthDTO authDTO, long pkgItemId,
	  												String tmpFileName, long tmpFileSize, long tmpFileCrc)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(pkgItemId);
					par.Add(tmpFileName);
					par.Add(tmpFileSize);
					par.Add(tmpFileCrc);
					return 
						(bool) callMethod(myself,"markPackageItemEncrypted",par);
	  	} 
	  	
	  	
		/// <summary>
		/// Sends the CRC on its own, without the temp file name and size that
		/// markPackageItemEncrypted carries.
		/// </summary>
		public static bool setPackageItemFileCRC(AuthDTO authDTO, long pkgItemId, long fileCRC)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(pkgItemId);
					par.Add(fileCRC);
					return 
						(bool) callMethod(myself,"setPackageItemFileCRC",par);
		} 
	  	
	  	
		public static bool markPackageItemSending(AuthDTO authDTO, long pkgItemId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(pkgItemId);
					return 
						(bool) callMethod(myself,"markPackageItemSending",par);
	  	} 
	  	
	  	
		public static bool markPackageItemSent(AuthDTO authDTO, long pkgItemId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(pkgItemId);
					return 
						(bool) callMethod(myself,"markPackageItemSent",par);
	  	} 
	  	
	  	
		/// <summary>
		/// No reason or error detail goes with the failure mark, only the item id.
		/// </summary>
		public static bool markPackageItemFailed(AuthDTO authDTO, long pkgItemId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(pkgItemId);
					return 
						(bool) callMethod(myself,"markPackageItemFailed",par);
	  	} 

		/// <summary>
		/// Identifies the recipient by email address instead of authDTO, after the encrypted
		/// version.
		/// </summary>
		public static WSRecvPackageDTO getRecipientPkg(String recipientEmail, 
																String transactionId)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add(recipientEmail);
					par.Add(transactionId);
					return 
						(WSRecvPackageDTO) callMethod(myself,"getRecipientPkg",par);
		} 
	  	
	  	
		/// <summary>
		/// The authDTO counterpart of getRecipientPkg, with the same version-first order.
		/// </summary>
		public static WSRecvPackageDTO getRecipientPkgByUser(AuthDTO authDTO,
																	String transactionId)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO );
					par.Add(transactionId);
					return 
						(WSRecvPackageDTO) callMethod(myself,"getRecipientPkgByUser",par);
		} 
	  	
	  	
		/// <summary>
		/// Sends neither authDTO nor the product version, only the item id, the recipient id and
		/// the temp file name. updateRecipientFile below sends the same three values under another
		/// remote name.
		/// </summary>
		public static bool addRecipientFile(long packageItemId, long recipientId,
															String tmpFileName)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add(packageItemId);
					par.Add(recipientId);
					par.Add(tmpFileName);
					return 
						(bool) callMethod(myself,"addRecipientFile",par);
		} 
	  	
	  	
		public static bool updateRecipientFile(long packageItemId, long recipientId,
																String tmpFileName)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add(packageItemId);
					par.Add(recipientId);
					par.Add(tmpFileName);
					return 
						(bool) callMethod(myself,"updateRecipientFile",par);
		} 
	  	
	  	
		/// <summary>
		/// Sends only the two ids; markRecipientItemDownloading below has the same shape.
		/// </summary>
		public static bool markRecipientItemComplete(long packageItemId, long recipientId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add(packageItemId);
					par.Add(recipientId);
					return 
						(bool) callMethod(myself,"markRecipientItemComplete",par);
		} 
	  	
	 
	  	
		public static bool markRecipientItemDownloading(long packageItemId, 
																		long recipientId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add(packageItemId);
					par.Add(recipientId);
					return 
						(bool) callMethod(myself,"markRecipientItemDownloading",par);
		} 
		
	  	
	  	
		/// <summary>
		/// Email-based counterpart of markPkgReceivedByUser, which sends no authDTO.
		/// </summary>
		public static bool markPkgReceived(String recipientEmail, String transactionId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add(recipientEmail);
					par.Add(transactionId);
					return 
						(bool) callMethod(myself,"markPkgReceived",par);
		} 
	  	
	  	
		public static bool markPkgReceivedByUser(AuthDTO authDTO, String transactionId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(transactionId);
					return 
						(bool) callMethod(myself,"markPkgReceivedByUser",par);
	  	} 
	  	
	  	
		/// <summary>
		/// Takes a numeric package id, where markRecipientPkgDeleted takes a transaction id and an
		/// email address.
		/// </summary>
		public static bool markPkgDeleted(AuthDTO authDTO, long pkgId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					par.Add(pkgId);
					return 
						(bool) callMethod(myself,"markPkgDeleted",par);
		} 
	  	
	  	
		/// <summary>
		/// An ArrayList cast lets a null reply through, so a caller can get null rather than an
		/// empty list.
		/// </summary>
		public static ArrayList getInbox(AuthDTO authDTO)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
					
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO );
					return 
						(ArrayList) callMethod(myself,"getInbox",par);
		} 
	  	
	  	
		/// <summary>
		/// Sends an email address and a transaction id with neither authDTO nor the version, yet
		/// still returns an ArrayList like getInbox.
		/// </summary>
		public static ArrayList getInboxItem(String emailAddress, String transactionId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add(emailAddress);
					par.Add(transactionId);
					return 
						(ArrayList) callMethod(myself,"getInboxItem",par);
		} 
	  	
	  	
		/// <summary>
		/// Same request shape as getInbox, the version and then authDTO, under its own remote name;
		/// getSentItems and getEncryptionList follow the same shape.
		/// </summary>
		public static ArrayList getOutbox(AuthDTO authDTO)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
					
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO );
					return 
						(ArrayList) callMethod(myself,"getOutbox",par);
		} 
	  	
	  	
		public static ArrayList getSentItems(AuthDTO authDTO)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
					
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO );
					return 
						(ArrayList) callMethod(myself,"getSentItems",par);
		} 
	  	
	  	
		public static ArrayList getEncryptionList(AuthDTO authDTO)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
					
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO );
					return 
						(ArrayList) callMethod(myself,"getEncryptionList",par);
		} 
	  	
		
		/// <summary>
		/// The only call that sends a transaction id and nothing else.
		/// </summary>
		public static ArrayList getListenersByTransactionId(String transactionId)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add(transactionId);
					return 
						(ArrayList) callMethod(myself,"getListenersByTransactionId",par);
		} 

		/// <summary>
		/// Sends authDTO without the product version, unlike getInbox and the other version-sending
		/// list calls.
		/// </summary>
		public static ArrayList getPackagesByUser(AuthDTO authDTO)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( authDTO );
					return 
						(ArrayList) callMethod(myself,"getPackagesByUser",par);
		} 
		

		
		/// <summary>
		/// Returns nothing, so the caller learns of the server's view of pkgSize only if callMethod
		/// throws.
		/// </summary>
		public static void checkPkgSize(AuthDTO authDTO, long pkgSize)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
				
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO ); 
					par.Add( pkgSize );
					// The reply from callMethod is discarded.
					callMethod(myself,"checkPkgSize",par);					
		} 
		
		/// <summary>
		/// Sends the whole WSSendPackageDTO as one parameter and, like checkPkgSize, discards the
		/// reply.
		/// </summary>
		public static void addPkgItems(AuthDTO authDTO, WSSendPackageDTO wsSendPackageDTO)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO ); 
					par.Add( wsSendPackageDTO );
					callMethod(myself,"addPkgItems",par);					
		} 
		

		/// <summary>
		/// itemBlockIndex and itemBlockSize go out unchecked, so zero or negative values reach the
		/// server as given; index 2 with size 50 is sent as 2 and 50.
		/// </summary>
		public static ArrayList getPkgItems(AuthDTO authDTO, long pkgId, int itemBlockIndex, int itemBlockSize)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
				
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO ); 
					par.Add( pkgId );
					par.Add( itemBlockIndex );
					par.Add( itemBlockSize );
					return (ArrayList) callMethod(myself, "getPkgItems", par);					
		} 
		
		
		/// <summary>
		/// Returns the reply cast to WSSendPackageDTO; the argument object is only added to the
		/// parameters.
		/// </summary>
		public static WSSendPackageDTO createPackage(AuthDTO authDTO, WSSendPackageDTO wsSendPackageDTO)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
				
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO ); 
					par.Add( wsSendPackageDTO );
					return (WSSendPackageDTO) callMethod(myself,"createPackage",par);					
		} 
		
		/// <summary>
		/// Same parameters as getPkgDetails under a separate remote name.
		/// </summary>
		public static WSSendPackageDTO getPackageDetails(AuthDTO authDTO, String transactionId)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
				
					
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO ); 
					par.Add( transactionId );
					return 
						(WSSendPackageDTO) callMethod(myself,"getPackageDetails",par);					
		} 
		
		/// <summary>
		/// Sends a block size but no block index, and neither authDTO nor the version.
		/// </summary>
		public static ArrayList getRecipientItems(long pkgId, long recipientId, int itemBlockSize)
		{
					WSParameters par = new WSParameters( xStream );
					par.Add( pkgId );
					par.Add( recipientId );
					par.Add( itemBlockSize );
					return 
						(ArrayList) callMethod(myself,"getRecipientItems",par);					
		} 
		
		
		
		/// <summary>
		/// Same parameters as getRecipientPkg under the getRecipientPackage remote name.
		/// </summary>
		public static WSRecvPackageDTO getRecipientPackage(String recipientEmail, 
																String transactionId)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
				
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add(recipientEmail);
					par.Add(transactionId);
					return 
						(WSRecvPackageDTO) callMethod(myself,"getRecipientPackage",par);
		} 
	  	
	  	
		/// <summary>
		/// Same parameters as getRecipientPkgByUser under a separate remote name.
		/// </summary>
		public static WSRecvPackageDTO getRecipientPackageByUser(AuthDTO authDTO,
																	String transactionId)
		{
					string productVersion = productVersionDTO.ProductId + "|" + productVersionDTO.Tag;
					string encryptedProductVersion = SecurityHelper.DES_encrypt(productVersion);
				
					WSParameters par = new WSParameters( xStream );
					par.Add(encryptedProductVersion);
					par.Add( authDTO );
					par.Add(transactionId);
					return 
						(WSRecvPackageDTO) callMethod(myself,"getRecipientPackageByUser",par);
		} 
	  	



		/// <summary>
		/// Each attributed Proxy method is named after one wrapper plus "Proxy" and carries the
		/// DotNetPkgServicesHandler method of the same name; the wrapper passes the bare name to
		/// callMethod.
		/// </summary>
		[XmlRpcMethod("DotNetPkgServicesHandler.markRecipientPkgDeleted")]
		public byte[] markRecipientPkgDeletedProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markPkgSent")]
		public byte[] markPkgSentProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getPartiallySentPkg")]
		public byte[] getPartiallySentPkgProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getPkgDetails")]
		public byte[] getPkgDetailsProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markPackageItemEncrypting")]
		public byte[] markPackageItemEncryptingProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markPackageItemEncrypted")]
		public byte[] markPackageItemEncryptedProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.setPackageItemFileCRC")]
		public byte[] setPackageItemFileCRCProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markPackageItemSending")]
		public byte[] markPackageItemSendingProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markPackageItemSent")]
		public byte[] markPackageItemSentProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markPackageItemFailed")]
		public byte[] markPackageItemFailedProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getRecipientPkg")]
		public byte[] getRecipientPkgProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getRecipientPkgByUser")]
		public byte[] getRecipientPkgByUserProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.addRecipientFile")]
		public byte[] addRecipientFileProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.updateRecipientFile")]
		public byte[] updateRecipientFileProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markRecipientItemComplete")]
		public byte[] markRecipientItemCompleteProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markRecipientItemDownloading")]
		public byte[] markRecipientItemDownloadingProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markPkgReceived")]
		public byte[] markPkgReceivedProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markPkgReceivedByUser")]
		public byte[] markPkgReceivedByUserProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.markPkgDeleted")]
		public byte[] markPkgDeletedProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getInbox")]
		public byte[] getInboxProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getInboxItem")]
		public byte[] getInboxItemProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getOutbox")]
		public byte[] getOutboxProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getSentItems")]
		public byte[] getSentItemsProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getEncryptionList")]
		public byte[] getEncryptionListProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getListenersByTransactionId")]
		public byte[] getListenersByTransactionIdProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getPackagesByUser")]
		public byte[] getPackagesByUserProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.checkPkgSize")]
		public byte[] checkPkgSizeProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.addPkgItems")]
		public byte[] addPkgItemsProxy() {
			return null;
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getPkgItems")]
		public byte[] getPkgItemsProxy() {
			return null;
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.createPackage")]
		public byte[] createPackageProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getPackageDetails")]
		public byte[] getPackageDetailsProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getRecipientItems")]
		public byte[] getRecipientItemsProxy() {
			return null; 
		}
		[XmlRpcMethod("DotNetPkgServicesHandler.getRecipientPackage")]
		public byte[] getRecipientPackageProxy() {
			return null; 
		}
		/// <summary>
		/// A new call here follows the same pattern: a static wrapper that passes the bare name,
		/// and an attributed Proxy method that carries the name after DotNetPkgServicesHandler.
		/// </summary>
		[XmlRpcMethod("DotNetPkgServicesHandler.getRecipientPackageByUser")]
		public byte[] getRecipientPackageByUserProxy() {
			return null; 
		}

	}
}
