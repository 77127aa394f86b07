/*
 * Carries the details of a transfer package: transaction id, name, message, security phrase,
 * lifespan, status key, compression and encryption flags, and untyped lists of files and
 * recipients. Each property is a plain get/set over its field with no checks. Unset values stay at
 * their defaults: null strings and lists, zero lifespan and false flags.
 */
using System.Collections;
using com.zenrivex.api.transfer.exception;
namespace com.zenrivex.api.transfer.dto
{
	public class LCPkgDetailsDTO
	{
		virtual public string TransactionId
		{
			get
			{
				return transactionId;
			}
			
			set
			{
				transactionId = value;
			}
			
		}
		virtual public string Name
		{
			get
			{
				return name;
			}
			
			set
			{
				name = value;
			}
			
		}
		virtual public string Message
		{
			get
			{
				return message;
			}
			
			set
			{
				message = value;
			}
			
		}
		virtual public string SecurityPhrase
		{
			get
			{
				return securityPhrase;
			}
			
			set
			{
				securityPhrase = value;
			}
			
		}
		virtual public int LifeSpan
		{
			get
			{
				return lifeSpan;
			}
			
			set
			{
				lifeSpan = value;
			}
			
		}
		/// <summary>
		/// The setter keeps the list reference itself, so later changes made by the caller show
		/// through this property, and the reverse.
		/// </summary>
		virtual public ArrayList Files
		{
			get
			{
				return files;
			}
			
			set
			{
				files = value;
			}
			
		}
		virtual public ArrayList Recipients
		{
			get
			{
				return recipients;
			}
			
			set
			{
				recipients = value;
			}
			
		}
		virtual public string StatusKey
		{
			get
			{
				return statusKey;
			}
			set
			{
				statusKey = value;
			}
		}
		virtual public bool Compressed
		{
			get
			{
				return compressed;
			}
			set
			{
				compressed = value;
			}
		}
		virtual public bool Encrypted
		{
			get
			{
				return encrypted;
			}
			set
			{
				encrypted = value;
			}
		}
		private string transactionId;
		private string name;
		private string message;
		private string securityPhrase;
		private int lifeSpan;
		private string statusKey;
		private bool compressed;
		private bool encrypted;
		private ArrayList files;
		private ArrayList recipients;
	}
}
