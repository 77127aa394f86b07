/*
 * Base for XML-RPC client proxies. callMethod invokes the server method with a Proxy suffix,
 * decodes the reply bytes as UTF-8 XML, deserializes them with the shared XStream and checks the
 * result against the proxy method's return type. Exceptions sent by the server are rethrown, and
 * transport failures are translated into web-service exceptions.
 */
using System;
using System.Net;
using System.Text;
using com.zenrivex.common.entity;
using com.zenrivex.common.entity.product;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.common.webservices;
using com.zenrivex.common.webservices.exceptions;
using Xstream.Core;
using CookComputing.XmlRpc;

namespace com.zenrivex.webservices.client
{
	/// <summary>
	/// Summary description for ClientBase.
	/// </summary>
	public class ClientBase : XmlRpcClientProtocol
	{
		protected internal static ProductVersionDTO productVersionDTO = null;
		/// <summary>
		/// Static, so one instance serves every call from every subclass.
		/// </summary>
		protected static XStream xStream = new XStream();

		/// <summary>
		/// methodName must name exactly one public method on targetProxy, because its return type
		/// is looked up by reflection after the call.
		/// </summary>
		protected static object callMethod(XmlRpcClientProtocol targetProxy, string methodName, WSParameters parameters)
		{
			object responseObject = null;
			try
			{
				// For example, methodName getUser calls the remote getUserProxy with the
				// parameters flattened into an object array, and the reply is raw bytes.
				byte[] responseBytes = (byte[]) targetProxy.Invoke(targetProxy, methodName + "Proxy", parameters.toObjectArray());
				responseObject = xStream.FromXml(decodeBytes(responseBytes));
				System.Type returnType = targetProxy.GetType().GetMethod(methodName).ReturnType;
				// Null results and void methods skip the type check.
				if (responseObject != null && returnType != typeof(void) && !returnType.IsInstanceOfType(responseObject))
				{
					// When the server sends an exception in place of the declared type, the
					// InvalidCastException handler below catches this and throws that object
					// itself.
					throw new InvalidCastException("responseObject is not an instance of " + returnType.Name );
				}
				if (responseObject != null && responseObject is WSException)
				{
					throwWSException((WSException) responseObject);
				}
			}
			catch (XmlRpcFaultException e)
			{
				// Faults are logged to the console, then rethrown as a WSException that keeps only
				// the fault string.
				Console.WriteLine(e);
				throw new WSException(e.FaultString);
			}
			catch (WebException e)
			{
				// Network failures surface as WebServicesUnavailableException with the same
				// message.
				throw new WebServicesUnavailableException(e.Message);
			}
			catch (InvalidCastException)
			{
				throw responseObject as Exception;
			}
			return responseObject;
		}

		///<summary>
		///   Converts the given bytes to a String using UTF-8
		///</summary>
		///<param name="bytes">The bytes to convert to a string</param>
		///<returns>The String identified by the input bytes</returns>
		protected static String decodeBytes(byte[] bytes)
		{
			// An empty array yields an empty string.
			return System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
		}

		///<summary>
		///   Converts the given String to a UTF-8 encoded byte array
		///</summary>
		///<param name="xml">The String to convert to bytes</param>
		///<returns>The bytes for the input String</returns>
		protected static byte[] encodeBytes(String xml)
		{
			return Encoding.UTF8.GetBytes(xml);
		}

		/// <summary>
		/// Every branch throws, so this never returns. GENERIC, BAD_PROPERTY_VALUE and unknown
		/// codes rethrow the object unchanged, and the rest throw it as the subtype that matches
		/// its code.
		/// </summary>
		private static void throwWSException(WSException wsException)
		{
			switch (wsException.ExceptionCode)
			{
				case WSError.GENERIC:
					throw wsException;
				case WSError.BAD_PROPERTY_VALUE:
					throw wsException;
				case WSError.CREDIT_CARD_VALIDATION:
					throw wsException as CreditCardValidationException;
				case WSError.DATA_INTEGRITY_VIOLATION:
					throw wsException as DataIntegrityException;
				case WSError.INACTIVE_PRODUCT:
					throw wsException as InactiveProductException;
				case WSError.INSUFFICIENT_STORAGE:
					throw wsException as InsufficientStorageException;
				case WSError.INVALID_PRODUCT_VERSION:
					throw wsException as InvalidProductVersionException;
				case WSError.INVALID_USER:
					throw wsException as InvalidUserException;
				case WSError.PACKAGE_ALREADY_DOWNLOADED:
					throw wsException as PackageAlreadyDownloadedException;
				case WSError.PACKAGE_DELETED:
					throw wsException as PackageDeletedException;
				case WSError.PACKAGE_EXPIRED:
					throw wsException as PackageExpiredException;
				case WSError.RESOURCE_UNAVAILABLE:
					throw wsException as ResourceUnavailableException;
				case WSError.WEB_SERVICES_UNAVAILABLE:
					throw wsException as WebServicesUnavailableException;
				case WSError.MULTIPLE_ORGS_RETURNED:
					throw wsException as MultipleOrgsReturnedException;
				case WSError.MAX_USERS_EXCEEDED:
					throw wsException as MaxUsersExceededException;
				case WSError.MISSING_PERMISSION:
					throw wsException as MissingPermissionException;
                case WSError.UNAUTHORIZED_ACCESS:
                    // The full name avoids a clash with System.UnauthorizedAccessException, which
                    // the using System directive also brings in.
                    throw wsException as com.zenrivex.common.webservices.exceptions.UnauthorizedAccessException;
                case WSError.NO_FILES_TO_SEND:
                    throw wsException as NoFilesToSendException;
                default:
					throw wsException;
			}
		}
	}
}
