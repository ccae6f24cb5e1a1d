/*
 * The about box ProviderInfo shows, also as the evaluation nag: the product's name and version and
 * the state of its license. Written from the callers in ProviderInfo.
 */
namespace C1.Util.Licensing {
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;

	internal class AboutForm : Form {
		private Label _lblProduct;
		private Label _lblLicense;
		private Button _btnOK;

		internal AboutForm(Type type, LicenseInfo licInfo)
			: this(type, licInfo, false) {
		}

		internal AboutForm(Type type, LicenseInfo licInfo, bool designTime) {
			InitializeComponent();
			_lblProduct.Text = GetProductText(type);
			_lblLicense.Text = GetLicenseText(licInfo);
		}

		private void InitializeComponent() {
			_lblProduct = new Label();
			_lblLicense = new Label();
			_btnOK = new Button();
			SuspendLayout();

			_lblProduct.Location = new Point(12, 12);
			_lblProduct.Size = new Size(360, 40);
			_lblProduct.Font = new Font(Font, FontStyle.Bold);

			_lblLicense.Location = new Point(12, 56);
			_lblLicense.Size = new Size(360, 60);

			_btnOK.Text = "OK";
			_btnOK.DialogResult = DialogResult.OK;
			_btnOK.Location = new Point(297, 124);
			_btnOK.Size = new Size(75, 23);

			AcceptButton = _btnOK;
			CancelButton = _btnOK;
			ClientSize = new Size(384, 159);
			Controls.Add(_lblProduct);
			Controls.Add(_lblLicense);
			Controls.Add(_btnOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "About";
			ResumeLayout(false);
		}

		/// <summary>
		/// The about name of the type, else its assembly's name, with the assembly version.
		/// </summary>
		internal static string GetProductText(Type type) {
			if (type == null) {
				return string.Empty;
			}
			string name = null;
			object[] attrs = type.GetCustomAttributes(typeof(C1AboutNameAttribute), false);
			if (attrs.Length > 0) {
				name = ((C1AboutNameAttribute)attrs[0]).AboutName;
			}
			AssemblyName asmName = type.Assembly.GetName();
			if (string.IsNullOrEmpty(name)) {
				name = asmName.Name;
			}
			return string.Format("{0}\r\nVersion {1}", name, asmName.Version);
		}

		/// <summary>
		/// Tells the license state: licensed, expired, or the days left of the evaluation.
		/// </summary>
		internal static string GetLicenseText(LicenseInfo licInfo) {
			if (licInfo == null) {
				return string.Empty;
			}
			if (licInfo.IsValid) {
				return "Licensed.";
			}
			if (licInfo.IsExpired) {
				return "The license has expired.";
			}
			int daysLeft = licInfo.EvaluationDaysLeft;
			if (daysLeft < 0) {
				return "The evaluation period has ended.";
			}
			return string.Format("Evaluation version: {0} day(s) left.", daysLeft);
		}
	}
}
