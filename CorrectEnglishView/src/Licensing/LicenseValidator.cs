/*
 * Checks, registers and stores product licenses, and tracks a ten-day trial period for the
 * application. Registration asks a remote order service for a key, the list of purchased products
 * and the days left. It binds the result to one of the machine's network adapter addresses and
 * writes it as Rijndael-encrypted XML to a license file under the application data folder.
 * CheckLocal and CheckRemote later decrypt that file and compare its machine ID with the current
 * adapter addresses. The trial check reads TripleDES-encrypted install and last-access dates from
 * the registry. One shared instance holds the service client and connection setting, so
 * ConnectionSetting must be assigned before any remote call.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.GZip;
using VelteVel.ConnectionHelper;
using VelteVel.Services;
using VelteVel.Views;

namespace VelteVel.Licensing
{
	/// <summary>
	/// Validates, registers and stores product licenses.
	/// </summary>
	internal sealed class LicenseValidator
	{
		/// <summary>
		/// Endpoint and form key used only by SaveUserInfoToServer; the key is posted as the "key"
		/// form field.
		/// </summary>
		private const string USER_INFO_STORE_URL = "http://www.registration.example/registrant_data.html";
		private const string USER_INFO_STORE_KEY = "YOUR_USER_INFO_STORE_KEY";

		/// <summary>
		/// Win32 return codes of GetAdaptersInfo; GetMAC tests only ERROR_SUCCESS and
		/// ERROR_BUFFER_OVERFLOW, so every other code, ERROR_NO_DATA included, ends in a null
		/// result.
		/// </summary>
		private const uint ERROR_SUCCESS = 0;
		private const uint ERROR_NO_DATA = 232;
		private const uint ERROR_BUFFER_OVERFLOW = 111;

		/// <summary>
		/// Trial length in days, used by CheckTrialExpiration both for the time since install and
		/// for the stored last-access date.
		/// </summary>
		private const int EXPIRATION_TIME = 10;

		/// <summary>
		/// Result codes of CheckLocal and CheckRemote: LIC_VALID is the only positive value, zero
		/// means no license file, and every failure is negative.
		/// </summary>
		internal const int LIC_VALID = 1;
		internal const int ERR_LIC_MISSING = 0;
		internal const int ERR_LIC_ACCESS_ERROR = -1;
		internal const int ERR_LIC_INVALID = -2;
		internal const int ERR_LIC_EXPIRED = -3;
		internal const int ERR_LIC_MACHINE_NOT_IDENTIFIED = -4;
		internal const int ERR_LIC_DATE_MODIFIED = -5;
		internal const int ERR_LIC_REMOTE_CHECK_FAILED = -6;

		/// <summary>
		/// The trial resource holds a 24-byte TripleDES key followed by an 8-byte IV. The license
		/// resource is read at fixed byte offsets for the Rijndael key and IV. Both registry paths
		/// are under HKEY_CLASSES_ROOT and store encrypted dates in their default value.
		/// </summary>
		private const string TRIAL_KEY_RESOURCE = "VelteVel.Views.Resources.kilo";
		private const string LICENSE_KEY_RESOURCE = "VelteVel.Views.Resources.ImageCE.png";
		private const string INSTALL_DATE_REG_KEY = "CLSID\\{56603374-1DF8-4830-B350-67130BA5E8E1}";
		private const string ACCESS_DATE_REG_KEY = "CLSID\\{56603374-1DF8-4830-B350-67130BA5E8E1}\\InprocServer32";
		private const string LICENSE_FILE_NAME = "license.dat";

		/// <summary>
		/// Single shared instance handed out by CreateInstance; the constructor is private, so
		/// every caller shares m_Service and m_ConnectionSetting.
		/// </summary>
		private static readonly LicenseValidator m_Instance = new LicenseValidator();
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public TimeSpan RemainingTime;

		/// <summary>
		/// Localized texts for the exceptions thrown by SaveUserInfoToServer.
		/// </summary>
		private ResourceManager ResErrMessages = new ResourceManager("VelteVel.Views.Resources.ErrorMessages", Assembly.GetExecutingAssembly());
		/// <summary>
		/// Must be assigned before remote calls: CheckRemote and SaveUserInfoToServer throw when it
		/// is null, and the other remote methods pass it to Utility.SetServiceConnection.
		/// </summary>
		private ConnectionSetting m_ConnectionSetting = null;
		/// <summary>
		/// Web service client shared by all remote methods; each call reconfigures it through
		/// Utility.SetServiceConnection, and Url, Timeout and Abort act on it directly.
		/// </summary>
		private OrderAuthService m_Service = new OrderAuthService();

		/// <summary>
		/// Native adapter enumeration used by GetMAC; it fills the buffer with a linked list of
		/// adapter records and updates pOutBufLen with the size it needs.
		/// </summary>
		[DllImport("Iphlpapi.dll", EntryPoint = "GetAdaptersInfo")]
		private static extern uint GetAdaptersInfo(IntPtr pAdapterInfo, ref uint pOutBufLen);

		private LicenseValidator()
		{
		}

		/// <summary>
		/// Returns the same instance on every call.
		/// </summary>
		public static LicenseValidator CreateInstance()
		{
			return m_Instance;
		}

		public string Url
		{
			get
			{
				return m_Service.Url;
			}
		}

		public int Timeout
		{
			get
			{
				return m_Service.Timeout;
			}
			set
			{
				m_Service.Timeout = value;
			}
		}

		public ConnectionSetting ConnectionSetting
		{
			get
			{
				return m_ConnectionSetting;
			}
			set
			{
				m_ConnectionSetting = value;
			}
		}

		/// <summary>
		/// Cancels a running service call. The retry loops treat the resulting RequestCanceled
		/// status as a quiet stop: no retry and no exception, so the method returns whatever result
		/// it already had.
		/// </summary>
		public void Abort()
		{
			m_Service.Abort();
		}

		/// <summary>
		/// Marks the current proxy as failed when a timeout occurred on an automatically configured proxy.
		/// Returns true when the call should be retried.
		/// </summary>
		private bool RetryWithNextProxy(ConnectionUtility connUtil, WebException ex)
		{
			// Only a timeout through a PAC-script or auto-discovered proxy counts as retryable;
			// timeouts with other proxy types, and all other errors, return false so the caller
			// logs or rethrows.
			if (connUtil.ProxySetting != null && ex.Status == WebExceptionStatus.Timeout)
			{
				if (connUtil.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL || connUtil.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY)
				{
					// Passes false to MarkProxy for the service URL and the proxy that timed out,
					// then the caller loops and sets the connection up again.
					connUtil.MarkProxy(m_Service.Url, m_Service.Proxy, false);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gets its result from the decrypted license file alone, with no network call. An access
		/// error maps to ERR_LIC_ACCESS_ERROR, a missing file to ERR_LIC_MISSING, and any
		/// decryption or parsing failure to ERR_LIC_INVALID.
		/// </summary>
		public int CheckLocal(out LicInfo li)
		{
			int result = ERR_LIC_MISSING;
			li = null;
			try
			{
				li = GetAuthenticationKey();
			}
			catch (SecurityException)
			{
				result = ERR_LIC_ACCESS_ERROR;
				li = null;
			}
			catch (FileNotFoundException)
			{
				result = ERR_LIC_MISSING;
				li = null;
			}
			catch (Exception)
			{
				result = ERR_LIC_INVALID;
				li = null;
			}

			// li is also null when GetAuthenticationKey finds no application data path; the result
			// then stays ERR_LIC_MISSING.
			if (li != null)
			{
				if (li.Key != null && li.Key.Trim() != string.Empty)
				{
					string[] macs = GetMAC();
					bool machineFound = false;
					if (macs != null)
					{
						// The license counts for this machine if its stored MachineID equals any
						// current adapter address, not only the first one.
						for (int i = 0; i < macs.Length; i++)
						{
							if (li.MachineID == macs[i])
							{
								machineFound = true;
								break;
							}
						}
					}
					if (machineFound)
					{
						// The expiry day itself is still valid: with Expires at 1 March, the
						// license is valid on 1 March and expired from 2 March.
						if (DateTime.Today > li.Expires)
						{
							result = ERR_LIC_EXPIRED;
						}
						else
						{
							result = LIC_VALID;
						}
					}
					else
					{
						result = ERR_LIC_MACHINE_NOT_IDENTIFIED;
					}
				}
				else
				{
					result = ERR_LIC_INVALID;
				}
			}
			return result;
		}

		/// <summary>
		/// Runs the same file and machine checks as CheckLocal, then asks the server how many days
		/// the key has left instead of using the stored expiry date.
		/// </summary>
		public int CheckRemote()
		{
			int result = ERR_LIC_REMOTE_CHECK_FAILED;
			LicInfo li = null;
			try
			{
				li = GetAuthenticationKey();
			}
			catch (SecurityException)
			{
				result = ERR_LIC_ACCESS_ERROR;
				li = null;
			}
			catch (FileNotFoundException)
			{
				result = ERR_LIC_MISSING;
				li = null;
			}
			catch (Exception)
			{
				result = ERR_LIC_INVALID;
				li = null;
			}

			if (li != null)
			{
				if (li.Key != null && li.Key.Trim() != string.Empty)
				{
					string[] macs = GetMAC();
					bool machineFound = false;
					if (macs != null)
					{
						for (int i = 0; i < macs.Length; i++)
						{
							if (li.MachineID == macs[i])
							{
								machineFound = true;
								break;
							}
						}
					}
					if (machineFound)
					{
						// Throws only after the file and machine checks pass; with a missing file
						// or a foreign machine the method returns a code and needs no connection.
						if (m_ConnectionSetting != null)
						{
							ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
							int daysLeft = -1;
							bool retry = false;
							do
							{
								retry = false;
								try
								{
									if (Utility.SetServiceConnection(m_Service, m_ConnectionSetting))
									{
										daysLeft = int.Parse(m_Service.daysTillExpire(li.Key));
									}
									else
									{
										// No usable proxy: marks all proxies valid again for the
										// next attempt and logs. daysLeft stays -1, so the result
										// below is ERR_LIC_EXPIRED.
										connUtil.MarkAllProxiesValid(m_Service.Url);
										log.Fatal("No valid proxy found.");
									}
								}
								catch (WebException ex)
								{
									// A cancelled request ends the loop with daysLeft still -1,
									// like any other failure here; errors are logged, not thrown.
									if (ex.Status != WebExceptionStatus.RequestCanceled)
									{
										if (RetryWithNextProxy(connUtil, ex))
										{
											retry = true;
										}
										else
										{
											log.Fatal(ex.Message, ex);
										}
									}
								}
								catch (Exception ex)
								{
									log.Fatal(ex.Message, ex);
								}
							} while (retry);

							// Every failure leaves daysLeft at -1 and reports ERR_LIC_EXPIRED; a
							// server answer of 0 counts as valid.
							if (daysLeft < 0)
							{
								result = ERR_LIC_EXPIRED;
							}
							else
							{
								result = LIC_VALID;
							}
						}
						else
						{
							throw new ApplicationException("Connection not set.");
						}
					}
					else
					{
						result = ERR_LIC_MACHINE_NOT_IDENTIFIED;
					}
				}
				else
				{
					result = ERR_LIC_INVALID;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the days left in the trial, or a value of zero or below when the trial is over
		/// or its stored dates are out of range. Reads the TripleDES key and IV from the embedded
		/// resource, decrypts the install date, and checks the last-access date only when days
		/// remain.
		/// </summary>
		public int CheckTrialExpiration()
		{
			Stream keyStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(TRIAL_KEY_RESOURCE);
			byte[] key = new byte[24];
			keyStream.Read(key, 0, key.Length);
			byte[] iv = new byte[8];
			keyStream.Read(iv, 0, iv.Length);
			keyStream.Close();

			int remainingDays = -1;
			DateTime installedDate = DateTime.MinValue;
			DateTime lastAccessedDate = DateTime.MaxValue;
			try
			{
				// Read errors are swallowed and installedDate stays DateTime.MinValue; the elapsed
				// days are then far above ten and the result is negative.
				installedDate = GetInstalledDate(key, iv);
			}
			catch
			{
			}

			DateTime now = DateTime.Now.ToUniversalTime();
			// Example: installed 3.6 days ago gives floor 3, and 10 - 3 = 7 days left; installed
			// 12 days ago gives -2.
			remainingDays = (int)Math.Floor(now.Subtract(installedDate).TotalDays);
			remainingDays = EXPIRATION_TIME - remainingDays;
			// A result above ten means the install date lies in the future, so the trial is
			// treated as over.
			if (remainingDays > EXPIRATION_TIME)
			{
				remainingDays = -1;
			}

			// The last-access date is checked only while the trial still has days left.
			if (remainingDays > 0)
			{
				try
				{
					lastAccessedDate = GetLastAccessedDate(key, iv);
				}
				catch
				{
				}
				// The last access must lie between the install date and ten days after it. An
				// earlier date gives more than ten and a later one gives less than zero; both end
				// the trial. DateTime.MaxValue, written by SaveLastAccessedDate(true) or returned
				// after a read failure, always gives less than zero.
				int accessDays = lastAccessedDate.Subtract(installedDate).Days;
				accessDays = EXPIRATION_TIME - accessDays;
				if (accessDays > EXPIRATION_TIME)
				{
					accessDays = -1;
				}
				if (accessDays < 0)
				{
					remainingDays = -1;
				}
				// A last-access date later than the current time also ends the trial.
				if (lastAccessedDate.Subtract(DateTime.Now).Days > 0)
				{
					remainingDays = -1;
				}
			}
			return remainingDays;
		}

		/// <summary>
		/// Returns DateTime.MinValue when the registry key is absent; decryption and parse errors
		/// propagate to CheckTrialExpiration, which swallows them.
		/// </summary>
		private DateTime GetInstalledDate(byte[] Key, byte[] IV)
		{
			TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
			tripleDES.Key = Key;
			tripleDES.IV = IV;
			DateTime installedDate = DateTime.MinValue;
			MemoryStream memStream = new MemoryStream();
			RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(INSTALL_DATE_REG_KEY);
			if (regKey != null)
			{
				byte[] data = (byte[])regKey.GetValue(null);
				regKey.Close();
				memStream.Write(data, 0, data.Length);
				memStream.Position = 0;
				ICryptoTransform decryptor = tripleDES.CreateDecryptor();
				CryptoStream cryptoStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read);
				cryptoStream.Read(data, 0, data.Length);
				cryptoStream.Close();
				// The invariant culture's general format "MM/dd/yyyy HH:mm:ss" is 19 characters
				// long, so only the first 19 decrypted bytes are parsed.
				string dateText = Encoding.ASCII.GetString(data, 0, 19);
				installedDate = DateTime.Parse(dateText, CultureInfo.InvariantCulture.DateTimeFormat);
			}
			return installedDate;
		}

		/// <summary>
		/// Encrypts the current UTC time, or DateTime.MaxValue when the trial is expired, with the
		/// same TripleDES key as the readers and writes it to the last-access registry value.
		/// </summary>
		public void SaveLastAccessedDate(bool blnTrialExpired)
		{
			Stream keyStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(TRIAL_KEY_RESOURCE);
			byte[] key = new byte[24];
			keyStream.Read(key, 0, key.Length);
			byte[] iv = new byte[8];
			keyStream.Read(iv, 0, iv.Length);
			keyStream.Close();

			TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
			tripleDES.Key = key;
			tripleDES.IV = iv;

			string dateText = null;
			if (!blnTrialExpired)
			{
				dateText = DateTime.Now.ToUniversalTime().ToString(CultureInfo.InvariantCulture.DateTimeFormat);
			}
			else
			{
				// Storing MaxValue makes every later CheckTrialExpiration return -1.
				dateText = DateTime.MaxValue.ToUniversalTime().ToString(CultureInfo.InvariantCulture.DateTimeFormat);
			}

			byte[] plainData = Encoding.ASCII.GetBytes(dateText);
			MemoryStream memStream = new MemoryStream();
			ICryptoTransform encryptor = tripleDES.CreateEncryptor();
			CryptoStream cryptoStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write);
			cryptoStream.Write(plainData, 0, plainData.Length);
			cryptoStream.Flush();
			// FlushFinalBlock writes the final padded block; without it memStream would not hold
			// the complete ciphertext when it is read back below.
			cryptoStream.FlushFinalBlock();

			// CreateSubKey opens or creates the key, so the value is written even on a first run.
			RegistryKey regKey = Registry.ClassesRoot.CreateSubKey(ACCESS_DATE_REG_KEY);
			if (regKey != null)
			{
				byte[] encryptedData = new byte[memStream.Length];
				memStream.Position = 0;
				memStream.Read(encryptedData, 0, encryptedData.Length);
				regKey.SetValue(null, encryptedData);
				regKey.Close();
			}
			cryptoStream.Close();
			memStream.Close();
		}

		/// <summary>
		/// Returns DateTime.MaxValue when the stored value cannot be decrypted or parsed, and the
		/// current local time when no value exists yet, so a first run passes the access check.
		/// </summary>
		private DateTime GetLastAccessedDate(byte[] Key, byte[] IV)
		{
			TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
			tripleDES.Key = Key;
			tripleDES.IV = IV;
			DateTime lastAccessedDate = DateTime.MaxValue;
			MemoryStream memStream = new MemoryStream();
			RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(ACCESS_DATE_REG_KEY);
			if (regKey != null)
			{
				byte[] data = (byte[])regKey.GetValue(null);
				regKey.Close();
				// Failures are swallowed here, unlike in GetInstalledDate, and leave
				// lastAccessedDate at MaxValue.
				try
				{
					memStream.Write(data, 0, data.Length);
					memStream.Position = 0;
					ICryptoTransform decryptor = tripleDES.CreateDecryptor();
					CryptoStream cryptoStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read);
					cryptoStream.Read(data, 0, data.Length);
					cryptoStream.Close();
					string dateText = Encoding.ASCII.GetString(data, 0, 19);
					lastAccessedDate = DateTime.Parse(dateText, CultureInfo.InvariantCulture.DateTimeFormat);
				}
				catch
				{
				}
			}
			else
			{
				lastAccessedDate = DateTime.Now;
			}
			return lastAccessedDate;
		}

		/// <summary>
		/// Asks the service for the products of an order by email and order ID. Returns null when
		/// the request is cancelled or the service result is not a Product array.
		/// </summary>
		public Product[] GetUnregisteredProducts(string strEmail, string strOrderID)
		{
			Product[] products = null;
			bool retry = false;
			do
			{
				retry = false;
				try
				{
					if (Utility.SetServiceConnection(m_Service, m_ConnectionSetting))
					{
						Order order = new Order();
						order.emailAddress = strEmail;
						order.orderId = strOrderID;
						products = m_Service.listProducts(order) as Product[];
					}
					else
					{
						ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
						connUtil.MarkAllProxiesValid(m_Service.Url);
						log.Fatal("No valid proxy found.");
						// This ApplicationException is not a WebException, so it leaves the loop
						// and reaches the caller.
						throw new ApplicationException("No valid proxy found.");
					}
				}
				catch (WebException ex)
				{
					// Non-retryable web errors are rethrown unchanged; a cancellation falls
					// through with products still null.
					if (ex.Status != WebExceptionStatus.RequestCanceled)
					{
						if (RetryWithNextProxy(ConnectionUtility.CreateInstance(), ex))
						{
							retry = true;
						}
						else
						{
							throw;
						}
					}
				}
			} while (retry);
			return products;
		}

		/// <summary>
		/// Asks the service for the products bought under a license key; it handles retries,
		/// cancellation and errors the same way as GetUnregisteredProducts.
		/// </summary>
		public Product[] GetRegisteredProducts(string strKey)
		{
			Product[] products = null;
			bool retry = false;
			do
			{
				retry = false;
				try
				{
					if (Utility.SetServiceConnection(m_Service, m_ConnectionSetting))
					{
						Order order = new Order();
						order.key = strKey;
						products = m_Service.purchases(order);
					}
					else
					{
						ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
						connUtil.MarkAllProxiesValid(m_Service.Url);
						log.Fatal("No valid proxy found.");
						throw new ApplicationException("No valid proxy found.");
					}
				}
				catch (WebException ex)
				{
					if (ex.Status != WebExceptionStatus.RequestCanceled)
					{
						if (RetryWithNextProxy(ConnectionUtility.CreateInstance(), ex))
						{
							retry = true;
						}
						else
						{
							throw;
						}
					}
				}
			} while (retry);
			return products;
		}

		public static bool IsTrialProduct(string strProductID)
		{
			bool isTrial = false;
			// Only these two IDs count as trial products; IsBaseProduct lists both as base
			// products as well.
			if (strProductID == "CE-APL-FTR" || strProductID == "CE-BPL-FTR")
			{
				isTrial = true;
			}
			return isTrial;
		}

		/// <summary>
		/// Fixed list of IDs that Register moves to the front so that they are registered first.
		/// </summary>
		public static bool IsBaseProduct(string strProductID)
		{
			switch (strProductID)
			{
				case "CE-TRY-001":
				case "CE-APL-001":
				case "CE-APL-005":
				case "CE-APL-001R":
				case "CE-APL-FTR":
				case "CE-HUM-001":
				case "CE-HUM-005":
				case "CE-HUM-001R":
				case "CE-SCI-001":
				case "CE-SCI-005":
				case "CE-SCI-001R":
				case "CE-SSS-001":
				case "CE-SSS-005":
				case "CE-SSS-001R":
				case "CE-BPL-001":
				case "CE-BPL-005":
				case "CE-BPL-001R":
				case "CE-BPL-FTR":
				case "CE-MAN-001":
				case "CE-MAN-005":
				case "CE-MAN-001R":
				case "CE-CUS-001":
				case "CE-CUS-005":
				case "CE-CUS-001R":
				case "CE-SMK-001":
				case "CE-SMK-005":
				case "CE-SMK-001R":
				case "CE-TSP-001":
				case "CE-TSP-005":
				case "CE-TSP-001R":
				case "CE-EDI-001":
				case "CE-EDI-005":
				case "CE-EDI-001R":
				case "CE-HOM-001":
				case "CE-HOM-005":
				case "CE-HOM-001R":
				case "CE-PER-001":
				case "CE-PER-005":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Registers each product ID with the service, using the first adapter address as machine
		/// ID. Then it fetches the purchased products and the days left, stores the license file
		/// and returns the license. Any failure except a cancelled request throws an
		/// ApplicationException.
		/// </summary>
		public LicInfo Register(string strEmail, string strOrderID, string[] strProductIDs, string strKey)
		{
			if (strProductIDs == null || strProductIDs.Length == 0)
			{
				throw new ArgumentException("Product ID not supplied");
			}

			LicInfo li = new LicInfo();
			string[] macs = GetMAC();
			string machineID = null;
			if (macs != null && macs.Length > 0)
			{
				machineID = macs[0];
			}

			Order order = new Order();
			order.emailAddress = strEmail;
			order.orderId = strOrderID;
			order.machineId = machineID;

			// the base product has to be registered first
			for (int i = 0; i < strProductIDs.Length; i++)
			{
				// Swaps the first base product into slot 0 of the caller's own array. Example:
				// {"X", "CE-APL-001", "Y"} becomes {"CE-APL-001", "X", "Y"}; if no ID is a base
				// product the order is unchanged.
				if (IsBaseProduct(strProductIDs[i]))
				{
					if (i == 0)
					{
						break;
					}
					string temp = strProductIDs[0];
					strProductIDs[0] = strProductIDs[i];
					strProductIDs[i] = temp;
					break;
				}
			}

			// The first registration sends the caller's key; each later one sends the key returned
			// by the previous call.
			order.key = strKey;
			bool retry = false;
			int index = 0;
			// index advances only when no retry is pending. A cancelled request also advances it,
			// so that product is skipped and li.Key may stay null.
			while (index < strProductIDs.Length)
			{
				retry = false;
				try
				{
					if (Utility.SetServiceConnection(m_Service, m_ConnectionSetting))
					{
						order.productId = strProductIDs[index];
						order.key = li.Key = m_Service.registerProduct(order);
					}
					else
					{
						ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
						connUtil.MarkAllProxiesValid(m_Service.Url);
						log.Error("No valid proxy found.");
						throw new ApplicationException("No valid proxy found.");
					}
				}
				catch (WebException ex)
				{
					if (ex.Status != WebExceptionStatus.RequestCanceled)
					{
						if (RetryWithNextProxy(ConnectionUtility.CreateInstance(), ex))
						{
							retry = true;
						}
						else
						{
							log.Error("Cannot get authentication key", ex);
							throw new ApplicationException("Cannot get authentication key. " + ex.Message);
						}
					}
				}
				catch (Exception ex)
				{
					log.Error("Cannot get authentication key", ex);
					throw new ApplicationException("Cannot get authentication key. " + ex.Message);
				}

				if (!retry)
				{
					index++;
				}
			}

			// A null or blank key, for example after every call was cancelled, means the products
			// were not authorised; the literal "ERROR" is treated as a server error.
			if (li.Key == null || li.Key.Trim() == string.Empty)
			{
				throw new ApplicationException("The product is not authorised for " + strEmail);
			}
			if (li.Key == "ERROR")
			{
				throw new ApplicationException("Server returned an error while registering product.");
			}
			// Null when no adapter address was found; the value is stored as given.
			li.MachineID = machineID;

			Product[] products = null;
			retry = false;
			do
			{
				retry = false;
				try
				{
					if (Utility.SetServiceConnection(m_Service, m_ConnectionSetting))
					{
						// The order still carries the last product ID and the last returned key.
						products = m_Service.purchases(order);
					}
					else
					{
						ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
						connUtil.MarkAllProxiesValid(m_Service.Url);
						log.Error("No valid proxy found.");
						throw new ApplicationException("No valid proxy found.");
					}
				}
				catch (WebException ex)
				{
					if (ex.Status != WebExceptionStatus.RequestCanceled)
					{
						if (RetryWithNextProxy(ConnectionUtility.CreateInstance(), ex))
						{
							retry = true;
						}
						else
						{
							log.Error("Cannot get authorised product list", ex);
							throw new ApplicationException("Cannot get authorised product list. Please refresh the list.");
						}
					}
				}
				catch (Exception ex)
				{
					log.Error("Cannot get authorised product list", ex);
					throw new ApplicationException("Cannot get authorised product list. Please refresh the list.");
				}
			} while (retry);

			if (products == null)
			{
				throw new ApplicationException("No product available for " + strEmail);
			}

			// Null entries in the service result stay null in the stored list.
			string[] productIDs = new string[products.Length];
			for (int i = 0; i < products.Length; i++)
			{
				if (products[i] != null)
				{
					productIDs[i] = products[i].productId;
				}
			}
			li.ProductIDs = productIDs;

			do
			{
				retry = false;
				try
				{
					if (Utility.SetServiceConnection(m_Service, m_ConnectionSetting))
					{
						// Example: a daysLeft of 30 on 1 March gives Expires 31 March. A
						// non-numeric answer makes int.Parse throw, which is reported as a failed
						// license check.
						int daysLeft = int.Parse(m_Service.daysTillExpire(li.Key));
						li.Expires = DateTime.Today.Add(new TimeSpan(daysLeft, 0, 0, 0));
					}
					else
					{
						ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
						connUtil.MarkAllProxiesValid(m_Service.Url);
						log.Error("No valid proxy found.");
						throw new ApplicationException("No valid proxy found.");
					}
				}
				catch (WebException ex)
				{
					if (ex.Status != WebExceptionStatus.RequestCanceled)
					{
						if (RetryWithNextProxy(ConnectionUtility.CreateInstance(), ex))
						{
							retry = true;
						}
						else
						{
							log.Error("Cannot perform license check.", ex);
							throw new ApplicationException("Cannot perform license check.");
						}
					}
				}
				catch (Exception ex)
				{
					log.Error("Cannot perform license check.", ex);
					throw new ApplicationException("Cannot perform license check.");
				}
			} while (retry);

			// Writes the license file only when an application data path is found; otherwise the
			// license is returned but not stored.
			StoreLicense(li);
			return li;
		}

		/// <summary>
		/// Registers an existing key on this machine. The server must confirm the key for at least
		/// one adapter address; then the purchased products and days left are fetched and stored as
		/// in the other overload. The stored MachineID is always the first address.
		/// </summary>
		public LicInfo Register(string strKey)
		{
			if (strKey == null || strKey.Trim() == string.Empty)
			{
				throw new ArgumentException("Key invalid");
			}

			LicInfo li = new LicInfo();
			li.Key = strKey;
			string[] macs = GetMAC();
			if (macs != null && macs.Length > 0)
			{
				li.MachineID = macs[0];
			}
			else
			{
				throw new ApplicationException("Machine cannot be identified.");
			}

			bool retry = false;
			bool authenticated = false;
			Order order = new Order();
			order.key = strKey;

			// Sends the key once for every adapter address in turn.
			if (macs != null && macs.Length > 0)
			{
				for (int i = 0; i < macs.Length; i++)
				{
					order.machineId = macs[i];
					do
					{
						retry = false;
						try
						{
							if (Utility.SetServiceConnection(m_Service, m_ConnectionSetting))
							{
								string authResult = m_Service.authenticate(order);
								if (authResult == "true")
								{
									authenticated = true;
									// This break leaves only the retry loop, so the remaining
									// addresses are still sent. Once authenticated is true it
									// stays true, and order.machineId ends as the last address
									// tried.
									break;
								}
							}
							else
							{
								ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
								connUtil.MarkAllProxiesValid(m_Service.Url);
								log.Error("No valid proxy found.");
								throw new ApplicationException("No valid proxy found.");
							}
						}
						catch (WebException ex)
						{
							if (ex.Status != WebExceptionStatus.RequestCanceled)
							{
								if (RetryWithNextProxy(ConnectionUtility.CreateInstance(), ex))
								{
									retry = true;
								}
								else
								{
									log.Error("Cannot authenticate.", ex);
									throw new ApplicationException("Cannot authenticate. " + ex.Message);
								}
							}
						}
						catch (Exception ex)
						{
							log.Error("Cannot authenticate.", ex);
							throw new ApplicationException("Cannot authenticate. " + ex.Message);
						}
					} while (retry);
				}
			}

			// No address received the answer "true"; any other answer is not an error by itself.
			if (!authenticated)
			{
				throw new ApplicationException("Key is not valid for this machine");
			}

			Product[] products = null;
			do
			{
				retry = false;
				try
				{
					if (Utility.SetServiceConnection(m_Service, m_ConnectionSetting))
					{
						// Uses the key and the machineId left on the order by the authentication
						// loop.
						products = m_Service.purchases(order);
					}
					else
					{
						ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
						connUtil.MarkAllProxiesValid(m_Service.Url);
						log.Error("No valid proxy found.");
						throw new ApplicationException("No valid proxy found.");
					}
				}
				catch (WebException ex)
				{
					if (ex.Status != WebExceptionStatus.RequestCanceled)
					{
						if (RetryWithNextProxy(ConnectionUtility.CreateInstance(), ex))
						{
							retry = true;
						}
						else
						{
							log.Error("Cannot get authorised product list.", ex);
							throw new ApplicationException("Cannot get authorised product list. " + ex.Message);
						}
					}
				}
				catch (Exception ex)
				{
					log.Error("Cannot get authorised product list.", ex);
					throw new ApplicationException("Cannot get authorised product list.");
				}
			} while (retry);

			if (products == null)
			{
				throw new ApplicationException("No product is available for the key");
			}

			string[] productIDs = new string[products.Length];
			for (int i = 0; i < products.Length; i++)
			{
				if (products[i] != null)
				{
					productIDs[i] = products[i].productId;
				}
			}
			li.ProductIDs = productIDs;

			do
			{
				retry = false;
				try
				{
					if (Utility.SetServiceConnection(m_Service, m_ConnectionSetting))
					{
						int daysLeft = int.Parse(m_Service.daysTillExpire(li.Key));
						li.Expires = DateTime.Today.Add(new TimeSpan(daysLeft, 0, 0, 0));
					}
					else
					{
						ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
						connUtil.MarkAllProxiesValid(m_Service.Url);
						log.Error("No valid proxy found.");
						throw new ApplicationException("No valid proxy found.");
					}
				}
				catch (WebException ex)
				{
					if (ex.Status != WebExceptionStatus.RequestCanceled)
					{
						if (RetryWithNextProxy(ConnectionUtility.CreateInstance(), ex))
						{
							retry = true;
						}
						else
						{
							log.Error("Cannot perform license check.", ex);
							throw new ApplicationException("Cannot perform license check.");
						}
					}
				}
				catch (Exception ex)
				{
					log.Error("Cannot perform license check.", ex);
					throw new ApplicationException("Cannot perform license check.");
				}
			} while (retry);

			StoreLicense(li);
			return li;
		}

		/// <summary>
		/// Serializes the license to XML and writes it to the license file with Rijndael
		/// encryption; any failure is logged and rethrown as an ApplicationException.
		/// </summary>
		private void StoreLicense(LicInfo li)
		{
			string appDataPath = null;
			// When no application data path is found, the method returns without writing and
			// without an error.
			bool pathFound = Utility.GetAppDataPath(out appDataPath, false);
			if (pathFound)
			{
				try
				{
					string licenseFile = Path.Combine(appDataPath, LICENSE_FILE_NAME);
					StreamWriter writer = new StreamWriter(licenseFile);
					Assembly assembly = Assembly.GetExecutingAssembly();
					Stream keyStream = assembly.GetManifestResourceStream(LICENSE_KEY_RESOURCE);
					byte[] key = new byte[32];
					byte[] iv = new byte[16];
					// The 32-byte key starts at offset 176 and the 16-byte IV at offset 624 of the
					// embedded resource; GetAuthenticationKey reads the same offsets to decrypt.
					keyStream.Position = 176;
					keyStream.Read(key, 0, 32);
					keyStream.Position = 624;
					keyStream.Read(iv, 0, 16);
					keyStream.Close();

					Rijndael rijndael = new RijndaelManaged();
					MemoryStream xmlStream = new MemoryStream();
					SerializeToXml(xmlStream, li);
					// The CryptoStream writes straight into the file stream behind the writer;
					// FlushFinalBlock adds the padding before the file is closed.
					CryptoStream cryptoStream = new CryptoStream(writer.BaseStream, rijndael.CreateEncryptor(key, iv), CryptoStreamMode.Write);
					byte[] data = xmlStream.GetBuffer();
					cryptoStream.Write(data, 0, data.Length);
					cryptoStream.FlushFinalBlock();
					writer.Flush();
					writer.Close();
				}
				catch (Exception ex)
				{
					log.Fatal("Cannot save license information.", ex);
					throw new ApplicationException("Cannot save license information." + ex.Message);
				}
			}
		}

		/// <summary>
		/// Returns null when no application data path is found and throws FileNotFoundException
		/// when the license file is absent. Decryption or XML errors propagate; CheckLocal and
		/// CheckRemote map them to their result codes.
		/// </summary>
		private LicInfo GetAuthenticationKey()
		{
			LicInfo li = null;
			string appDataPath = null;
			string licenseFile = null;
			if (!Utility.GetAppDataPath(out appDataPath, true))
			{
				return null;
			}

			licenseFile = Path.Combine(appDataPath, LICENSE_FILE_NAME);
			if (!File.Exists(licenseFile))
			{
				throw new FileNotFoundException("License file is missing", LICENSE_FILE_NAME);
			}

			StreamReader reader = new StreamReader(licenseFile);
			Assembly assembly = Assembly.GetExecutingAssembly();
			Stream keyStream = assembly.GetManifestResourceStream(LICENSE_KEY_RESOURCE);
			byte[] key = new byte[32];
			byte[] iv = new byte[16];
			keyStream.Position = 176;
			keyStream.Read(key, 0, 32);
			keyStream.Position = 624;
			keyStream.Read(iv, 0, 16);
			keyStream.Close();

			Rijndael rijndael = new RijndaelManaged();
			CryptoStream cryptoStream = new CryptoStream(reader.BaseStream, rijndael.CreateDecryptor(key, iv), CryptoStreamMode.Read);
			// The buffer is sized to the encrypted file length, which is at least the plaintext
			// length because of block padding.
			byte[] data = new byte[reader.BaseStream.Length];
			cryptoStream.Read(data, 0, data.Length);
			MemoryStream xmlStream = new MemoryStream(data);
			li = DeSerializeFromXml(xmlStream);
			xmlStream.Close();
			reader.Close();
			return li;
		}

		/// <summary>
		/// Writes an "info" root with "expdate", "key", "m_id" and one "p_id" element per product
		/// ID, the same names DeSerializeFromXml looks for.
		/// </summary>
		private void SerializeToXml(Stream strm, LicInfo lic)
		{
			XmlTextWriter writer = new XmlTextWriter(strm, Encoding.UTF8);
			writer.WriteStartDocument(true);
			writer.WriteStartElement("info");

			writer.WriteStartElement("expdate");
			// CultureInfo("") is the invariant culture, so the date text does not depend on the
			// user's regional settings.
			IFormatProvider format = new CultureInfo("");
			writer.WriteString(lic.Expires.ToString(format));
			writer.WriteEndElement();

			writer.WriteStartElement("key");
			writer.WriteString(lic.Key);
			writer.WriteEndElement();

			writer.WriteStartElement("m_id");
			writer.WriteString(lic.MachineID);
			writer.WriteEndElement();

			if (lic.ProductIDs != null)
			{
				for (int i = 0; i < lic.ProductIDs.Length; i++)
				{
					writer.WriteStartElement("p_id");
					writer.WriteString(lic.ProductIDs[i]);
					writer.WriteEndElement();
				}
			}

			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Flush();
		}

		/// <summary>
		/// Walks every node and fills LicInfo from the known element names, ignoring all others.
		/// When several elements have the same name, the last one wins, except "p_id", which is
		/// collected in order.
		/// </summary>
		private LicInfo DeSerializeFromXml(Stream strm)
		{
			LicInfo li = new LicInfo();
			XmlTextReader reader = new XmlTextReader(strm);
			// With no resolver, external entities and DTDs referenced by the file are not loaded.
			reader.XmlResolver = null;
			reader.WhitespaceHandling = WhitespaceHandling.None;
			ArrayList productIDs = new ArrayList();
			while (reader.Read())
			{
				switch (reader.Name)
				{
					case "expdate":
						try
						{
							IFormatProvider format = new CultureInfo("");
							// An unparseable date leaves Expires at DateTime.MinValue, which
							// CheckLocal reports as ERR_LIC_EXPIRED.
							li.Expires = DateTime.Parse(reader.ReadString(), format);
						}
						catch
						{
						}
						break;
					case "key":
						li.Key = reader.ReadString();
						break;
					case "m_id":
						li.MachineID = reader.ReadString();
						break;
					case "p_id":
						productIDs.Add(reader.ReadString());
						break;
				}
			}
			// A file without "p_id" elements gives an empty array, not null.
			li.ProductIDs = productIDs.ToArray(typeof(string)) as string[];
			return li;
		}

		/// <summary>
		/// Returns the hardware addresses of all adapters as hyphen-separated uppercase hex, in the
		/// order the native list gives. Returns null when the native call fails, and wraps any
		/// managed exception in an ApplicationException.
		/// </summary>
		public string[] GetMAC()
		{
			ArrayList macs = new ArrayList();
			try
			{
				IntPtr buffer = Marshal.AllocHGlobal(640);
				uint bufferSize = 640;
				uint result = GetAdaptersInfo(buffer, ref bufferSize);
				// The first call with a 640-byte buffer reports the size it needs on overflow; the
				// buffer is then reallocated to that size and the call repeated.
				if (result == ERROR_BUFFER_OVERFLOW)
				{
					Marshal.FreeHGlobal(buffer);
					buffer = Marshal.AllocHGlobal((int)bufferSize);
					result = GetAdaptersInfo(buffer, ref bufferSize);
				}
				if (result != ERROR_SUCCESS)
				{
					return null;
				}

				IntPtr current = buffer;
				while (true)
				{
					// The first pointer-sized field of each record links to the next record; zero
					// marks the last one.
					IntPtr next = Marshal.ReadIntPtr(current);
					// The AdapterInfo fields are read 400 bytes past the start of the record.
					current = new IntPtr(current.ToInt64() + 400);
					AdapterInfo info = Marshal.PtrToStructure(current, typeof(AdapterInfo)) as AdapterInfo;
					StringBuilder address = new StringBuilder();
					if (info != null)
					{
						for (int i = 0; i < info.AddressLength; i++)
						{
							// Example: AddressLength 6 with bytes 0A 1B 2C 3D 4E 5F gives
							// "0A-1B-2C-3D-4E-5F-", and the trailing hyphen is cut below. Adapters
							// with a zero length are skipped.
							address.AppendFormat("{0:X2}-", info.Address[i]);
						}
					}
					if (address.Length > 0)
					{
						macs.Add(address.ToString(0, address.Length - 1));
					}
					if (next == IntPtr.Zero)
					{
						break;
					}
					current = next;
				}
			}
			catch (Exception)
			{
				throw new ApplicationException("Cannot retrieve machine ID");
			}
			return (string[])macs.ToArray(typeof(string));
		}

		/// <summary>
		/// Percent-encodes a form value; null becomes an empty string.
		/// </summary>
		private static string EncodeFormValue(string value)
		{
			return value == null ? string.Empty : Uri.EscapeDataString(value);
		}

		/// <summary>
		/// Posts the user's name, email, country and field to the registration endpoint through the
		/// proxy chosen by ConnectionUtility. It accepts a gzip reply and writes the reply text to
		/// the console. Timeouts on PAC or auto-discovered proxies are retried; other failures
		/// throw an ApplicationException with a localized message.
		/// </summary>
		public void SaveUserInfoToServer(string strName, string strEmail, string strCountry, string strField)
		{
			if (m_ConnectionSetting == null)
			{
				throw new ApplicationException("Connection not set");
			}

			ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
			IWebProxy proxy = null;
			bool retry = false;
			connUtil.ProxySetting = m_ConnectionSetting.ProxySetting;
			do
			{
				retry = false;
				try
				{
					HttpWebRequest request = WebRequest.Create(USER_INFO_STORE_URL) as HttpWebRequest;
					// A cached proxy is used directly; otherwise the utility is initialized, asked
					// for a proxy and released again.
					if (connUtil.IsProxyinCache(USER_INFO_STORE_URL))
					{
						proxy = connUtil.GetAppProxy(new Uri(USER_INFO_STORE_URL));
					}
					else
					{
						connUtil.Initialize();
						proxy = connUtil.GetAppProxy(new Uri(USER_INFO_STORE_URL));
						connUtil.Release();
					}

					if (proxy != null)
					{
						request.Proxy = proxy;
						// ConnectionTimeout is in seconds and HttpWebRequest.Timeout in
						// milliseconds, so 30 becomes 30000.
						request.Timeout = m_ConnectionSetting.ConnectionTimeout * 1000;
						request.Headers.Set("Accept-Encoding", "gzip, deflate");
						request.Method = "POST";
						request.ContentType = "application/x-www-form-urlencoded";

						string postFormat = "key={0}&location={1}&doctype={2}&name={3}&email={4}";
						// Form fields map as location = country, doctype = field, name and email;
						// each value is escaped so that & or = cannot split a field.
						byte[] postData = Encoding.ASCII.GetBytes(string.Format(postFormat, EncodeFormValue(USER_INFO_STORE_KEY), EncodeFormValue(strCountry), EncodeFormValue(strField), EncodeFormValue(strName), EncodeFormValue(strEmail)));
						request.ContentLength = postData.Length;
						Stream requestStream = request.GetRequestStream();
						requestStream.Write(postData, 0, postData.Length);
						requestStream.Close();

						HttpWebResponse response = request.GetResponse() as HttpWebResponse;
						Stream responseStream = response.GetResponseStream();
						Stream dataStream = new MemoryStream();
						string contentEncoding = response.Headers.Get("Content-Encoding");
						// Decompresses into a memory stream only when the Content-Encoding header
						// mentions gzip; a failed decompression throws a ServiceException.
						if (contentEncoding != null && contentEncoding.IndexOf("gzip") != -1)
						{
							try
							{
								GZipInputStream gzipStream = new GZipInputStream(responseStream);
								byte[] copyBuffer = new byte[8192];
								StreamUtils.Copy(gzipStream, dataStream, copyBuffer);
								dataStream.Position = 0;
							}
							catch (Exception ex)
							{
								throw new ServiceException("Corrupt data.", ex, "Corrupt data. Please try again.", CException.SeverityLevel.Error, "Revision Tips");
							}
						}
						else
						{
							// Uncompressed replies are read straight from the response stream.
							dataStream = responseStream;
						}

						StreamReader reader = new StreamReader(dataStream);
						// The reply is only written to the console; the method gives it no further
						// meaning.
						Console.Out.WriteLine(reader.ReadToEnd());
						reader.Close();
					}
					else
					{
						// No proxy: marks all proxies for the endpoint valid again and throws;
						// this exception is not caught by the WebException handler below.
						connUtil = ConnectionUtility.CreateInstance();
						connUtil.MarkAllProxiesValid(USER_INFO_STORE_URL);
						throw new ApplicationException("No valid proxy found");
					}
				}
				catch (WebException ex)
				{
					if (ex.Status != WebExceptionStatus.RequestCanceled)
					{
						// The same retry rule as RetryWithNextProxy, applied to this method's own
						// ConnectionUtility and proxy. A cancelled request ends the loop without
						// an error.
						if (connUtil.ProxySetting != null && ex.Status == WebExceptionStatus.Timeout
							&& (connUtil.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL || connUtil.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY))
						{
							retry = true;
							connUtil.MarkProxy(USER_INFO_STORE_URL, proxy, false);
						}
						else
						{
							throw new ApplicationException(ResErrMessages.GetString("CHECK_INET_FWALL_SETTINGS"), ex);
						}
					}
				}
				catch (SecurityException ex)
				{
					// Missing permission to open the connection is reported with its own localized
					// message.
					throw new ApplicationException(ResErrMessages.GetString("NOT_PERM_CONNECTION"), ex);
				}
			} while (retry);
		}

		/// <summary>
		/// Managed view of the adapter fields GetMAC reads: the address length followed by an
		/// 8-byte address array, in sequential layout.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private class AdapterInfo
		{
			public uint AddressLength;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] Address;

			public AdapterInfo()
			{
			}
		}

		/// <summary>
		/// License data written to and read from the license file: expiry date, key, bound machine
		/// address and product IDs.
		/// </summary>
		[Serializable]
		internal sealed class LicInfo
		{
			public DateTime Expires;
			public string Key;
			public string MachineID;
			public string[] ProductIDs;

			public LicInfo()
			{
			}
		}
	}
}
