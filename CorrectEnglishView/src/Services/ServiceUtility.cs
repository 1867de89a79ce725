/*
 * Turns a WebException into a ServiceException whose message and advice come from the
 * ErrorMessages string resources in the executing assembly. Every mapped status uses
 * WEB_CONN_FAILED as the message and Error severity, and the status only picks the advice key.
 */
using System.Net;
using System.Reflection;
using System.Resources;

namespace VelteVel.Services
{
	/// <summary>
	/// Summary description for ServiceUtility.
	/// </summary>
	public class ServiceUtility
	{
		public ServiceUtility()
		{

		}
		
		/// <summary>
		/// Advice by status: connection, name-resolution, keep-alive, closed-connection,
		/// proxy-resolution, protocol and unknown errors give CHECK_INET_FWALL_SETTINGS;
		/// length-limit, receive and protocol-violation errors give CORRUPT_RSPNS; cancelled and
		/// send failures give REQ_FAILED; secure-channel and trust failures give SEC_CONN_FAILED;
		/// Timeout gives CONN_TIME_OUT. Success and any status not listed return null, so callers
		/// must check before throwing.
		/// </summary>
		public static ServiceException ProcessWebError(WebException we, string strServiceName)
		{
			ServiceException ce = null;			
			// A new ResourceManager is built on each call; a key missing from the resources makes
			// GetString return null for that text.
			ResourceManager rm = new ResourceManager("VelteVel.Views.Resources.ErrorMessages", Assembly.GetExecutingAssembly());
			
			switch(we.Status)
			{
				case WebExceptionStatus.ConnectFailure:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CHECK_INET_FWALL_SETTINGS"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;
				case WebExceptionStatus.NameResolutionFailure:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CHECK_INET_FWALL_SETTINGS"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;
				case WebExceptionStatus.KeepAliveFailure:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CHECK_INET_FWALL_SETTINGS"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;					
				case WebExceptionStatus.ConnectionClosed:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CHECK_INET_FWALL_SETTINGS"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;				
				// An oversized reply is treated as a bad response rather than a connection
				// problem, hence CORRUPT_RSPNS.
				case WebExceptionStatus.MessageLengthLimitExceeded:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CORRUPT_RSPNS"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;					
				case WebExceptionStatus.ProxyNameResolutionFailure:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CHECK_INET_FWALL_SETTINGS"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;				
				case WebExceptionStatus.ReceiveFailure:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CORRUPT_RSPNS"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;					
				case WebExceptionStatus.RequestCanceled:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("REQ_FAILED"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;					
				case WebExceptionStatus.SecureChannelFailure:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("SEC_CONN_FAILED"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;					
				case WebExceptionStatus.SendFailure:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("REQ_FAILED"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;					
				case WebExceptionStatus.ServerProtocolViolation:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CORRUPT_RSPNS"), 
						CException.SeverityLevel.Error,
						strServiceName);
					break;							
				// No exception object is made for Success; ce stays null.
				case WebExceptionStatus.Success:
					break;					
				case WebExceptionStatus.TrustFailure:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("SEC_CONN_FAILED"), 
						CException.SeverityLevel.Error, 
						strServiceName);
					break;				
				// Example: a request that outlives its timeout arrives with Status Timeout and
				// yields advice CONN_TIME_OUT with message WEB_CONN_FAILED.
				case WebExceptionStatus.Timeout:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CONN_TIME_OUT"), 
						CException.SeverityLevel.Error, 
						strServiceName);
					break;					
				// ProtocolError covers HTTP error replies such as 404 or 500 and still gets the
				// internet and firewall advice.
				case WebExceptionStatus.ProtocolError:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CHECK_INET_FWALL_SETTINGS"), 
						CException.SeverityLevel.Error, 
						strServiceName);
					break;				
				case WebExceptionStatus.UnknownError:
					ce = new ServiceException(rm.GetString("WEB_CONN_FAILED"),
						we, 
						rm.GetString("CHECK_INET_FWALL_SETTINGS"), 
						CException.SeverityLevel.Error, 
						strServiceName);
					break;						
			}
			return ce;						
		}
	}
}
