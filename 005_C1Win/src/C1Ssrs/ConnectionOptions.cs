using System;
using System.ComponentModel;
using System.Net;
using C1.Win.Localization;
using System.Text;

namespace C1.Win.C1Ssrs
{
	/// <summary>
	/// The options used by <see cref="T:C1.Win.C1Ssrs.ReportConnection"/>.
	/// </summary>
	public class ConnectionOptions
	{
		#region Fields

		/// <summary>
		/// Also used by ShouldSerialize to detect a non-default authentication type, so it must
		/// stay equal to the DefaultValue attribute.
		/// </summary>
		private const AuthenticationType c_DefAuthenticationType = AuthenticationType.NTLM;
		private NetworkCredential _credential;
		private AuthenticationType _authenticationType = c_DefAuthenticationType;
		#endregion

		#region Public ctor

		/// <summary>
		/// Initalizes a new instance of the <see cref="ConnectionOptions"/> class.
		/// </summary>
		public ConnectionOptions()
		{
		}

		/// <summary>
		/// Initalizes a new instance of the <see cref="ConnectionOptions"/> class with assigned credential.
		/// </summary>
		public ConnectionOptions(NetworkCredential credential)
		{
			_credential = credential;
		}
		#endregion

		#region Implementation Connect Info

		/// <summary>
		/// Resets the ConnectInfo property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetConnectInfo()
		{
			_credential = null;
		}

		/// <summary>
		/// Serialization method. It is used by the ReportViewerExtDesigner.
		/// </summary>
		/// <returns>True if property ConnectInfo must be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeConnectInfo()
		{
			// A credential with every part empty counts as unset and is not serialized.
			return _credential != null &&
				(!string.IsNullOrEmpty(_credential.UserName) || !string.IsNullOrEmpty(_credential.Password) || !string.IsNullOrEmpty(_credential.Domain));
		}

		/// <summary>
		/// Gets or sets the encoded connection information.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string ConnectInfo
		{
			get
			{
				if (_credential == null)
					return null;

				// Fields are tab-joined user, password, domain, then UTF-16 bytes in Base64; this
				// is encoding, not encryption, and a tab inside a field breaks the round trip.
				string str = string.Format("{0}\t{1}\t{2}", _credential.UserName, _credential.Password, _credential.Domain);
				byte[] bytes = System.Text.Encoding.Unicode.GetBytes(str);
				return Convert.ToBase64String(bytes);
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_credential = null;
					return;
				}
				// Malformed Base64, or fewer than three tab-separated parts, drops to a null
				// credential instead of throwing.
				try
				{
					byte[] data = Convert.FromBase64String(value);
					string str = System.Text.Encoding.Unicode.GetString(data);
					string[] strs = str.Split('\t');
					_credential = new NetworkCredential(strs[0], strs[1], strs[2]);
				}
				catch
				{
					_credential = null;
				}
			}
		}
		#endregion

		/// <summary>
		/// Determines whether the user credentials (user name and password) are not specified.
		/// </summary>
		/// <returns>True if connection does not contain user credentials.</returns>
		internal bool IsCredentialEmpty()
		{
			// Domain is ignored here, so a credential holding only a domain still counts as empty.
			return _credential == null || (string.IsNullOrEmpty(_credential.UserName) && string.IsNullOrEmpty(_credential.Password));
		}

		/// <summary>
		/// Serialization method. It is used by the ReportViewerExtDesigner.
		/// </summary>
		/// <returns>True if this object must be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			return _authenticationType != c_DefAuthenticationType || ShouldSerializeConnectInfo();
		}

		#region Props

		/// <summary>
		/// Specifies the type of authentication used in SSRS connection.
		/// </summary>
		[C1Description(typeof(Strings), "ConnectionOptions.AuthenticationType", "Specifies the type of authentication used in SSRS connection.")]
		[DefaultValue(AuthenticationType.NTLM)]
		public AuthenticationType AuthenticationType
		{
			get
			{
				return _authenticationType;
			}
			set
			{
				_authenticationType = value;
			}
		}

		/// <summary>
		/// Gets or sets an object that specifies user name, password and domain used to access report server.
		/// </summary>
		[TypeConverter(typeof(NetworkCredentialTypeConverter))]
		[Editor("C1.Win.C1Document.Design.NetworkCredentialEditor, C1.Win.C1Document.4.Design, Version=4.0.20151.49", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]
		public NetworkCredential Credential
		{
			get
			{
				return _credential;
			}
			set
			{
				_credential = value;
			}
		}
		#endregion

		/// <summary>
		/// Convert a NetworkCredential instance from or to a string.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public class NetworkCredentialTypeConverter : TypeConverter
		{
			public override bool CanConvertTo(ITypeDescriptorContext context, Type type)
			{
				if (type == typeof(string))
					return true;

				return base.CanConvertTo(context, type);
			}

			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type type)
			{
				if (type == typeof(string))
				{
					NetworkCredential c = (NetworkCredential)value;
					// A credential without a user name is shown as an empty string even if a
					// domain is set.
					if (c == null || string.IsNullOrEmpty(c.UserName))
						return string.Empty;
					if (!string.IsNullOrEmpty(c.Domain))
						return c.Domain + '\\' + c.UserName;
					return c.UserName;
				}

				return base.ConvertTo(context, culture, value, type);
			}
		}
	}
}
