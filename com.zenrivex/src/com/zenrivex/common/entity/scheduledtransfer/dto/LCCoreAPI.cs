/*
 * Holds the data carriers, exception types, XML converters and small helpers used by the transfer
 * client and the web-service layer. Most classes are plain holders whose properties read and write
 * private fields, and whose constructors fill chosen subsets of those fields, leaving the rest at
 * their defaults. The WSException subclasses each report a fixed numeric code through
 * ExceptionCode, and LCMissingPermissionException can be built from MissingPermissionException so
 * that the permission id carries over. ListenerResponseDTO turns an escaped, encrypted one-line
 * server reply into five typed fields. TripleDes wraps a stream in a Triple DES CBC cipher keyed
 * from a passphrase padded or cut to 24 characters, and MD5Hash turns a string into an uppercase
 * hex MD5 digest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Collections;
using System.Text;

namespace com.zenrivex.common.entity.scheduledtransfer.dto
{
	/// <summary> Holds the restults of the getScheduledTransferEvents method call to the web service.
	/// 
	/// </summary>
	public class ScheduledTransferEventLogDTO
	{
		/// <summary>
		/// Each instance pairs a transfer-history id with one event's type and text, all three
		/// taken from the only constructor, so there is no empty instance; the setters can still
		/// overwrite any of them later.
		/// </summary>
		virtual public System.String Event
		{
			get
			{
				return event_Renamed;
			}
			
			set
			{
				this.event_Renamed = value;
			}
			
		}
		/// <summary>
		/// The setter stores any int; nothing here limits it to the EVENT_TYPE constants 1, 2 and
		/// 3, so a value such as 0 or 7 is kept as is.
		/// </summary>
		virtual public int EventLogTypeId
		{
			get
			{
				return eventLogTypeId;
			}
			
			set
			{
				this.eventLogTypeId = value;
			}
			
		}
		virtual public long TransferHistoryId
		{
			get
			{
				return transferHistoryId;
			}
			
			set
			{
				this.transferHistoryId = value;
			}
			
		}
		/// <summary> Constructor.
		/// 
		/// </summary>
		/// <param name="transferHistoryId">  
		/// </param>
		/// <param name="eventLogTypeId">  
		/// </param>
		/// <param name="event">  
		/// 
		/// </param>
		public ScheduledTransferEventLogDTO(long transferHistoryId, int eventLogTypeId, System.String event_Renamed)
		{
			this.transferHistoryId = transferHistoryId;
			this.eventLogTypeId = eventLogTypeId;
			this.event_Renamed = event_Renamed;
		}
		public const int EVENT_TYPE_INFO = 1;
		
		public const int EVENT_TYPE_WARNING = 2;
		
		public const int EVENT_TYPE_ERROR = 3;
		
		private const long serialVersionUID = 1L;
		
		private long transferHistoryId;
		private int eventLogTypeId;
		private System.String event_Renamed;
	}
}
namespace com.zenrivex.common.entity.collab.dto
{
	/// <summary> CollabDiscussionDTO.cs - Java object representing the collab_discussion object
	/// in the database.
	/// 
	/// </summary>
	public class CollabDiscussionDTO
	{
		/// <summary>
		/// The empty constructor sets nothing, so such an instance has every id at 0, a null
		/// Subject, Comment and Replies, and a Date equal to DateTime.MinValue.
		/// </summary>
		virtual public long CdId
		{
			get
			{
				return cdId;
			}
			
			set
			{
				this.cdId = value;
			}
			
		}
		
		virtual public long ParentCdId
		{
			get
			{
				return parentCdId;
			}
			
			set
			{
				this.parentCdId = value;
			}
			
		}
		
		virtual public long CollabId
		{
			get
			{
				return collabId;
			}
			
			set
			{
				this.collabId = value;
			}
			
		}
		
		/// <summary>
		/// FsoId has no setter, so the eight-argument constructor is the only way to give it a
		/// value; an instance made with the empty constructor always reports 0.
		/// </summary>
		public virtual long FsoId
		{
			get
			{
				return fsoId;
			}
			
		}
		
		virtual public System.String Comment
		{
			get
			{
				return comment;
			}
			
			set
			{
				this.comment = value;
			}
			
		}
		
		virtual public System.DateTime Date
		{
			get
			{
				return date;
			}
			
			set
			{
				this.date = value;
			}
			
		}
		
		/// <summary>
		/// Neither constructor fills Replies, so it stays null until the setter runs; the getter
		/// returns the stored list itself, so changes a caller makes to it show up in this object.
		/// </summary>
		virtual public System.Collections.ArrayList Replies
		{
			get
			{
				return replies;
			}
			
			set
			{
				this.replies = value;
			}
			
		}
		
		virtual public long ParticipantId
		{
			get
			{
				return participantId;
			}
			
			set
			{
				this.participantId = value;
			}
			
		}
		
		virtual public System.String Subject
		{
			get
			{
				return subject;
			}
			
			set
			{
				this.subject = value;
			}
			
		}
		
		/// <summary> Constructor.
		/// 
		/// </summary>
        public CollabDiscussionDTO()
		{
		}
		
		
		/// <summary> Constructor.
		/// 
		/// </summary>
		/// <param name="cdId">
		/// </param>
		/// <param name="parentCdId">
		/// </param>
		/// <param name="collabId">
		/// </param>
		/// <param name="fsoId">
		/// </param>
		/// <param name="participantId">
		/// </param>
		/// <param name="subject">
		/// </param>
		/// <param name="comment">
		/// </param>
		/// <param name="date">
		/// </param>
        public CollabDiscussionDTO(long cdId, long parentCdId, long collabId, long fsoId, long participantId, System.String subject, System.String comment, ref System.DateTime date)
		{
			this.cdId = cdId;
			this.parentCdId = parentCdId;
			this.collabId = collabId;
			this.fsoId = fsoId;
			this.participantId = participantId;
			this.subject = subject;
			this.comment = comment;
			// The ref on date makes callers pass a variable, but DateTime is a value type, so this
			// assignment stores a copy and later changes to the caller's variable do not reach
			// this object.
			this.date = date;
		}
		
		
		private const long serialVersionUID = 1L;
		
		private long cdId;
		
		private long parentCdId;
		
		private long collabId;
		private long fsoId;
		private long participantId;
		private System.String subject;
		private System.String comment;
		
		private System.DateTime date;
		private System.Collections.ArrayList replies;
		
	}
}
namespace com.zenrivex.api.transfer.exception
{
	/// <summary> This exception is thrown whenever the user doesn't have a valid permission to use a particular web service.
	/// </summary>
	public class LCMissingPermissionException : System.Exception
	{
		/// <summary>
		/// Neither constructor passes a message to System.Exception, so Message is the framework's
		/// default text and the permission id is the only data carried.
		/// </summary>
		virtual public int PermissionId
		{
			get
			{
				return permissionId;
			}
			
			set
			{
				this.permissionId = value;
			}
			
		}
		
		private const long serialVersionUID = - 2221937124405231491L;
		
		private int permissionId;
		
		
		/// <summary> Constructor.
		/// 
		/// </summary>
		/// <param name="permission">The permission id that is missing
		/// </param>
		public LCMissingPermissionException(int permission):base()
		{
			permissionId = permission;
		}
		
		/// <summary> Constructor.
		/// 
		/// </summary>
		/// <param name="mpe">
		/// </param>
        public LCMissingPermissionException(com.zenrivex.common.webservices.exceptions.MissingPermissionException mpe) : base()
		{
			// Copies the id out of the web-service exception; a null mpe throws
			// NullReferenceException here, and mpe is not kept as InnerException.
			this.permissionId = mpe.PermissionId;
		}
	}
}
namespace com.zenrivex.api.transfer.exception
{
	
	/// <summary> Exception class thrown when it is necessary to prevent the client
	/// from deleting the contents of a folder containing references to 
	/// file shares. AIOS-522
	/// 
	/// </summary>
	public class LCDeleteContainsSharesException : System.Exception
	{
		
		/// <summary>
		/// No extra state: the message constructor hands msg straight to System.Exception and the
		/// empty one leaves the default message.
		/// </summary>
		public LCDeleteContainsSharesException():base()
		{
		}
		
		/// <param name="msg">
		/// </param>
		public LCDeleteContainsSharesException(System.String msg):base(msg)
		{
		}
	}
}
namespace Xstream.Core.Converters
{
	using System;
    
	/// <summary>
	/// Writes the NullType marker as an empty element named null and reads any such element back as
	/// a C# null; the only state is the static type handle.
	/// </summary>
	public class NullConverter : IConverter
	{
		
		private static readonly System.Type __type = typeof(NullType);
		
		public void  Register(MarshalContext context)
		{
			// Registers this converter for NullType and aliases the name null to the same type,
			// the same name that ToXml writes.
			context.RegisterConverter(__type, this);
			context.Alias("null", __type);
		}
		
		public void  ToXml(System.Object value, System.Reflection.FieldInfo field, System.Xml.XmlTextWriter xml, MarshalContext context)
		{
			// Ignores value, field and context: the output is always one element named null with
			// empty text, whereas LongConverter goes through the context's start and end tag
			// helpers.
			xml.WriteElementString("null", System.String.Empty);
		}
		
		public object FromXml(System.Object parent, System.Reflection.FieldInfo field, System.Type type, System.Xml.XmlNode xml, MarshalContext context)
		{
			// Returns null whatever the node holds, so any content inside a null element is
			// dropped on reading.
			return null;
		}
	}
}
namespace Xstream.Core.Converters
{
	using System;
	
	
	/// <summary> This converter is a adaption of the int converter. It have been customized
	/// to support long values.
	/// </summary>
	public class LongConverter : IConverter
	{
		
		/// <summary>
		/// Type handle for System.Int64, shared by Register and the tag-writing calls in ToXml.
		/// </summary>
		private static readonly System.Type __type = typeof(System.Int64);
		
		/// <seealso cref="IConverter.Register"/>
		public void  Register(MarshalContext context)
		{
			// Registers for Int64 and aliases the name long to it, the same converter-plus-alias
			// pairing NullConverter uses.
			context.RegisterConverter(__type, this);
			context.Alias("long", __type);
		}
		
		/// <seealso cref="IConverter.ToXml"/>
		public void  ToXml(System.Object value, System.Reflection.FieldInfo field, System.Xml.XmlTextWriter xml, MarshalContext context)
		{
			// No element name is passed here; the context derives the tags from Int64 and the
			// field, and the value's text goes between them.
			context.WriteStartTag(__type, field, xml);
			// value.ToString() on a boxed long gives its decimal digits, e.g. 1234567890123
			// becomes "1234567890123"; a null value throws NullReferenceException here.
			xml.WriteString(value.ToString());
			context.WriteEndTag(__type, field, xml);
		}
		
		/// <seealso cref="IConverter.FromXml"/>
		public object FromXml(System.Object parent, System.Reflection.FieldInfo field, System.Type type, System.Xml.XmlNode xml, MarshalContext context)
		{
			// Parses the node's whole inner text as a long; empty or non-numeric text throws
			// FormatException, and a number beyond the Int64 range, such as 9223372036854775808,
			// throws OverflowException.
			return System.Int64.Parse(xml.InnerText);
		}
	}
}
namespace com.zenrivex.common.entity.storage.dto
{
	
	/// <summary> Data object representing the storage table.</summary>
	public class StorageDTO
	{
		/// <summary>
		/// With the empty constructor every number is 0, every string null and CreateDate
		/// DateTime.MinValue; StatusId 0 matches none of the STATUS constants, which are 43, 44,
		/// 45, 48 and 52.
		/// </summary>
		virtual public long StorageId
		{
			get
			{
				return storageId;
			}
			
			set
			{
				this.storageId = value;
			}
			
		}
		virtual public System.String TransactionId
		{
			get
			{
				return transactionId;
			}
			
			set
			{
				this.transactionId = value;
			}
			
		}
		virtual public long UserId
		{
			get
			{
				return userId;
			}
			
			set
			{
				this.userId = value;
			}
			
		}
		virtual public System.String Name
		{
			get
			{
				return name;
			}
			
			set
			{
				this.name = value;
			}
			
		}
		virtual public System.DateTime CreateDate
		{
			get
			{
				return createDate;
			}
			
			set
			{
				this.createDate = value;
			}
			
		}
		virtual public int ServerId
		{
			get
			{
				return serverId;
			}
			
			set
			{
				this.serverId = value;
			}
			
		}
		virtual public int CryptoId
		{
			get
			{
				return cryptoId;
			}
			
			set
			{
				this.cryptoId = value;
			}
			
		}
		virtual public System.String CryptoClass
		{
			get
			{
				return cryptoClass;
			}
			
			set
			{
				this.cryptoClass = value;
			}
			
		}
		virtual public int CompressionId
		{
			get
			{
				return compressionId;
			}
			
			set
			{
				this.compressionId = value;
			}
			
		}
		virtual public int StatusId
		{
			get
			{
				return statusId;
			}
			
			set
			{
				this.statusId = value;
			}
			
		}
		
		/// <summary> status shipped</summary>
		public const int STATUS_SHIPPED = 43;
		
		/// <summary> status incomplete</summary>
		public const int STATUS_INCOMPLETE = 44;
		
		/// <summary> status ready</summary>
		public const int STATUS_READY = 45;
		
		/// <summary> status deleted</summary>
		public const int STATUS_DELETED = 48;
		
		/// <summary> status shipping</summary>
		public const int STATUS_SHIPPING = 52;
		
		/// <summary> Constructor.</summary>
		public StorageDTO()
		{
		}
		
		/// <summary> Constructor</summary>
		public StorageDTO(System.String transactionId, long userId, System.String name, ref System.DateTime createDate, int serverId, int cryptoId, System.String cryptoClass, int compressionId, int statusId)
		{
			// This constructor fills everything except StorageId, which keeps 0 until the setter
			// runs; the other constructor takes storageId first and sets it too.
			this.transactionId = transactionId;
			this.userId = userId;
			this.name = name;
			this.createDate = createDate;
			this.serverId = serverId;
			this.cryptoId = cryptoId;
			this.cryptoClass = cryptoClass;
			this.compressionId = compressionId;
			this.statusId = statusId;
		}
		
		/// <summary> Constructor</summary>
		public StorageDTO(long storageId, System.String transactionId, long userId, System.String name, ref System.DateTime createDate, int serverId, int cryptoId, System.String cryptoClass, int compressionId, int statusId)
		{
			this.storageId = storageId;
			this.transactionId = transactionId;
			this.userId = userId;
			this.name = name;
			this.createDate = createDate;
			this.serverId = serverId;
			this.cryptoId = cryptoId;
			this.cryptoClass = cryptoClass;
			this.compressionId = compressionId;
			this.statusId = statusId;
		}
		
		private long storageId;
		
		private System.String transactionId;
		private long userId;
		private System.String name;
		private System.DateTime createDate;
		private int serverId;
		private int cryptoId;
		private System.String cryptoClass;
		private int compressionId;
		private int statusId;
	}
}
namespace com.zenrivex.common.entity.pkg.dto
{
	/// <summary>
	/// Filled only through setters: the single constructor sets nothing, so PackageID and Cost
	/// start at 0 and RecipientEmail at null.
	/// </summary>
	public class PackageExpiredDTO
	{
		virtual public long PackageID
		{
			get
			{
				return packageID;
			}
			
			set
			{
				packageID = value;
			}
			
		}
		
		virtual public System.String RecipientEmail
		{
			get
			{
				return recipientEmail;
			}
			
			set
			{
				recipientEmail = value;
			}
			
		}
		
		/// <summary>
		/// Cost is a double, so an amount such as 0.1 is held as the nearest binary fraction rather
		/// than exactly.
		/// </summary>
		virtual public double Cost
		{
			get
			{
				return cost;
			}
			
			set
			{
				cost = value;
			}
			
		}
		
		private long packageID;
		private System.String recipientEmail;
		private double cost;
		
		public PackageExpiredDTO()
		{
		}
	}
}
namespace com.zenrivex.common.entity.emailaddress.dto
{
	/// <summary> EmailAddressDTO.cs - Java object representing an Email address.
	/// 
	/// </summary>
	public class EmailAddressDTO
	{
		/// <summary>
		/// The empty constructor sets nothing, so a new instance has StatusId 0, which equals
		/// STATUS_INACTIVE, and Primary false.
		/// </summary>
		virtual public long EmailAddressId
		{
			get
			{
				return emailAddressId;
			}
			
			set
			{
				emailAddressId = value;
			}
			
		}
		
		virtual public long UserId
		{
			get
			{
				return userId;
			}
			
			set
			{
				userId = value;
			}
			
		}
		
		virtual public System.String EmailAddress
		{
			get
			{
				return emailAddress;
			}
			
			set
			{
				emailAddress = value;
			}
			
		}
		
		virtual public bool Primary
		{
			get
			{
				return primary;
			}
			
			set
			{
				primary = value;
			}
			
		}
		
		virtual public int StatusId
		{
			get
			{
				return statusId;
			}
			
			set
			{
				statusId = value;
			}
			
		}
		
		virtual public System.String ConfirmationCode
		{
			get
			{
				return confirmationCode;
			}
			
			set
			{
				confirmationCode = value;
			}
			
		}
		
		/// <summary> Constructor.
		/// 
		/// </summary>
		/// <param name="userId">
		/// </param>
		/// <param name="emailAddress">
		/// </param>
		/// <param name="primary">
		/// </param>
		/// <param name="statusId">
		/// </param>
		/// <param name="confirmationCode">
		/// </param>
		public EmailAddressDTO(long userId, System.String emailAddress, bool primary, int statusId, System.String confirmationCode)
		{
			// The five-argument constructor leaves EmailAddressId at 0 until the setter assigns
			// it.
			this.userId = userId;
			this.emailAddress = emailAddress;
			this.primary = primary;
			this.statusId = statusId;
			this.confirmationCode = confirmationCode;
		}
		
		/// <summary> Constructor.</summary>
		public EmailAddressDTO()
		{
		}
		
		/// <summary>
		/// Status codes run 0 to 2; the StatusId setter stores any int without checking against
		/// them.
		/// </summary>
		public const int STATUS_INACTIVE = 0;
		
		public const int STATUS_ACTIVE = 1;
		
		public const int STATUS_DELETED = 2;
		
		private const long serialVersionUID = 1L;
		
		private long emailAddressId;
		
		private long userId;
		
		private System.String emailAddress;
		
		private bool primary;
		
		private int statusId;
		
		private System.String confirmationCode;
	}
}
namespace com.zenrivex.common.webservices.exceptions
{
	
	/// <summary> Exception to use if the web service attempted assumes a product not active.
	/// 
	/// </summary>
	public class InactiveProductException:WSException
	{
		/// <summary>
		/// Overrides WSException.ExceptionCode with the fixed value 4, the same for every instance
		/// whichever constructor built it.
		/// </summary>
		override public int ExceptionCode
		{
			get
			{
				return 4;
			}
			
		}
		
		virtual public System.String Url
		{
			get
			{
				return url;
			}
			
			set
			{
				this.url = value;
			}
			
		}
		
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Starts as an empty string, so Url is not null unless a caller sets null explicitly; only
		/// the message-and-url constructor assigns it.
		/// </summary>
		private System.String url = "";
		
		public InactiveProductException():base()
		{
		}
		
		/// <param name="msg">
		/// </param>
		public InactiveProductException(System.String msg):base(msg)
		{
		}
		
		/// <param name="msg">
		/// </param>
		/// <param name="url">
		/// </param>
		public InactiveProductException(System.String msg, System.String url):base(msg)
		{
			// Goes through the virtual Url setter rather than the field, so a subclass that
			// overrides Url sees this assignment during construction.
			Url = url;
		}
		
		/// <param name="message">
		/// </param>
		/// <param name="cause">
		/// </param>
		public InactiveProductException(System.String message, System.Exception cause):base(message, cause)
		{
		}
	}
}
namespace com.zenrivex.listener.dto
{
	
	/// <summary> response posted back from the server indicating the results of a given check on a file.</summary>
	public class ListenerResponseDTO
	{
		/// <summary>
		/// All five properties are filled by fromQueryString from one decrypted reply; a directly
		/// constructed instance has false flags, zero numbers and a null NewFileName until set.
		/// </summary>
		virtual public bool CrcMatch
		{
			get
			{
				return crcMatch;
			}
			
			set
			{
				this.crcMatch = value;
			}
			
		}
		virtual public long FileSizeOnServer
		{
			get
			{
				return fileSizeOnServer;
			}
			
			set
			{
				this.fileSizeOnServer = value;
			}
			
		}
		virtual public long Crc
		{
			get
			{
				return crc;
			}
			
			set
			{
				this.crc = value;
			}
			
		}
		virtual public bool FileExists
		{
			get
			{
				return fileExists;
			}
			
			set
			{
				this.fileExists = value;
			}
			
		}
		virtual public System.String NewFileName
		{
			get
			{
				return newFileName;
			}
			
			set
			{
				this.newFileName = value;
			}
			
		}
		/// <summary> composes a response given an input stream (coming from HTTP connection) This is encrypted by the server
		/// and decrypted here.
		/// 
		/// </summary>
		/// <param name="inputStream">
		/// </param>
		/// <returns> listenerResponse containing all the information coming from server.
		/// 
		/// </returns>
		/// <throws>  IOException if there is trouble decrypting file. </throws>
		public static ListenerResponseDTO fromInputStream(System.IO.Stream inputStream)
		{
			// Reads only the first line, up to a line break, and ignores the rest; the reader is
			// not closed here, so the stream stays open for the caller.
			System.IO.StreamReader r = new System.IO.StreamReader(inputStream);
			// At end of stream ReadLine returns null, and decodeURL then throws
			// NullReferenceException when it calls Replace.
			System.String queryString = r.ReadLine();
			return fromQueryString(queryString);
		}
		
		/// <summary> sometimes there are funny characters within the Query string. This method decodes them properly.
		/// 
		/// </summary>
		/// <param name="url">
		/// </param>
		/// <returns> decoded url.
		/// 
		/// </returns>
		private static System.String decodeURL(System.String url)
		{
			// fix the common escaped characters.
			System.String decodedURL = url.Replace("%2b", "+");
			// Undoes just three escapes, in both letter cases: %2B to +, %2F to / and %3D to =;
			// any other percent sequence such as %20 stays as is, so ab%2Fcd%3d becomes ab/cd=.
			decodedURL = decodedURL.Replace("%2B", "+");
			decodedURL = decodedURL.Replace("%2F", "/");
			decodedURL = decodedURL.Replace("%2f", "/");
			decodedURL = decodedURL.Replace("%3d", "=");
			return decodedURL.Replace("%3D", "=");
		}
		
		/// <summary> internal builder method that composes the response from queryString.
		/// 
		/// </summary>
		/// <param name="queryString">
		/// </param>
		/// <returns> ListenerResponse
		/// 
		/// </returns>
		/// <throws>  IOException is trouble decrypting queryString. </throws>
		private static ListenerResponseDTO fromQueryString(System.String queryString)
		{
			// Order matters: the escapes are undone first so that DES_decrypt receives the text
			// with +, / and = restored, and only the decrypted text is split into fields.
			ListenerResponseDTO listenerResponse = new ListenerResponseDTO();
			
			// parse the query string.
			System.String decodedQueryString = decodeURL(queryString);
			System.String decypheredQueryString = com.zenrivex.common.application.util.SecurityHelper.DES_decrypt(decodedQueryString);
			System.String[] delimitedStrings = new System.String[5];
			// Peels off four fields, each ending at the next |:> marker; after each pass the
			// marker and everything before it are cut away, and whatever remains after the fourth
			// pass becomes the fifth field, so that field may itself contain |:>.
			for (int i = 0; i < 4; i++)
			{
				// If a marker is missing, IndexOf returns -1 and Substring(0, -1) throws
				// ArgumentOutOfRangeException, so a reply with fewer than four markers fails here.
				int delim = decypheredQueryString.IndexOf("|:>");
				System.String s = decypheredQueryString.Substring(0, (delim) - (0));
				delimitedStrings[i] = s;
				decypheredQueryString = decypheredQueryString.Substring(delim + 3);
			}
			// Worked example: true|:>false|:>2048|:>123456|:>report.txt yields FileExists true,
			// CrcMatch false, FileSizeOnServer 2048, Crc 123456 and NewFileName report.txt.
			delimitedStrings[4] = decypheredQueryString;
			
			// translate the strings to the caller object.
			listenerResponse.FileExists = delimitedStrings[0].Equals("true");
			// Both flags use exact, case-sensitive comparison with lowercase true, so True, TRUE
			// or 1 all read as false.
			listenerResponse.CrcMatch = delimitedStrings[1].Equals("true");
			// Size and CRC must be plain decimal longs; text such as 12a or an empty field throws
			// FormatException, and a number past the Int64 range throws OverflowException.
			listenerResponse.FileSizeOnServer = System.Int64.Parse(delimitedStrings[2]);
			listenerResponse.Crc = System.Int64.Parse(delimitedStrings[3]);
			// The fifth field is taken whole, so an empty tail gives an empty NewFileName rather
			// than null.
			listenerResponse.NewFileName = delimitedStrings[4];
			
			return listenerResponse;
		}
		/// <summary> empty constructor.</summary>
		public ListenerResponseDTO()
		{
		}
		
		private bool fileExists;
		private bool crcMatch;
		private long fileSizeOnServer;
		private long crc;
		private System.String newFileName;
	}
}
namespace com.zenrivex.common.application.util
{
	// The MD5Hash is an utility class for hashing strings.
	
	public class MD5Hash
	{
		/// <summary> Encrypt the given string.
		/// 
		/// </summary>
		/// <param name="arg">the string to be encrypted
		/// </param>
		/// <returns> the encrypted string
		/// 
		/// </returns>
		public static System.String encrypt(System.String arg)
		{
			// Converts the string to bytes with SupportClass.ToByteArray and hashes them; the
			// result is a one-way MD5 digest in hex, so arg cannot be recovered from it.
			return hashString(SupportClass.ToByteArray(arg));
		}
		
		/// <summary> For testing only.
		/// 
		/// </summary>
		/// <param name="args">the command line argument 
		/// 
		/// </param>
		[System.STAThread]
		public static void  Main(System.String[] args)
		{
			//test.
			System.Console.Out.WriteLine(encrypt(args[0]));
		}
		
		/// <summary> Hash the given bytes.
		/// 
		/// </summary>
		/// <param name="barray">the bytes to be hashed
		/// </param>
		/// <returns> the hashed string
		/// 
		/// </returns>
		private static System.String hashString(byte[] barray)
		{
			// Starts empty and is replaced only on success, so any exception in the digest steps
			// makes the method return an empty string instead of throwing.
			System.String result = "";
			
			try
			{
				// A new digest object is made for each call and fed the whole input in one Update
				// before DigestData yields the hash bytes.
				SupportClass.MessageDigestSupport MD = SupportClass.MessageDigestSupport.GetInstance("MD5");
				MD.Update(SupportClass.ToByteArray(barray));
				byte[] hash = MD.DigestData();
				// An MD5 digest is 16 bytes, so asHex returns 32 characters.
				result = asHex(hash);
			}
			catch (System.Exception)
			{
			}
			
			return result;
		}
		
		/// <summary> Convert the given array of bytes to a <code>String</code> object
		/// 
		/// </summary>
		/// <param name="hash">the raw bytes
		/// </param>
		/// <returns> the <code>String</code> representation of the bytes
		/// 
		/// </returns>
		private static System.String asHex(byte[] hash)
		{
			// Capacity is two characters per byte, the exact length of the result.
			System.Text.StringBuilder buf = new System.Text.StringBuilder(hash.Length * 2);
			int i;
			
			for (i = 0; i < hash.Length; i++)
			{
				// hash[i] & 255 gives the byte as an int from 0 to 255; values below 16 print as
				// one hex digit, so a leading 0 keeps every byte at two characters, e.g. 0x0A
				// gives 0 then a and 0x3F gives 3f.
				if ((hash[i] & 255) < 16)
					buf.Append("0");
				buf.Append(System.Convert.ToString(hash[i] & 255, 16));
			}
			// Convert.ToString in base 16 emits lowercase digits, so ToUpper makes the whole
			// string uppercase, e.g. 0a3f becomes 0A3F.
			return buf.ToString().ToUpper();
		}
	}
}
namespace com.zenrivex.api.transfer.plugin
{
	
	/// <summary> class TripleDes
	/// 
	/// this class is an implementation of the LCCryptoPluginInterface interface. 
	/// 
	/// </summary>
	public class TripleDes : LCCryptoPluginInterface
	{
		
		/// <summary>
		/// Holds no fields; each encrypt or decrypt call builds its own cipher from the passphrase,
		/// so calls do not affect one another.
		/// </summary>
		public TripleDes()
		{
		}
		
		public virtual System.Security.Cryptography.CryptoStream encrypt(System.IO.Stream in_Renamed, System.IO.Stream out_Renamed, System.String passPhrase)
		{
			// The returned CryptoStream encrypts what the caller writes into it and forwards
			// cipher text to out_Renamed; the last padded block is written only when the caller
			// calls FlushFinalBlock or disposes the stream.
			return getCipher(out_Renamed, System.Security.Cryptography.CryptoStreamMode.Write, passPhrase);
		}
		
		public virtual System.Security.Cryptography.CryptoStream decrypt(System.IO.Stream in_Renamed, System.IO.Stream out_Renamed, System.String passPhrase)
		{
			// The returned stream decrypts as the caller reads, pulling cipher text from
			// in_Renamed; a different passphrase gives a different key, so the output is garbled
			// and the final padding check normally throws CryptographicException.
			return getCipher(in_Renamed, System.Security.Cryptography.CryptoStreamMode.Read, passPhrase);
		}
		
		private System.Security.Cryptography.CryptoStream getCipher(System.IO.Stream baseStream, System.Security.Cryptography.CryptoStreamMode mode, System.String passPhrase)
		{
			// Eight bytes, the Triple DES block size, passed as the CBC initialization vector to
			// both the encryptor and the decryptor, so the two directions use the same vector.
			byte[] salt = new byte[]{ (byte) (0), (byte) (0), (byte) (0), (byte) (0), (byte) (0), (byte) (0), (byte) (0), (byte) (0)};
			
			// A null passphrase is treated as empty, so it ends up as the whole padding string
			// below.
			if (passPhrase == null)
				passPhrase = "";
			
			// Longer passphrases are cut to their first 24 characters, so two phrases that agree
			// in those characters give the same key.
			if (passPhrase.Length > 24)
			{
				passPhrase = passPhrase.Substring(0, (24) - (0));
			}
			
			System.String padString;
			
			// Shorter passphrases are filled from the start of padString up to 24 characters; a
			// 6-character phrase, for example, gets the first 18 characters of padString appended.
			if (passPhrase.Length < 24)
			{
				padString = "qwertyuiopasdfghjklzxcvb";
				passPhrase += padString.Substring(0, 24 - passPhrase.Length);
			}
			
			System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
			// CBC with PKCS7 padding makes cipher text a multiple of 8 bytes and adds a whole
			// extra block when the plain text already is one, so 16 bytes of input become 24.
			des.Mode = System.Security.Cryptography.CipherMode.CBC;
			des.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
			
			System.Security.Cryptography.CryptoStream cstream;
			if (mode == System.Security.Cryptography.CryptoStreamMode.Read)
			{
				// The key is the UTF-8 bytes of the 24-character string, which is 24 bytes when
				// every character is ASCII; characters outside ASCII take more than one byte and
				// change the key length.
				cstream = new System.Security.Cryptography.CryptoStream(baseStream, des.CreateDecryptor(System.Text.Encoding.UTF8.GetBytes(passPhrase), salt), mode);
			}
			else
			{
				cstream = new System.Security.Cryptography.CryptoStream(baseStream, des.CreateEncryptor(System.Text.Encoding.UTF8.GetBytes(passPhrase), salt), mode);
			}
			return cstream;
		}
	}
}
namespace com.zenrivex.api.transfer.exception
{
	
	/// <summary>
	/// Carries nothing beyond the optional message it hands to System.Exception.
	/// </summary>
	public class LCTransferCancelledException:System.Exception
	{
		public LCTransferCancelledException():base()
		{
		}
		
		/// <param name="msg">
		/// </param>
		public LCTransferCancelledException(System.String msg):base(msg)
		{
		}
	}
}
namespace com.zenrivex.api.transfer.exception
{
	/// <summary> This class provides a 
	/// <code>Throwable</code>
	/// wrapper
	/// for organization specific exceptions (<code>WSException</code>,
	/// <code>SosHttpException</code>, etc.). The server-side code should catch all
	/// checked and unknown exceptions and wrap them into <code>LCException</code>
	/// before re-throwing them to the API Client code. <code>LCException</code>
	/// is an unchecked exception.
	/// </summary>
	/// <seealso cref="com.zenrivex.common.webservices.exceptions.WSException.ExceptionCode">
	/// </seealso>
	public class LCException : System.Exception
	{
		/// <summary>
		/// All three constructors forward to System.Exception; the cause-only form reuses t.Message
		/// as its own message, so a null t throws NullReferenceException while the base arguments
		/// are evaluated.
		/// </summary>
		private const long serialVersionUID = - 1958378808648693976L;
		
		/// <summary> Constructor that has a message and refers to an underlying cause
		/// 
		/// </summary>
		/// <param name="t">the underlying a cause for this exception.
		/// 
		/// </param>
		public LCException(System.Exception t) : base(t.Message, t)
		{
		}
		
		/// <summary> Constructor that just takes a detailed message.
		/// 
		/// </summary>
		/// <param name="msg">a message string.
		/// 
		/// </param>
		public LCException(System.String msg) : base(msg)
		{
		}
		
		/// <param name="msg">the detailed message.
		/// 
		/// </param>
		/// <param name="t">a throwable cause of this exception.
		/// </param>
		public LCException(System.String msg, System.Exception t) : base(msg, t)
		{
		}
	}
}
namespace com.zenrivex.api.transfer.dto
{
	
	/// <summary>
	/// Fields are internal rather than private, so code in the same assembly can set them directly
	/// without the virtual properties; the empty constructor leaves them at 0, null and
	/// DateTime.MinValue.
	/// </summary>
	public class LCEventLogDTO
	{
		virtual public long EventLogId
		{
			get
			{
				return eventLogId;
			}
			
			set
			{
				this.eventLogId = value;
			}
			
		}
		
		virtual public System.DateTime EventDate
		{
			get
			{
				return eventDate;
			}
			
			set
			{
				this.eventDate = value;
			}
			
		}
		
		virtual public long UserId
		{
			get
			{
				return userId;
			}
			
			set
			{
				this.userId = value;
			}
			
		}
		
		virtual public System.String TransactionId
		{
			get
			{
				return transactionId;
			}
			
			set
			{
				this.transactionId = value;
			}
			
		}
		
		virtual public System.String Message
		{
			get
			{
				return message;
			}
			
			set
			{
				this.message = value;
			}
			
		}
		
		virtual public System.String IpAddress
		{
			get
			{
				return ipAddress;
			}
			
			set
			{
				this.ipAddress = value;
			}
			
		}
		
		virtual public System.String UserAgent
		{
			get
			{
				return userAgent;
			}
			
			set
			{
				this.userAgent = value;
			}
			
		}
		
		/// <summary>
		/// No range check on the type id; a new instance reports 0.
		/// </summary>
		virtual public int EventLogTypeId
		{
			get
			{
				return eventLogTypeId;
			}
			
			set
			{
				this.eventLogTypeId = value;
			}
			
		}
		
		public LCEventLogDTO()
		{
		}
		
		internal long eventLogId;
		internal int eventLogTypeId;
		internal System.DateTime eventDate;
		internal long userId;
		internal System.String transactionId;
		internal System.String message;
		internal System.String ipAddress;
		internal System.String userAgent;
	}
}
namespace com.zenrivex.common.webservices.exceptions
{
	
	/// <summary> Exception to use if the web service used has no package(s) to send.
	/// 
	/// </summary>
	public class NoFilesToSendException:WSException
	{
		/// <summary>
		/// Fixed code 17 returned for every instance in place of WSException's ExceptionCode.
		/// </summary>
		override public int ExceptionCode
		{
			get
			{
				return 17;
			}
			
		}
		
		private const long serialVersionUID = 1L;
		
		/// <summary> Empty constructor.</summary>
		public NoFilesToSendException():base()
		{
		}
		
		/// <summary> Message constructor.
		/// 
		/// </summary>
		/// <param name="msg">
		/// </param>
		public NoFilesToSendException(System.String msg):base(msg)
		{
		}
		
		/// <summary> Composite constructor.
		/// 
		/// </summary>
		/// <param name="message">
		/// </param>
		/// <param name="cause">
		/// </param>
		public NoFilesToSendException(System.String message, System.Exception cause):base(message, cause)
		{
		}
	}
}
namespace com.zenrivex.common.webservices.exceptions
{
	
	/// <summary> This exception is thrown whenever the user doesn't have a valid 
	/// permission to use a particular web service.
	/// 
	/// </summary>
	public class MissingPermissionException:WSException
	{
		/// <summary>
		/// Fixed code 15 returned for every instance, whichever constructor was used.
		/// </summary>
		override public int ExceptionCode
		{
			get
			{
				return 15;
			}
			
		}
		
		virtual public int PermissionId
		{
			get
			{
				return permissionId;
			}
			
			set
			{
				this.permissionId = value;
			}
			
		}
		
		private const long serialVersionUID = 4522820278973100917L;
		
		/// <summary>
		/// Set only by the int constructor or the setter; the empty constructor leaves it at 0.
		/// </summary>
		private int permissionId;
		
		/// <summary> Empty constructor.
		/// 
		/// </summary>
		public MissingPermissionException():base()
		{
		}
		
		/// <param name="permission">The permission id that is missing
		/// </param>
		public MissingPermissionException(int permission):base()
		{
			permissionId = permission;
		}
	}
}
namespace com.zenrivex.common.webservices.exceptions
{
	
	/// <summary> Exception class thrown when it is necessary to prevent the client
	/// from deleting the contents of a folder containing references to 
	/// file shares. AIOS-522
	/// 
	/// </summary>
	public class DeleteContainsSharesException:WSException
	{
		/// <summary>
		/// Does not override ExceptionCode, unlike the other WSException subclasses here, so it
		/// reports whatever WSException itself returns.
		/// </summary>
		private const long serialVersionUID = 1L;
		
		public DeleteContainsSharesException():base()
		{
		}
		
		/// <param name="msg">
		/// </param>
		public DeleteContainsSharesException(System.String msg):base(msg)
		{
		}
		
		/// <param name="message">
		/// </param>
		/// <param name="cause">
		/// </param>
		public DeleteContainsSharesException(System.String message, System.Exception cause):base(message, cause)
		{
		}
	}
}
namespace com.zenrivex.common.entity.permission.dto
{
	
	/// <summary> Data object class for PermissionDTO.java. 
	/// A transfer object used to pass permissions to the server.
	/// </summary>
	public class PermissionDTO
	{
		/// <summary>
		/// The setter stores any int, and the empty constructor leaves 0, which matches none of the
		/// twelve PERMISSION constants 1 to 12.
		/// </summary>
		virtual public int PermissionId
		{
			get
			{
				return permissionId;
			}
			
			set
			{
				this.permissionId = value;
			}
			
		}
		
		/// <summary> Send packages.
		/// 
		/// </summary>
		public const int PERMISSION_SEND_PACKAGES = 1;
		
		/// <summary> Receive packages.</summary>
		public const int PERMISSION_RECEIVE_PACKAGES = 2;
		
		/// <summary> Store content.</summary>
		public const int PERMISSION_STORE_CONTENT = 3;
		
		/// <summary> Schedule file transfers.</summary>
		public const int PERMISSION_SCHEDULE_TRANSFERS = 4;
		
		/// <summary> Manage addres book.</summary>
		public const int PERMISSION_MANAGE_ADDRESSBOOK = 5;
		
		/// <summary> Modify username/password.</summary>
		public const int PERMISSION_MODIFY_USERNAME = 6;
		
		/// <summary> Manage billing.</summary>
		public const int PERMISSION_MANAGE_BILLING = 7;
		
		/// <summary> Modify pricing plan.</summary>
		public const int PERMISSION_MODIFY_PRICINGPLAN = 8;
		
		/// <summary> Manage users.</summary>
		public const int PERMISSION_MANAGE_USERS = 9;
		
		/// <summary> Manage subadmins.</summary>
		public const int PERMISSION_MANAGE_SUBADMINS = 10;
		
		/// <summary> Manage superadmins.</summary>
		public const int PERMISSION_MANAGE_SUPERADMINS = 11;
		
		/// <summary> Manage subgroups. NOTE : Superadmin is synonymous with groupadmin.</summary>
		public const int PERMISSION_MANAGE_SUBGROUPS = 12;
		
		private const long serialVersionUID = 1L;
		
		private int permissionId;
		
		/// <summary> Constructor.</summary>
		public PermissionDTO()
		{
		}
		
		/// <summary> Constructor.
		/// 
		/// </summary>
		/// <param name="permissionId">
		/// </param>
		public PermissionDTO(int permissionId)
		{
			this.permissionId = permissionId;
		}
	}
}
namespace com.zenrivex.common.entity.organization.dto
{
	
	/// <summary> A transfer object used to pass organization details to the server.</summary>
	public class OrganizationDTO
	{
		/// <summary>
		/// Each of the four constructors fills a different subset of fields; anything a constructor
		/// skips stays at 0, null or DateTime.MinValue until a setter runs.
		/// </summary>
		virtual public long OrgId
		{
			get
			{
				return orgId;
			}
			
			set
			{
				this.orgId = value;
			}
			
		}
		
		virtual public long ParentId
		{
			get
			{
				return parentId;
			}
			
			set
			{
				this.parentId = value;
			}
			
		}
		
		/// <summary>
		/// OrgTypeId is a long while TYPE_CORP and TYPE_DEPT are ints; comparing them still works
		/// because an int widens to long.
		/// </summary>
		virtual public long OrgTypeId
		{
			get
			{
				return orgTypeId;
			}
			
			set
			{
				this.orgTypeId = value;
			}
			
		}
		
		virtual public System.String OrgName
		{
			get
			{
				return orgName;
			}
			
			set
			{
				this.orgName = value;
			}
			
		}
		
		virtual public long AddressId
		{
			get
			{
				return addressId;
			}
			
			set
			{
				this.addressId = value;
			}
			
		}
		
		virtual public System.DateTime CreateDate
		{
			get
			{
				return createDate;
			}
			
			set
			{
				this.createDate = value;
			}
			
		}
		
		virtual public int StatusId
		{
			get
			{
				return statusId;
			}
			
			set
			{
				this.statusId = value;
			}
			
		}
		
		virtual public int PlanId
		{
			get
			{
				return planId;
			}
			
			set
			{
				this.planId = value;
			}
			
		}
		
		virtual public com.zenrivex.common.entity.address.dto.AddressDTO PhysicalAddress
		{
			get
			{
				return physicalAddress;
			}
			
			set
			{
				this.physicalAddress = value;
			}
			
		}
		
		/// <returns> Returns the activeCreditCard.
		/// 
		/// </returns>
		virtual public com.zenrivex.common.entity.creditcard.dto.CreditCardDTO ActiveCreditCard
		{
			get
			{
				return activeCreditCard;
			}
			
			set
			{
				this.activeCreditCard = value;
			}
			
		}
		
		/// <returns> Returns the creditCards.
		/// 
		/// </returns>
		virtual public System.Collections.ArrayList CreditCards
		{
			// No constructor fills CreditCards, so it is null until set, and the getter returns
			// the stored list itself rather than a copy.
			get
			{
				return creditCards;
			}
			
			set
			{
				this.creditCards = value;
			}
			
		}
		
		virtual public int PromoCodeId
		{
			get
			{
				return promoCodeId;
			}
			
			set
			{
				this.promoCodeId = value;
			}
			
		}
		
		virtual public com.zenrivex.common.entity.user.dto.UserDTO PrimaryUser
		{
			get
			{
				return primaryUser;
			}
			
			set
			{
				this.primaryUser = value;
			}
			
		}
		
		virtual public long PreferenceId
		{
			get
			{
				return preferenceId;
			}
			
			set
			{
				this.preferenceId = value;
			}
			
		}
		
		virtual public System.String External_token_1
		{
			get
			{
				return external_token_1;
			}
			
			set
			{
				this.external_token_1 = value;
			}
			
		}
		
		virtual public System.String External_token_2
		{
			get
			{
				return external_token_2;
			}
			
			set
			{
				this.external_token_2 = value;
			}
			
		}
		
		virtual public System.String StatusValue
		{
			get
			{
				return statusValue;
			}
			
			set
			{
				this.statusValue = value;
			}
			
		}
		
		virtual public System.String OrgKey
		{
			get
			{
				return orgKey;
			}
			
			set
			{
				this.orgKey = value;
			}
			
		}
		
		/// <summary>
		/// Status codes run 0 to 5; a default instance has StatusId 0, which equals STATUS_ENTERED.
		/// </summary>
		public const int STATUS_ENTERED = 0;
		
		public const int STATUS_ACTIVE = 1;
		
		public const int STATUS_DELETED = 2;
		
		public const int STATUS_DISABLED = 3;
		
		public const int STATUS_SUSPENDED = 4;
		
		public const int STATUS_TERMINATED = 5;
		
		public const int TYPE_CORP = 1;
		
		public const int TYPE_DEPT = 2;
		
		private const long serialVersionUID = 1L;
		
		/// <summary> organization id</summary>
		private long orgId;
		
		/// <summary> organization key</summary>
		private System.String orgKey;
		
		/// <summary> parent id</summary>
		private long parentId;
		
		/// <summary> organization type id</summary>
		private long orgTypeId;
		
		/// <summary> organization name</summary>
		private System.String orgName;
		
		/// <summary> address id</summary>
		private long addressId;
		
		/// <summary> plan id</summary>
		private int planId;
		
		/// <summary> promo code id</summary>
		private int promoCodeId;
		
		/// <summary> create date</summary>
		private System.DateTime createDate;
		
		/// <summary> preference id</summary>
		private long preferenceId;
		
		/// <summary> status id</summary>
		private int statusId;
		
		/// <summary> status value</summary>
		private System.String statusValue;
		
		/// <summary> primary user object</summary>
		private com.zenrivex.common.entity.user.dto.UserDTO primaryUser;
		
		/// <summary> physical address</summary>
		private com.zenrivex.common.entity.address.dto.AddressDTO physicalAddress;
		
		/// <summary> active credit card</summary>
		private com.zenrivex.common.entity.creditcard.dto.CreditCardDTO activeCreditCard;
		
		/// <summary> credit card list</summary>
		private System.Collections.ArrayList creditCards;
		
		/// <summary> external token one</summary>
		private System.String external_token_1;
		
		/// <summary> external token two</summary>
		private System.String external_token_2;
		
		/// <summary> Constructor.</summary>
		public OrganizationDTO()
		{
		}
		
		
		/// <summary> Constructor for a Corporation id.
		/// 
		/// </summary>
		/// <param name="parentIdIn">- The parent id
		/// </param>
		/// <param name="orgTypeIdIn">- The org type id
		/// </param>
		/// <param name="orgNameIn">- The org name
		/// </param>
		/// <param name="addressIdIn">- The address id
		/// </param>
		/// <param name="planId">The plan id
		/// </param>
		public OrganizationDTO(long parentIdIn, long orgTypeIdIn, System.String orgNameIn, long addressIdIn, int planId)
		{
			// Sets parent, type, name, address and plan only, so OrgId, StatusId and PromoCodeId
			// stay 0.
			parentId = parentIdIn;
			orgTypeId = orgTypeIdIn;
			orgName = orgNameIn;
			addressId = addressIdIn;
			this.planId = planId;
		}
		
		
		/// <summary> Constructor for adding new org.
		/// 
		/// </summary>
		/// <param name="orgIdIn">
		/// </param>
		/// <param name="parentIdIn">
		/// </param>
		/// <param name="orgTypeIdIn">
		/// </param>
		/// <param name="orgNameIn">
		/// </param>
		/// <param name="addressIdIn">
		/// </param>
		/// <param name="primaryContactIdIn">
		/// </param>
		/// <param name="planId">the plan Id
		/// </param>
		/// <param name="promoCodeIdIn">
		/// </param>
		/// <param name="createDate">
		/// </param>
		/// <param name="statusId">
		/// </param>
		public OrganizationDTO(long orgIdIn, long parentIdIn, long orgTypeIdIn, System.String orgNameIn, long addressIdIn, long primaryContactIdIn, int planId, int promoCodeIdIn, ref System.DateTime createDate, int statusId)
		{
			// Sets ids, name, plan, promo code, date and status, but leaves PrimaryUser,
			// PhysicalAddress, OrgKey, StatusValue and both tokens null.
			orgId = orgIdIn;
			parentId = parentIdIn;
			orgTypeId = orgTypeIdIn;
			orgName = orgNameIn;
			addressId = addressIdIn;
			this.planId = planId;
			promoCodeId = promoCodeIdIn;
			this.createDate = createDate;
			this.statusId = statusId;
		}
		
		/// <summary> Constructor for deleting organizations.</summary>
		public OrganizationDTO(long orgIdIn, long parentIdIn, long orgTypeIdIn, System.String orgNameIn, long addressIdIn, ref System.DateTime createDate, int statusId)
		{
			// Like the previous constructor without plan and promo code, so PlanId and PromoCodeId
			// stay 0.
			orgId = orgIdIn;
			parentId = parentIdIn;
			orgTypeId = orgTypeIdIn;
			orgName = orgNameIn;
			addressId = addressIdIn;
			this.createDate = createDate;
			this.statusId = statusId;
		}
		
		/// <summary> Build from partial query. Useful for Lead Countries.
		/// 
		/// </summary>
		/// <param name="orgKeyIn">
		/// </param>
		/// <param name="orgNameIn">
		/// </param>
		/// <param name="orgIdIn">
		/// </param>
		public OrganizationDTO(System.String orgKeyIn, System.String orgNameIn, long orgIdIn)
		{
			// Only key, name and id are set; every other field keeps its default.
			orgKey = orgKeyIn;
			orgName = orgNameIn;
			orgId = orgIdIn;
		}
	}
}
