/*
 * Looks up a component's saved runtime license key, first through the framework's LicenseContext
 * and then by reading compiled .licenses resources or files directly. Keys found either way go
 * into a static cache keyed by assembly-qualified type name, and every call reads that cache
 * first. The fallback picks one licenses stream from the app domain's license file, the given or
 * entry assembly, or a scan of loaded assemblies, parses it with the nested reader and merges all
 * its pairs into the cache.
 */
namespace C1.Util.Licensing {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.IO;
	using System.Net;
	using System.Reflection;
	using System.Security.Cryptography;
	using System.Text;

	/// <summary>
	/// A complete hack job to get the licensing to work under Exchange. Safe version of LicenseContext.GetSavedLicenseKey
	/// Uses code revelead via dissasembly of the framework.
	/// </summary>
	internal static class SafeLicenseContext {
		/// <summary>
		/// Holds every pair loaded from any licenses stream, so one parse can answer later lookups
		/// for other types too.
		/// </summary>
		private static Hashtable _savedLicenseKeys = new Hashtable();
		/// <summary>
		/// Assemblies whose framework lookup threw; only presence matters, and a null assembly is
		/// never recorded.
		/// </summary>
		private static Dictionary<Assembly, bool> _regularMethodFailed = new Dictionary<Assembly, bool>();

		internal static string GetSavedLicenseKey(LicenseContext context, Type type, Assembly resAsm) {
			string key = (string)_savedLicenseKeys[type.AssemblyQualifiedName];
			if (key != null) {
				return key;
			}
			bool failed;
			if (resAsm == null || !_regularMethodFailed.TryGetValue(resAsm, out failed)) {
				try {
					key = context.GetSavedLicenseKey(type, resAsm);
					// An empty key counts as not found and falls through to the reader without
					// marking the assembly as failed.
					if (!string.IsNullOrEmpty(key)) {
						_savedLicenseKeys[type.AssemblyQualifiedName] = key;
						return key;
					} 
				} catch (Exception) {
					// Try the safer method.  Also note that we should not call
					// the regular GetSavedLicenseKey() again on the assembly that we just attempted
					// with failure to avoid further exceptions.
					if (resAsm != null) {
						_regularMethodFailed[resAsm] = true;
					}
				}
			}
			try {
				key = GetSavedLicenseKeySafer(context, type, resAsm);
				if (!string.IsNullOrEmpty(key)) {
					_savedLicenseKeys[type.AssemblyQualifiedName] = key;
					return key;
				} 
			} catch (Exception) {
			}
			return null;
		}

		private static string GetSavedLicenseKeySafer(LicenseContext context, Type type, Assembly resAsm) {
			// We should always under GDPlus scenario get a resAsm assembly that's NOT NULL, but
			// if we do end up having NULL, let's go through all assemblies looking for a 
			// licenses file.
			Uri uri = null;
			if (resAsm == null) {
				AppDomainSetup appDomainSetupInformation = AppDomain.CurrentDomain.SetupInformation;
				string licenseFile = appDomainSetupInformation.LicenseFile;
				string appBase = appDomainSetupInformation.ApplicationBase;
				if (licenseFile != null && appBase != null) {
					uri = new Uri(new Uri(appBase), licenseFile);
				}
			}
			if (uri == null) {
				if (resAsm == null) {
					resAsm = Assembly.GetEntryAssembly();
				}
				// Only with neither a license file nor an entry assembly are loaded assemblies
				// scanned, in reverse of GetAssemblies order; the first with a matching .licenses
				// resource is parsed and the scan stops, while per-assembly errors just move on.
				if (resAsm == null) {
					Assembly[] allAssemblies = AppDomain.CurrentDomain.GetAssemblies();
					Array.Reverse(allAssemblies);
					foreach (Assembly asm in allAssemblies) {
						if (!ProviderInfo.IsDynamicAssembly(asm)) { // Accessing GetName().Name on dynamic assemblies will throw an exception under usemon, but only at WCF runtime when deploying to Helios.
							try {
								string fileName = GetLocalPath(asm.EscapedCodeBase);
								fileName = new FileInfo(fileName).Name;
								Stream satellite = CaseInsensitiveManifestResourceStreamLookup(asm, fileName + ".licenses");
								if (satellite != null) {
									Deserialize(satellite, fileName);
									break;
								}
							} catch { }
						}
					}
				} else if (!ProviderInfo.IsDynamicAssembly(resAsm)) {  // Accessing GetName().Name on dynamic assemblies will throw an exception under usemon, but only at WCF runtime when deploying to Helios.
					Stream manifestResourceStream = null;
					// Module App.exe, for example, looks for the resource App.exe.licenses.
					string name = resAsm.ManifestModule.Name;
					string text2 = name + ".licenses";
					manifestResourceStream = CaseInsensitiveManifestResourceStreamLookup(resAsm, text2);
					if (manifestResourceStream != null) {
						Deserialize(manifestResourceStream, name);
					} 
				}
			} else {
				Stream stream = OpenRead(uri);
				if (stream != null) {
					string[] segments = uri.Segments;
					string text = segments[segments.Length - 1];
					string key = text.Substring(0, text.LastIndexOf("."));
					Deserialize(stream, key);
				}
			}
			// Read from the shared cache, so a key merged by an earlier parse is returned even
			// when no stream was found now.
			return (string)_savedLicenseKeys[type.AssemblyQualifiedName];
		}
		
		/// <summary>
		/// Uri keeps anything after a '#' out of LocalPath, so the fragment is appended to rebuild
		/// the whole path.
		/// </summary>
		private static string GetLocalPath(string fileName) {
			Uri uri = new Uri(fileName);
			return uri.LocalPath + uri.Fragment;
		}

		/// <summary>
		/// Compares resource names, ignoring case, with the requested name and with the simple name
		/// plus .exe.licenses or .dll.licenses; FullName "App, Culture=neutral, ..." gives App, so
		/// APP.DLL.LICENSES matches. With no match the requested name is used as given, and the
		/// stream may be null.
		/// </summary>
		private static Stream CaseInsensitiveManifestResourceStreamLookup(Assembly satellite, string name)
		{
			string[] names = satellite.FullName.Split(new char[] { ',' });
			string str = names[0];
			foreach (string str2 in satellite.GetManifestResourceNames()) {
				if ((string.Compare(str2, name, StringComparison.OrdinalIgnoreCase) == 0) || (string.Compare(str2, str + ".exe.licenses", StringComparison.OrdinalIgnoreCase) == 0) || (string.Compare(str2, str + ".dll.licenses", StringComparison.OrdinalIgnoreCase) == 0)) {
					name = str2;
					break;
				}
			}
			return satellite.GetManifestResourceStream(name);
		}

		/// <summary>
		/// Copies every name and key pair into the shared cache, replacing an existing entry with
		/// the same name.
		/// </summary>
		private static void Deserialize(Stream stream, string key)
		{
			LicensesFileReader reader = new LicensesFileReader(stream);
			if ((reader != null) && reader.IsValid) {
				Hashtable hashtable = reader.GetHashtable();
				foreach (string str in hashtable.Keys) {
					_savedLicenseKeys[str] = hashtable[str];
				}
			} 
		}

		/// <summary>
		/// Parses a .licenses stream as a fixed binary layout: header bytes, the assembly name,
		/// then an array of control names and an array of license keys. Parse errors are thrown
		/// from the constructor.
		/// </summary>
		private class LicensesFileReader {
			private bool _isValid = true;

			private string[] _controlNames;
			private string[] _licenseKeys;
			private string _assemblyName;
			private byte[] _buffer;
			private int _bufferLength;
			private int _position;
			private Dictionary<int, object> _loadedObjects = new Dictionary<int, object>();

			public LicensesFileReader(Stream stream) {
				int num = (int)stream.Length;
				_buffer = new byte[num];
				_bufferLength = stream.Read(_buffer, 0, _buffer.Length);
				ParseLicenses();
				_buffer = null;
			}

			public bool IsValid {
				get { return _isValid; }
			}

			public Hashtable GetHashtable() {
				Hashtable hashtable = null;
				if (_isValid) {
					hashtable = new Hashtable();
					for (int i = 0; i < _controlNames.Length; i++) {
						hashtable.Add(_controlNames[i], _licenseKeys[i]);
					}
				}
				return hashtable;
			}

			/// <summary>
			/// Steps over a fixed run of bytes written as hex with spaces ignored: two digits per
			/// byte, so "00090500 0000" moves the position 6 bytes.
			/// </summary>
			private void Expect(string hexdump) {
				string s = hexdump.Replace(" ", string.Empty);
				for (int i = 0; i < s.Length / 2; i++) {
					string hex = s.Substring(i * 2, 2);
					if (hex != "??") {
						byte b1 = byte.Parse(hex, NumberStyles.HexNumber);
						byte b2 = _buffer[_position + i];
					}
				}
				_position += s.Length / 2;
			}

			/// <summary>
			/// Reads up to three bytes, low seven bits first, continuing while a byte's high bit is
			/// set; 0x85 0x01 gives 5 | (1 &lt;&lt; 7) = 133.
			/// </summary>
			private int ReadVariableLengthInteger() {
				int result = ReadByte();
				if (result > 0x7f) {
					int i2 = ReadByte();
					result = (result & 0x7f) | ((i2 & 0x7f) << 7);
					if (i2 > 0x7f) {
						int i3 = ReadByte();
						result |= (i3 << 14);
					}
				}
				return result;
			}

			private byte ReadByte() {
				byte result = _buffer[_position];
				_position++;
				return result;
			}

			private int ReadInt() {
				int result = _buffer[_position]
					| (_buffer[_position + 1] << 8)
					| (_buffer[_position + 2] << 16)
					| (_buffer[_position + 3] << 24);
				_position += 4;
				return result;
			}

			private void RegisterLoadedObject(int objectid, object obj) {
				_loadedObjects[objectid] = obj;
			}

			private object GetObjectReference(int objectid) {
				object result = _loadedObjects[objectid];
				return result;
			}

			/// <summary>
			/// A record is a type byte and an object id: type 6 carries a length-prefixed UTF-8
			/// string registered under that id, type 9 returns the string registered earlier under
			/// the id, and any other type throws. An unknown id makes the lookup throw.
			/// </summary>
			private string ReadString() {
				int objecttype = ReadByte();
				int objectid = ReadInt();
				if (objecttype == 9) {
					string result = (string)GetObjectReference(objectid);
					return result;
				} else if (objecttype == 6) {
					int length = ReadVariableLengthInteger();
					char[] text = UTF8Encoding.UTF8.GetChars(_buffer, _position, length);
					string result = new string(text);
					_position += length;

					RegisterLoadedObject(objectid, result);
					return result;
				} else
					throw new Exception("invalid file");
			}

			/// <summary>
			/// After a one-byte marker, reads the array's object id and element count, then that
			/// many string records, and registers the array under its id.
			/// </summary>
			private string[] ReadStringArray() {
				Expect("10");
				int objectid = ReadInt();
				int length = ReadInt();

				List<string> result = new List<string>();
				for (int i = 0; i < length; i++) {
					string str = ReadString();
					result.Add(str);
				}
				string[] strarr = result.ToArray();
				RegisterLoadedObject(objectid, strarr);
				return strarr;
			}

			/// <summary>
			/// Reads after each fixed run use absolute positions, so the runs must match the layout
			/// byte for byte; names are read before keys, and bytes left after the closing marker
			/// reject the stream.
			/// </summary>
			private void ParseLicenses() {
				Expect("00010000 00ffffff ff010000 00000000");
				Expect("00100100 00000200 0000             ");
				_assemblyName = ReadString();
				Expect("           090300 00000403 0000001c");
				Expect("53797374 656d2e43 6f6c6c65 6374696f");
				Expect("6e732e48 61736874 61626c65 07000000");
				Expect("0a4c6f61 64466163 746f7207 56657273");
				Expect("696f6e08 436f6d70 61726572 10486173");
				Expect("68436f64 6550726f 76696465 72084861");
				Expect("73685369 7a65044b 65797306 56616c75");
				Expect("65730000 03030005 050b081c 53797374");
				Expect("656d2e43 6f6c6c65 6374696f 6e732e49");
				Expect("436f6d70 61726572 24537973 74656d2e");
				Expect("436f6c6c 65637469 6f6e732e 49486173");
				Expect("68436f64 6550726f 76696465 7208ec51");
				Expect("383f??00 00000a0a ??000000 09040000");
				Expect("00090500 0000");
				_controlNames = ReadStringArray();
				_licenseKeys = ReadStringArray();
				Expect("0b");
				if (_position != _bufferLength) {
					throw new Exception("LicenseFileReader5");
				}
			}
		}

		/// <summary>
		/// Opens the URI with the current user's default credentials, so both file and network
		/// locations can be read.
		/// </summary>
		private static Stream OpenRead(Uri resourceUri) {
			return new WebClient {
				Credentials = CredentialCache.DefaultCredentials
			}.OpenRead(resourceUri.ToString());
		}
	}
}
