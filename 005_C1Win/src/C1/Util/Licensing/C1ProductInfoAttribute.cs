/*
 * Describes a product by code, identifier and primary flag, and reads these descriptions back from
 * assemblies. GetProductInfoAttributes resolves the assembly of the given type, or the executing
 * one when the type is null, and returns the attribute instances found there. GetPrimary then
 * picks the flagged primary entry from that array.
 */
namespace C1.Util.Licensing {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;

	// This attribute is used for all assemblies. It could be declared at assembly or class level.
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	internal class C1ProductInfoAttribute : Attribute {
		private string _productCode;
		private string _productGUID;
		private bool _primary;

		// You can only create this attribute via constructor
		public C1ProductInfoAttribute(string productCode, string productGUID) {
			_productCode = productCode;
			_productGUID = productGUID;
		}

		public string ProductCode {
			get {
				return _productCode;
			}
		}

		public string ProductGUID {
			get {
				return _productGUID;
			}
		}

		public bool Primary {
			get {
				return _primary;
			}
		}

		public C1ProductInfoAttribute(string productCode, string productGUID, bool primary) {
			_productCode = productCode;
			_productGUID = productGUID;
			_primary = primary;
		}

		public static C1ProductInfoAttribute[] GetProductInfoAttributes(Type type) {
			C1ProductInfoAttribute[] result = null;
			Assembly asm = type == null ? Assembly.GetExecutingAssembly() : type.Assembly;
			// When the target is this same assembly, the attributes are read directly by this
			// type.
			if (asm == Assembly.GetExecutingAssembly()) {
					result = asm.GetCustomAttributes(typeof(C1ProductInfoAttribute), false) as C1ProductInfoAttribute[];
			}
			else {
				// In another assembly, look by name for that assembly's own copy of this attribute
				// type; if it defines none, ask for attributes of this type directly.
				type = asm.GetType("C1.Util.Licensing.C1ProductInfoAttribute", false);
				if (type == null) {
					result = asm.GetCustomAttributes(typeof(C1ProductInfoAttribute), false) as C1ProductInfoAttribute[];
				} else {
					// Foreign copies are read only when both assemblies carry the same public key
					// token; otherwise the result stays null.
					if (Convert.ToBase64String(asm.GetName().GetPublicKeyToken()) == Convert.ToBase64String(Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken())) {
						Attribute[] attrs = asm.GetCustomAttributes(type, false) as Attribute[];
						if (attrs != null && attrs.Length > 0) {
							try {
								result = new C1ProductInfoAttribute[attrs.Length];
								for (int i = 0; i < result.Length; i++) {
									// The foreign attribute type differs from this one despite the
									// same name, so its properties are read by reflection; entries
									// with a null code or GUID stay null in the array.
									string productCode = type.GetProperty("ProductCode").GetValue(attrs[i], null) as string;
									string productGUID = type.GetProperty("ProductGUID").GetValue(attrs[i], null) as string;
									if (productCode != null && productGUID != null) {
										bool primary = (bool)type.GetProperty("Primary").GetValue(attrs[i], null);
										result[i] = new C1ProductInfoAttribute(productCode, productGUID, primary);
									}
								}
							} catch { }
						}
					}
				}
			}
			return result;
		}

		public static C1ProductInfoAttribute GetPrimary(Type type) {
			return GetPrimary(GetProductInfoAttributes(type));
		}

		/// <summary>
		/// Returns the first element whose Primary flag is set, or null for a null or empty array
		/// or when none is flagged.
		/// </summary>
		public static C1ProductInfoAttribute GetPrimary(C1ProductInfoAttribute[] cpis) {
			C1ProductInfoAttribute attr = null;
			if (cpis != null && cpis.Length > 0) {
				foreach (C1ProductInfoAttribute cpi in cpis) {
					if (cpi.Primary) {
						attr = cpi;
						break;
					}
				}
			}
			return attr;
		}
	} // class C1ProductInfoAttribute
} // namespace C1.Util.Licensing
