using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Globalization;
using System.Net;
using System.ServiceModel.Channels;
using System.Security.Principal;
using C1.Win.ImportServices.ReportExecution4;
using C1.Win.Localization;

namespace C1.Win.C1Ssrs
{
	/// <summary>
	/// Base class for report connection.
	/// </summary>
	public abstract class ConnectionBase : IDisposable
	{
		#region Constants: internal

		internal const string c_ReportingService = "ReportService2005.asmx";
		internal const string c_ReportExecution = "ReportExecution2005.asmx";
		#endregion

		#region Fields

		private string _reportServer;
		private ConnectionOptions _connectionOptions;
		private CultureInfo _language;

		#endregion

		#region ctor/dtor

		/// <summary>
		/// Initalizes a new instance of the <see cref="ConnectionBase"/> class.
		/// </summary>
		public ConnectionBase()
		{
		}

		/// <summary>
		/// Performs an explicit cleanup of the <see cref="ConnectionBase"/> object.
		/// </summary>
		~ConnectionBase()
		{
			//Just call dispose here
			Dispose();
		}
		#endregion

		#region Internal methods

		/// <summary>
		/// Builds the WCF binding for both report services from the current connection options, so
		/// SetConnectionOptions must have been called first or _connectionOptions is null here.
		/// </summary>
		internal System.ServiceModel.Channels.Binding CreateBinding()
		{
			BasicHttpBinding binding = new BasicHttpBinding();

			// https report server addresses use Transport security so credentials travel encrypted;
			// TransportCredentialOnly sends credentials over plain HTTP for http addresses.
			if (_reportServer != null && _reportServer.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
				binding.Security.Mode = BasicHttpSecurityMode.Transport;
			else
				binding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;

			switch (_connectionOptions.AuthenticationType)
			{
				case AuthenticationType.Basic:
					// With no user name and no password, Basic falls back to anonymous rather than
					// sending an empty Basic header.
					if (_connectionOptions.IsCredentialEmpty())
						binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
					else
						binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
					break;

				case AuthenticationType.NTLM:
					binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Ntlm;
					break;

				// Any authentication type other than Basic and NTLM, including Windows, uses
				// integrated Windows credentials.
				default:
					binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
					break;
			}

			// Both limits are raised to the maximum so large rendered report streams are not
			// rejected by the default message size quota.
			binding.MaxBufferSize = int.MaxValue;
			binding.MaxReceivedMessageSize = int.MaxValue;
			// Cookies are kept so server session state persists across calls on the same channel.
			binding.AllowCookies = true;

			return binding;
		}

		/// <summary>
		/// Basic puts user and password into UserName; every other type passes the whole
		/// NetworkCredential to Windows credentials.
		/// </summary>
		internal void SetupClientCredentials(ClientCredentials clientCredentials)
		{
			if (_connectionOptions.AuthenticationType == AuthenticationType.Basic)
			{
				if (!_connectionOptions.IsCredentialEmpty())
				{
					if (string.IsNullOrEmpty(_connectionOptions.Credential.Domain))
						clientCredentials.UserName.UserName = _connectionOptions.Credential.UserName;
					else
						clientCredentials.UserName.UserName = _connectionOptions.Credential.Domain + "\\" + _connectionOptions.Credential.UserName;

					clientCredentials.UserName.Password = _connectionOptions.Credential.Password;
				}
			}
			else if (_connectionOptions.Credential != null)
			{
				clientCredentials.Windows.ClientCredential = _connectionOptions.Credential;
			}

			// Impersonation level is set for every authentication type, not only the Windows ones.
			clientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
		}

		/// <summary>
		/// Requires an active OperationContext, so it must run inside an OperationContextScope on
		/// the channel.
		/// </summary>
		internal void SetAcceptLanguage()
		{
			HttpRequestMessageProperty reqMessage = new HttpRequestMessageProperty();
			reqMessage.Headers.Add(System.Net.HttpRequestHeader.AcceptLanguage, ActualLanguage.Name);
			OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = reqMessage;
		}

		/// <summary>
		/// The scope is created before SetAcceptLanguage because OperationContext.Current is only
		/// set once the scope exists; the caller owns and must dispose the returned scope.
		/// </summary>
		internal OperationContextScope InitOperationContext(IClientChannel channel)
		{
			OperationContextScope res = new OperationContextScope(channel);
			SetAcceptLanguage();
			return res;
		}
		#endregion

		#region Internal Properties

		internal CultureInfo ActualLanguage
		{
			get
			{
				// A null Language means the current UI culture is read at each call, so it can
				// change between requests.
				return _language != null ? _language : CultureInfo.CurrentUICulture;
			}
		}
		#endregion

		#region Internal Static Methods

		internal static bool IsCommunicationObjectAbortedException(System.Exception ex)
		{
			return ex is CommunicationObjectAbortedException;
		}

		internal static bool IsSecurityException(System.Exception ex)
		{
			return ex is System.ServiceModel.Security.MessageSecurityException;
		}

		/// <summary>
		/// Abort rather than Close so a faulted factory does not throw during cleanup; the ref
		/// argument is cleared so repeated calls are harmless.
		/// </summary>
		internal static void DisposeFactory<T>(ref ChannelFactory<T> factory)
		{
			if (factory != null)
			{
				factory.Abort();
				factory = null;
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Converts a value of a report parameter to a string.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>The string representation of the supplied object.</returns>
		public string ParameterValueToString(object value)
		{
			if (value == null)
				return null;

			// Numbers and dates are formatted with ActualLanguage so TryParameterValueFromString
			// can read them back with the same culture.
			if (value is double)
				return ((double)value).ToString(ActualLanguage);
			if (value is float)
				return ((float)value).ToString(ActualLanguage);
			if (value is decimal)
				return ((decimal)value).ToString(ActualLanguage);
			if (value is sbyte)
				return ((sbyte)value).ToString(ActualLanguage);
			if (value is byte)
				return ((byte)value).ToString(ActualLanguage);
			if (value is short)
				return ((short)value).ToString(ActualLanguage);
			if (value is int)
				return ((int)value).ToString(ActualLanguage);
			if (value is long)
				return ((long)value).ToString(ActualLanguage);
			if (value is ushort)
				return ((ushort)value).ToString(ActualLanguage);
			if (value is uint)
				return ((uint)value).ToString(ActualLanguage);
			if (value is ulong)
				return ((ulong)value).ToString(ActualLanguage);
			if (value is DateTime)
				return ((DateTime)value).ToString(ActualLanguage);
			// Booleans are always the invariant lowercase words, matching what
			// TryParameterValueFromString accepts.
			if (value is bool)
				return (bool)value ? "true" : "false";

			return value.ToString();
		}

		/// <summary>
		/// Converts a string to value of parameter.
		/// </summary>
		/// <param name="str">The string to convert.</param>
		/// <param name="parameterType">Parameter type.</param>
		/// <param name="v">Converted value.</param>
		/// <returns>True if conversion succeeded. False otherwise.</returns>
		public bool TryParameterValueFromString(string str, ParameterTypeEnum parameterType, out object v)
		{
			// Returns false only when a Boolean, DateTime, Float or Integer string fails to parse;
			// every other type returns the string unchanged as success.
			v = null;
			switch (parameterType)
			{
				case ParameterTypeEnum.Boolean:
					if (String.Compare(str, "true", StringComparison.CurrentCultureIgnoreCase) == 0)
					{
						v = true;
						return true;
					}
					else if (String.Compare(str, "false", StringComparison.CurrentCultureIgnoreCase) == 0)
					{
						v = false;
						return true;
					}
					return false;

				case ParameterTypeEnum.DateTime:
					DateTime dt;
					if (DateTime.TryParse(str, ActualLanguage, System.Globalization.DateTimeStyles.None, out dt))
					{
						v = dt;
						return true;
					}
					return false;

				case ParameterTypeEnum.Float:
					double d;
					if (double.TryParse(str, System.Globalization.NumberStyles.Any, ActualLanguage, out d))
					{
						v = d;
						return true;
					}
					return false;

				case ParameterTypeEnum.Integer:
					int n;
					// NumberStyles.Any accepts thousands separators and currency symbols, so
					// "1,234" parses to 1234 in an English culture.
					if (int.TryParse(str, System.Globalization.NumberStyles.Any, ActualLanguage, out n))
					{
						v = n;
						return true;
					}
					return false;
			}

			v = str;
			return true;
		}

		/// <summary>
		/// Overrides the <see cref="ConnectionOptions"/> property.
		/// Must be called before connect to report server.
		/// </summary>
		/// <param name="reportServer">Report Server URL.</param>
		/// <param name="connectionOptions">Connection options.</param>
		public virtual void SetConnectionOptions(string reportServer, ConnectionOptions connectionOptions)
		{
			// Only stores the values; bindings and credentials built later read them, so calling
			// this after a channel exists does not alter that channel.
			_reportServer = reportServer;
			_connectionOptions = connectionOptions;
		}

		#endregion

		#region Props

		/// <summary>
		/// The language for formatting and localizing data on a report server.
		/// If this property is null <see cref="System.Globalization.CultureInfo.CurrentUICulture"/> is used.
		/// </summary>
		public CultureInfo Language
		{
			get
			{
				return _language;
			}
			set
			{
				_language = value;
			}
		}

		/// <summary>
		/// Gets the address of the ReportingService Web service on a computer running Report Server.
		/// </summary>
		public string ReportServer
		{
			get
			{
				return _reportServer;
			}
		}

		/// <summary>
		/// Gets an object that contains connection options.
		/// </summary>
		public ConnectionOptions ConnectionOptions
		{
			get
			{
				return _connectionOptions;
			}
		}
		#endregion

		#region Static

		/// <summary>
		/// Alternative path separator used by report server.
		/// </summary>
		// The report server's separator is always '/'; Path.AltDirectorySeparatorChar is the local
		// file system's, which is '\' under Mono with MONO_IOMAP.
		public static readonly string AltDirectorySeparator = new string('/', 1);

		/// <summary>
		/// Combines two alt path strings.
		/// </summary>
		/// <param name="addr1">First string.</param>
		/// <param name="addr2">Second string.</param>
		/// <returns>Combined string.</returns>
		public static string Combine(string addr1, string addr2)
		{
			// An empty side returns the other side unchanged, including null when both are null or
			// empty.
			if (string.IsNullOrEmpty(addr1))
				return addr2;
			else if (string.IsNullOrEmpty(addr2))
				return addr1;

			// Exactly one separator joins the parts: "a/" plus "/b" gives "a/b"; only one leading
			// separator is stripped from addr2.
			string res = addr1.EndsWith(AltDirectorySeparator) ? addr1 : (addr1 + AltDirectorySeparator);
			res += addr2.StartsWith(AltDirectorySeparator) ? addr2.Substring(1) : addr2;
			return res;
		}
		#endregion

		#region Implmenet IDisposable

		/// <summary>
		/// Release all resources.
		/// </summary>
		public virtual void Dispose()
		{
		}
		#endregion

		#region ChannelWrapper struct

		/// <summary>
		/// Opens an operation scope for the channel and sends the Accept-Language header for calls
		/// made while it is alive; disposing aborts the channel.
		/// </summary>
		internal struct ChannelWrapper<T> : IDisposable where T : class, IClientChannel
		{
			public T Channel;

			private OperationContextScope _scope;

			public ChannelWrapper(T channel)
			{
				Channel = channel;
				// A null channel yields a wrapper with no scope, and Abort then does nothing.
				if (Channel != default(T))
				{
					_scope = new OperationContextScope(Channel);
					HttpRequestMessageProperty reqMessage = new HttpRequestMessageProperty();
					// This header uses CurrentCulture, unlike SetAcceptLanguage, which uses
					// ActualLanguage.
					reqMessage.Headers[System.Net.HttpRequestHeader.AcceptLanguage] = CultureInfo.CurrentCulture.Name;
					OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = reqMessage;
				}
				else
					_scope = null;
			}

			public void Dispose()
			{
				Abort();
			}

			public void Abort()
			{
				if (Channel != default(T))
				{
					Channel.Abort();
					// Clearing Channel makes a second Abort or Dispose a no-op, because the scope
					// is only released inside the non-null branch.
					Channel = default(T);
					if (_scope != null)
					{
						_scope.Dispose();
						_scope = null;
					}
				}
			}
		}
		#endregion
	}
}
