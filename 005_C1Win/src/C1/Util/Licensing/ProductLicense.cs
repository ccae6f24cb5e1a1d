/*
 * A product license as the licensing stack reads it: the license Key, the RuntimeKey embedded in an
 * application's .licenses resource, the ProductCode that key is for, and whether it IsExpired.
 * Written from the callers in ProviderInfo and LicenseInfo. The format of the maker's keys is not
 * known here, so no key is made and none is accepted: setting RuntimeKey refuses every key, and
 * GetInstalledLicense finds no installed license. The callers then treat the product as unlicensed
 * and run their evaluation rules.
 */
namespace C1.Util.Licensing {
	using System;
	using System.ComponentModel;

	internal class ProductLicense {
		private string _key;
		private string _runtimeKey;
		private string _productCode;
		private DateTime _expiration = DateTime.MaxValue;

		/// <summary>
		/// The license key the license was installed with.
		/// </summary>
		internal string Key {
			get { return _key; }
		}

		/// <summary>
		/// The run time key; setting it parses the key and throws when it is not a product key.
		/// </summary>
		internal string RuntimeKey {
			get { return _runtimeKey; }
			set {
				if (string.IsNullOrEmpty(value)) {
					throw new ArgumentNullException("value");
				}
				// No product key can be checked here, so every key is refused.
				throw new LicenseException(typeof(ProductLicense));
			}
		}

		/// <summary>
		/// The code of the product the key is for.
		/// </summary>
		internal string ProductCode {
			get { return _productCode; }
		}

		/// <summary>
		/// True when the license's expiration date has passed.
		/// </summary>
		internal bool IsExpired {
			get { return DateTime.UtcNow > _expiration; }
		}

		/// <summary>
		/// Returns the license installed on this machine for the type's product, or null when none is
		/// installed.
		/// </summary>
		internal static ProductLicense GetInstalledLicense(Type type) {
			if (type == null) {
				throw new ArgumentNullException("type");
			}
			// No installed product license can be read here.
			return null;
		}
	}
}
