/*
 * Looks up localized strings and localizes Windows Forms controls from several resource sources,
 * tried in priority order: a user Strings class's ResourceManager, .resources embedded in the
 * entry assembly, satellite assemblies of the strings type's assembly, and resources built into
 * that assembly. The static constructor finds the satellite-assembly loader through reflection and
 * picks the first qualifying Strings class. GetCustomString and LocalizeControl then walk a
 * culture chain from specific to parent. They read ResourceSets through three lazily filled caches
 * keyed by strings type and culture name. The shared SkipUserResources switch drops the first two
 * sources for every caller.
 */
using System;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Text;

using SmartAssembly.Attributes;

namespace C1.Win.Localization
{
	[DoNotObfuscateType]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	internal static class StringsManager
	{
		/// <summary>
		/// Names of the public static properties a Strings class must expose (ResourceManager of
		/// type ResourceManager, UICulture of type CultureInfo) and of the class itself, matched by
		/// exact, case-sensitive name.
		/// </summary>
		internal const string c_ResourceManagerPropertyName = "ResourceManager";
		internal const string c_UICulturePropertyName = "UICulture";
		public const string c_LocalizeFolderName = "C1LocalizedResources";
		internal const string c_StringsClassName = "Strings";

		#region Fields
		// if true old mechanism of getting satellite assemblies is used
		private static bool s_UseOldInternalGetSatelliteAssembly;
		/// <summary>
		/// Set by the static constructor to the internal satellite loader it found: either the
		/// three-parameter form on Assembly or the five-parameter form on RuntimeAssembly. When
		/// null, GetSatelliteAssembly uses the public Assembly.GetSatelliteAssembly instead.
		/// </summary>
		private static MethodInfo s_InternalGetSatelliteAssemblyMI;

		/// <summary>
		/// The StackCrawlMark enum type, its by-ref form (used to match the fifth parameter of the
		/// five-parameter loader), and RuntimeAssembly.GetSimpleName, which supplies the loader's
		/// first argument.
		/// </summary>
		private static Type s_StackCrawlMarkType;
		private static Type s_StackCrawlMarkTypeRef;
		private static MethodInfo s_GetSimpleNameMI;

		/// <summary>
		/// Three caches, one per resource source (entry assembly, satellite assemblies, built-in
		/// resources), each mapping strings type to culture name to ResourceSet. A null value
		/// records that the source was searched and had nothing, so it is not searched again; each
		/// dictionary also serves as its own lock.
		/// </summary>
		private static Dictionary<Type, Dictionary<string, ResourceSet>> s_ResourceSets;
		private static Dictionary<Type, Dictionary<string, ResourceSet>> s_C1LocalizableResourceSets;
		private static Dictionary<Type, Dictionary<string, ResourceSet>> s_C1BuiltinResourceSets;

		private static bool s_SkipUserResources;
		/// <summary>
		/// Set by the static constructor from the first Strings class that meets the property
		/// rules. The two PropertyInfos serve as fallbacks when a passed strings type lacks its own
		/// ResourceManager or UICulture property.
		/// </summary>
		private static Type s_StringsType;
		private static PropertyInfo s_CultureInfoPI;
		private static PropertyInfo s_ResourceManagerPI;
		#endregion Fields

		#region Ctor
		static StringsManager()
		{
			// check if System.Reflection.Assembly.InternalGetSatelliteAssembly has old structure - internal in .Net Framework 3.5
			s_InternalGetSatelliteAssemblyMI = typeof(Assembly).GetMethod("InternalGetSatelliteAssembly", BindingFlags.NonPublic | BindingFlags.Instance, null,
				new Type[] { typeof(CultureInfo), typeof(Version), typeof(bool) }, null);
			// The three-parameter overload is looked up first; when it is absent, the
			// five-parameter RuntimeAssembly overload is sought instead, and the flag tells
			// GetSatelliteAssembly which argument list to build.
			if (s_InternalGetSatelliteAssemblyMI == null)
			{
				BuildInternalSatelliteAssemblyMethodInfoExt();
				s_UseOldInternalGetSatelliteAssembly = false;
			}
			else 
			{
				s_UseOldInternalGetSatelliteAssembly = true;
			}

			s_ResourceSets = new Dictionary<Type, Dictionary<string, ResourceSet>>();
			s_C1LocalizableResourceSets = new Dictionary<Type, Dictionary<string, ResourceSet>>();
			s_C1BuiltinResourceSets = new Dictionary<Type, Dictionary<string, ResourceSet>>();

			// find Strings class
			Assembly entryAssembly = Assembly.GetExecutingAssembly();
			s_StringsType = null;
			Type[] types = null;
            // Despite the variable name, the assembly scanned is the one containing this code.
            // When some types fail to load, ReflectionTypeLoadException still carries the loaded
            // ones, with null entries for the failures, hence the null check below.
            try
            {
                types = entryAssembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types;
            }
            catch (Exception)
            {
                throw;
            }

            // Only the first class named Strings whose ResourceManager and UICulture properties
            // are public, static, readable and of the right types is kept; a Strings class that
            // fails either check is passed over and the scan continues.
            foreach (Type type in types)
			{
				if (type != null && type.IsClass)
				{
					if (type.Name == c_StringsClassName)
					{
						s_ResourceManagerPI = type.GetProperty(c_ResourceManagerPropertyName, BindingFlags.Public | BindingFlags.Static);
						if (s_ResourceManagerPI != null && s_ResourceManagerPI.PropertyType == typeof(ResourceManager) && s_ResourceManagerPI.CanRead)
						{
							s_CultureInfoPI = type.GetProperty(c_UICulturePropertyName, BindingFlags.Public | BindingFlags.Static);
							if (s_CultureInfoPI != null && s_CultureInfoPI.PropertyType == typeof(CultureInfo) && s_CultureInfoPI.CanRead)
							{
								s_StringsType = type;
								return;
							}
						}
					}
				}
			}
		}

		private static void BuildInternalSatelliteAssemblyMethodInfoExt()
		{
			// Both types are looked up in the core library by name without throwing if absent,
			// StackCrawlMark case-insensitively. If either is missing, or the loader is not found,
			// s_InternalGetSatelliteAssemblyMI stays null.
			s_StackCrawlMarkType = typeof(Assembly).Assembly.GetType("System.Threading.StackCrawlMark", false, true);
			if (s_StackCrawlMarkType != null)
			{
				s_StackCrawlMarkTypeRef = s_StackCrawlMarkType.MakeByRefType();
			}
			else 
			{
				s_StackCrawlMarkTypeRef = null;
			}

			Type runtimeAssemblyType = typeof(Assembly).Assembly.GetType("System.Reflection.RuntimeAssembly", false);

			if (runtimeAssemblyType != null && s_StackCrawlMarkType != null && s_StackCrawlMarkTypeRef != null)
			{
				s_GetSimpleNameMI = runtimeAssemblyType.GetMethod("GetSimpleName", BindingFlags.Instance | BindingFlags.NonPublic,
					null, Type.EmptyTypes, null);

				// Marks the fifth parameter as by-ref so reflection binds the overload taking
				// string, CultureInfo, Version, bool and ref StackCrawlMark.
				ParameterModifier currParamMod = new ParameterModifier(5);
				currParamMod[4] = true;

				s_InternalGetSatelliteAssemblyMI = runtimeAssemblyType.GetMethod("InternalGetSatelliteAssembly",
					BindingFlags.NonPublic | BindingFlags.Instance, null,
					new Type[] { typeof(string), typeof(CultureInfo), typeof(Version), typeof(bool), s_StackCrawlMarkTypeRef },
					new ParameterModifier[] { currParamMod });
			}
			else
			{
				s_InternalGetSatelliteAssemblyMI = null;
			}
		}
		#endregion Ctor

		#region Common Methods
		/// <summary>
		/// Returns null instead of throwing for a null or unknown culture name, so callers treat an
		/// invalid name as no culture.
		/// </summary>
		private static CultureInfo GetCulture(string cultureName)
		{
			try
			{
				return new CultureInfo(cultureName);
			}
			catch
			{ }

			return null;
		}

		/// <summary>
		/// Prefers the UICulture property on the given type; if that type has no suitable one,
		/// falls back to the property of the Strings class found by the static constructor, else
		/// returns null.
		/// </summary>
		private static CultureInfo GetCurrentCulture(Type stringsType)
		{
			PropertyInfo cultureInfoPI = stringsType.GetProperty(c_UICulturePropertyName, BindingFlags.Public | BindingFlags.Static);
			if (cultureInfoPI != null && cultureInfoPI.PropertyType == typeof(CultureInfo) && cultureInfoPI.CanRead)
			{
				return (CultureInfo)cultureInfoPI.GetValue(null, null);
			}

			// if type is in different assembly (from different .dll)
			if (s_CultureInfoPI != null)
			{
				return (CultureInfo)s_CultureInfoPI.GetValue(null, null);
			}

			return null;
		}

		/// <summary>
		/// Returns the first manifest resource name ending in resName plus ".resources", with that
		/// 10-character suffix removed. For resName "Strings.de" and a manifest entry
		/// "App.Strings.de.resources" it returns "App.Strings.de"; it returns null when nothing
		/// matches.
		/// </summary>
		private static string FindResourceName(Assembly assembly, string resName)
		{
			string[] names = assembly.GetManifestResourceNames();

			resName = resName + ".resources";
			foreach (string name in names)
			{
				if (name.EndsWith(resName))
				{
					return name.Substring(0, name.Length - 10);
				}
			}
			return null;
		}

		#endregion Common Methods

		#region Methods for Default Resources
        /// <summary>
        /// When true, string lookup and control localization skip the user ResourceManager and the
        /// entry assembly's resources, and read only the satellite and built-in resources of the
        /// strings type's assembly.
        /// </summary>
        public static bool SkipUserResources
        {
            get
            {
                return s_SkipUserResources;
            }
            set
            {
                s_SkipUserResources = value;
            }
        }

		/// <summary>
		/// Same fallback order as GetCurrentCulture, but for the ResourceManager property; yields
		/// null when neither the given type nor the Strings class found at startup has one.
		/// </summary>
		private static void GetInfo(Type stringsType, out ResourceManager userResourceManager)
		{
			PropertyInfo resourceManagerPI = stringsType.GetProperty(c_ResourceManagerPropertyName, BindingFlags.Public | BindingFlags.Static);
			if (resourceManagerPI != null && resourceManagerPI.PropertyType == typeof(ResourceManager) && resourceManagerPI.CanRead)
			{
				userResourceManager = (ResourceManager)resourceManagerPI.GetValue(null, null);
				return;
			}

			// if type is in different assembly (from different .dll)
			if (s_ResourceManagerPI != null)
			{
				userResourceManager = (ResourceManager)s_ResourceManagerPI.GetValue(null, null);
				return;
			}
			userResourceManager = null;
		}

		// alternative to Assembly.GetSatelliteAssembly
		private static Assembly GetSatelliteAssembly(Assembly assembly, string cultureName)
		{
			// A null or invalid culture name gives no satellite assembly; each of the three
			// loading paths below turns any exception into null.
			CultureInfo cultureInfo = GetCulture(cultureName);
			if (cultureInfo == null)
			{
				return null;
			}

			// The path follows the static constructor's probe: the public API when no internal
			// loader was found, the three-argument call for the old signature, otherwise the
			// five-argument RuntimeAssembly call.
			Assembly retAssembly;

			// old internal method InternalGetSatelliteAssembly has another parameters
			if (s_InternalGetSatelliteAssemblyMI == null)
			{
				try
				{
					retAssembly = assembly.GetSatelliteAssembly(cultureInfo);
				}
				catch
				{
					retAssembly = null;
				}
			}
			else if (s_UseOldInternalGetSatelliteAssembly)
			{
				try
				{
					retAssembly = (Assembly)s_InternalGetSatelliteAssemblyMI.Invoke(assembly, new object[] { cultureInfo, null, false });
				}
				catch
				{
					retAssembly = null;
				}
			}
			else
			{
				// The five-argument loader takes the satellite's simple name, built as the
				// assembly's simple name plus ".resources", and a StackCrawlMark passed as the
				// first value Enum.GetValues returns. An empty simple name ends the search.
				string assemblySimpleName = s_GetSimpleNameMI.Invoke(assembly, null) as string;
				if (string.IsNullOrEmpty(assemblySimpleName))
				{
					return null;
				}

				try
				{
					object stackMark = Enum.GetValues(s_StackCrawlMarkType).GetValue(0);
					object[] @params = new object[] { assemblySimpleName + ".resources", cultureInfo, null, false, stackMark };
					retAssembly = (Assembly)s_InternalGetSatelliteAssemblyMI.Invoke(assembly, @params);
				}
				catch
				{
					retAssembly = null;
				}
			}

			return retAssembly;
		}

		/// <summary>
		/// Built-in resources carry the culture in front. For culture "de" and type
		/// "C1.Win.Strings" it looks for a manifest name ending in "de.C1.Win.Strings.resources";
		/// with no culture it looks for "C1.Win.Strings.resources".
		/// </summary>
		private static Stream GetC1BuiltinResourceStream(string resourceName, Assembly assembly, string cultureName)
		{
			string actualResourceName = resourceName;
			if (!string.IsNullOrEmpty(cultureName))
			{
				actualResourceName = cultureName + '.' + actualResourceName;
			}

			actualResourceName = FindResourceName(assembly, actualResourceName);

			if (actualResourceName == null)
			{
				return null;
			}

			return assembly.GetManifestResourceStream(actualResourceName + ".resources");
		}

		/// <summary>
		/// Searches for a resource named ".&lt;resourceName&gt;.&lt;culture&gt;". It looks first in
		/// the given assembly itself unless searchInSatelliteOnly is set, then in that assembly's
		/// satellite for cultureName when nothing was opened.
		/// </summary>
		private static Stream GetResourceStream(string resourceName, Assembly assembly, string cultureName, bool searchInSatelliteOnly)
		{
			string actualResourceName = "." + resourceName;
			if (!string.IsNullOrEmpty(cultureName))
			{
				actualResourceName = actualResourceName + '.' + cultureName;
			}

			Stream stream = null;

			if (!searchInSatelliteOnly)
			{
				string foundResourceName = FindResourceName(assembly, actualResourceName);

                if (foundResourceName != null)
				{
					// Extracts the dot-separated segment just before the match. For found name
					// "App.C1.Win.Strings.de" and actual ".C1.Win.Strings.de", startIndex starts
					// at 2 and walks back to -1, so the segment is "App". A match whose segment is
					// zh, ko or ja (any case) is not opened here, which leaves the satellite
					// search to run.
					int startIndex = foundResourceName.Length - actualResourceName.Length - 1;
					while (startIndex >= 0 && foundResourceName[startIndex] != '.')
					{
						startIndex--;
					}

					string culture = foundResourceName.Substring(startIndex + 1, foundResourceName.Length - actualResourceName.Length - 1 - startIndex);
					if (string.Compare(culture, "zh", true) != 0 && string.Compare(culture, "ko", true) != 0 && string.Compare(culture, "ja", true) != 0)
					{
						stream = assembly.GetManifestResourceStream(foundResourceName + ".resources");
					}
				}
			}

			// Also reached when the main-assembly match was skipped or searchInSatelliteOnly is
			// true; a null cultureName yields no satellite.
			if (stream == null)
			{
				// try to find in satellite assemblies
				Assembly satelliteAssembly = GetSatelliteAssembly(assembly, cultureName);
				if (satelliteAssembly != null)
				{
					string resName = FindResourceName(satelliteAssembly, actualResourceName);
					if (resName != null)
					{
						stream = satelliteAssembly.GetManifestResourceStream(resName + ".resources");
					}
				}
			}

			return stream;
		}

		/// <summary>
		/// Caches the built-in ResourceSet per strings type and culture name, and stores null when
		/// no stream is found so later calls return at once. cultureName must not be null because
		/// it is used as a dictionary key.
		/// </summary>
		private static ResourceSet GetC1BuiltinResourceSet(Type stringsType, string cultureName)
		{
			// synchronize access - avoid exception (e.g. in Reports), when 2 sets with same key 
			Dictionary<Type, Dictionary<string, ResourceSet>> locker = s_C1BuiltinResourceSets;
			Monitor.Enter(locker);

			try
			{
				ResourceSet customResourceSet;
				Dictionary<string, ResourceSet> stringsResourceSets;
				if (s_C1BuiltinResourceSets.TryGetValue(stringsType, out stringsResourceSets))
				{
					if (stringsResourceSets.TryGetValue(cultureName, out customResourceSet))
					{
						return customResourceSet;
					}
					// customResourceSet == null
				}
				else
				{
					// here customResourceSet == null, not in the dictionary
					stringsResourceSets = new Dictionary<string, ResourceSet>();
					s_C1BuiltinResourceSets.Add(stringsType, stringsResourceSets);
				}

				Stream resourceStream = GetC1BuiltinResourceStream(stringsType.FullName, stringsType.Assembly, cultureName);
				if (resourceStream == null)
				{
					stringsResourceSets.Add(cultureName, null);
					return null;
				}

				customResourceSet = new ResourceSet(resourceStream);
				stringsResourceSets.Add(cultureName, customResourceSet);
				return customResourceSet;
			}
			finally
			{
				Monitor.Exit(locker);
			}
		}

		/// <summary>
		/// Same caching as GetC1BuiltinResourceSet, but reads only the satellite assembly of the
		/// strings type's assembly.
		/// </summary>
		private static ResourceSet GetC1LocalizableResourceSet(Type stringsType, string cultureName)
		{
			// synchronize access - avoid exception (e.g. in Reports), when 2 sets with same key 
			Dictionary<Type, Dictionary<string, ResourceSet>> locker = s_C1LocalizableResourceSets;
			Monitor.Enter(locker);

			try
			{
				ResourceSet customResourceSet;
				Dictionary<string, ResourceSet> stringsResourceSets;
				if (s_C1LocalizableResourceSets.TryGetValue(stringsType, out stringsResourceSets))
				{
					if (stringsResourceSets.TryGetValue(cultureName, out customResourceSet))
					{
						return customResourceSet;
					}
					// customResourceSet == null
				}
				else
				{
					// here customResourceSet == null, not in the dictionary
					stringsResourceSets = new Dictionary<string, ResourceSet>();
					s_C1LocalizableResourceSets.Add(stringsType, stringsResourceSets);
				}

				Stream resourceStream = GetResourceStream(stringsType.FullName, stringsType.Assembly, cultureName, true);
				if (resourceStream == null)
				{
					stringsResourceSets.Add(cultureName, null);
					return null;
				}

				customResourceSet = new ResourceSet(resourceStream);
				stringsResourceSets.Add(cultureName, customResourceSet);
				return customResourceSet;
			}
			finally
			{
				Monitor.Exit(locker);
			}
		}

		/// <summary>
		/// Same caching, but reads the entry assembly: first a resource named after the strings
		/// type's assembly simple name, then one named after the type's full name. With no entry
		/// assembly it returns null without caching, so the search is retried on each call.
		/// </summary>
		private static ResourceSet GetDefaultResourceSet(Type stringsType, string cultureName)
		{
			// synchronize access - avoid exception (e.g. in Reports), when 2 sets with same key 
			Dictionary<Type, Dictionary<string, ResourceSet>> locker = s_ResourceSets;
			Monitor.Enter(locker);

			try
			{
				ResourceSet customResourceSet;
				Dictionary<string, ResourceSet> stringsResourceSets;
				if (s_ResourceSets.TryGetValue(stringsType, out stringsResourceSets))
				{
					if (stringsResourceSets.TryGetValue(cultureName, out customResourceSet))
					{
						return customResourceSet;
					}
					// customResourceSet == null
				}
				else
				{
					// here customResourceSet == null, not in the dictionary
					stringsResourceSets = new Dictionary<string, ResourceSet>();
					s_ResourceSets.Add(stringsType, stringsResourceSets);
				}

				Assembly entryAssembly = Assembly.GetEntryAssembly();
				if (entryAssembly == null)
				{
					return null;
				}

				Stream resourceStream = GetResourceStream(stringsType.Assembly.GetName().Name, entryAssembly, cultureName, false);
				if (resourceStream == null)
				{
					resourceStream = GetResourceStream(stringsType.FullName, entryAssembly, cultureName, false);
					if (resourceStream == null)
					{
						stringsResourceSets.Add(cultureName, null);
						return null;
					}
				}

				customResourceSet = new ResourceSet(resourceStream);
				stringsResourceSets.Add(cultureName, customResourceSet);
				return customResourceSet;
			}
			finally
			{
				Monitor.Exit(locker);
			}
		}

		/// <summary>
		/// Maps a culture name to its parent's name and ends the chain with null. "de-DE" gives
		/// "de", "de" gives "" (invariant), and "" gives null because the invariant culture is its
		/// own parent. "zh" goes straight to invariant, a "zh-" culture whose parent is invariant
		/// is routed through "zh", and invalid names give null.
		/// </summary>
		private static string GetParentCulture(string cultureName)
		{
			if (cultureName == "zh")
			{
				return CultureInfo.InvariantCulture.Name;
			}

			CultureInfo cultureInfo = GetCulture(cultureName);
			if (cultureInfo == null)
			{
				return null;
			}

			CultureInfo parentCultureInfo = cultureInfo.Parent;
			if (cultureInfo.Equals(parentCultureInfo))
			{
				return null;
			}

			if (parentCultureInfo == CultureInfo.InvariantCulture && cultureInfo.Name.StartsWith("zh-"))
			{
				return "zh";
			}

			return parentCultureInfo.Name;
		}

		/// <summary>
		/// Finds an instance field or property of any visibility whose name, after dropping a
		/// leading "m_", equals memberName, checking fields before properties, and returns its
		/// value. Returns null when nothing matches or the value itself is null.
		/// </summary>
		private static object GetNestedObject(object c, string memberName)
		{
			Type cType = c.GetType();
			foreach (FieldInfo fi in cType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				string retMemberName = fi.Name;
				if (retMemberName.StartsWith("m_"))
				{
					retMemberName = retMemberName.Substring(2);
				}
				if (retMemberName == memberName)
				{
					return fi.GetValue(c);
				}
			}

			foreach (PropertyInfo pi in cType.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				string retMemberName = pi.Name;
				if (retMemberName.StartsWith("m_"))
				{
					retMemberName = retMemberName.Substring(2);
				}
				if (retMemberName == memberName)
				{
					return pi.GetValue(c, null);
				}
			}
			return null;
		}

		/// <summary>
		/// Sets the first public writable instance property with exactly that name; does nothing
		/// when there is none.
		/// </summary>
		private static void SetPropertyValue(object c, string memberName, object value)
		{
			Type cType = c.GetType();
			foreach (PropertyInfo pi in cType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (pi.CanWrite && pi.Name == memberName)
				{
					pi.SetValue(c, value, null);
					return;
				}
			}
		}
		#endregion Methods for Default Resources

		#region Public Methods
		/// <summary>
		/// Uses the strings type's current UICulture; if none can be found, the culture passed on
		/// is null.
		/// </summary>
		public static string GetCustomString(Type stringsType, string resourceName, string defaultValue)
		{
			return GetCustomString(stringsType, resourceName, defaultValue, GetCurrentCulture(stringsType));
		}

		/// <summary>
		/// Returns the first non-null string from, in order: the user ResourceManager;
		/// entry-assembly resources for the culture and each parent down to invariant; and, for
		/// each non-invariant culture in the chain, the satellite resources or, when no satellite
		/// set exists, the built-in ones. Otherwise it returns defaultValue. With a null culture,
		/// only the user ResourceManager at the thread's current UI culture is tried before
		/// defaultValue.
		/// </summary>
		public static string GetCustomString(Type stringsType, string resourceName, string defaultValue, CultureInfo culture)
		{
			string retString = null;

			string cultureName = culture == null ? null : culture.Name;

			ResourceManager userResourceManager;
			GetInfo(stringsType, out userResourceManager);

			if (!SkipUserResources)
			{
				// user resource manager
				if (userResourceManager != null) 
				{
					try
					{
						retString = culture == null ? userResourceManager.GetString(resourceName) : userResourceManager.GetString(resourceName, culture);
					}
					catch
					{
						retString = null;
					}
					
					if (retString != null)
					{
						return retString;
					}
				}

				// from entry assembly
				cultureName = culture == null ? null : culture.Name;

				while (cultureName != null)
				{
					ResourceSet customResourceSet = GetDefaultResourceSet(stringsType, cultureName);
					if (customResourceSet != null)
					{
						retString = customResourceSet.GetString(resourceName);
						// if customResourceSet is examined and resource is not null -> it is returned
						// therefore no sense to search in other resource sets
						if (retString != null)
						{
							return retString;
						}
					}
					cultureName = GetParentCulture(cultureName);
				}
			}

			// customize resources - get local copy of the string and simply replace it if not null and different
			cultureName = culture == null ? null : culture.Name;
			// Stops before the invariant culture, whose name is empty; for example "de-DE" checks
			// "de-DE" and then "de".
			while (retString == null && !string.IsNullOrEmpty(cultureName))
			{
				ResourceSet customResourceSet = GetC1LocalizableResourceSet(stringsType, cultureName);
				if (customResourceSet == null)
				{
					customResourceSet = GetC1BuiltinResourceSet(stringsType, cultureName);
				}

				if (customResourceSet != null)
				{
					retString = customResourceSet.GetString(resourceName);
				}

				cultureName = GetParentCulture(cultureName);
			}

			if (retString != null)
			{
				return retString;
			}

			return defaultValue;
		}
		
		/// <summary>
		/// A null culture resolves to the strings type's current UICulture rather than being passed
		/// on.
		/// </summary>
		public static string GetString(Type type, string resourceName, string defaultValue, CultureInfo culture)
		{
			if (culture == null)
			{
				return GetCustomString(type, resourceName, defaultValue);
			}
			return GetCustomString(type, resourceName, defaultValue, culture);
		}

		/// <summary>
		/// Derives the key from a member of a nested class: it drops the member name's first four
		/// characters ("get_NotFound" becomes "NotFound") and prefixes every enclosing type except
		/// the outermost. For a getter on Strings.Errors the key is "Errors.NotFound", and Strings
		/// becomes the strings type.
		/// </summary>
		public static string GetString(MethodBase mi, string defaultValue)
		{
			StringBuilder resName = new StringBuilder(mi.Name.Substring(4));
			Type type = mi.DeclaringType;
			while (type.DeclaringType != null)
			{
				resName.Insert(0, ".");
				resName.Insert(0, type.Name);
				type = type.DeclaringType;
			}

			return GetCustomString(type, resName.ToString(), defaultValue);
		}

		/// <summary>
		/// Uses "Forms." plus the type's simple name as the prefix, so keys look like
		/// "Forms.MainForm.btnOk.Text".
		/// </summary>
		public static void LocalizeControl(Type stringsType, Control control, Type type, CultureInfo culture)
		{
			LocalizeControl(stringsType, control, "Forms." + type.Name, culture);
		}

		public static void LocalizeControl(Type stringsType, Control control, Type type)
		{
			LocalizeControl(stringsType, control, "Forms." + type.Name);
		}

		/// <summary>
		/// Gathers every string entry whose key starts with the prefix plus a dot, from the same
		/// sources and culture chains as GetCustomString, then applies each one to the control. The
		/// first value added for a key wins, so a more specific culture and a higher-priority
		/// source take precedence. A null culture does nothing.
		/// </summary>
		public static void LocalizeControl(Type stringsType, Control control, string resourceStringsPrefix, CultureInfo culture)
		{
			if (culture == null)
			{
				return;
			}

			ResourceManager userResourceManager;
			GetInfo(stringsType, out userResourceManager);

			// applied resources Hashtable - in the form QualifiedName=value, used to avoid the same resources
			Dictionary<string, string> appliedResources = 
                new Dictionary<string, string>();

			// all user strings starts with this string
			resourceStringsPrefix += ".";

			// try user resource manager
			if (!SkipUserResources)
            {
                if (userResourceManager != null)
                {
                    // Reads each culture's set without falling back to parents and walks the chain
                    // itself; the loop ends before the invariant culture unless the starting
                    // culture is invariant.
                    string cultureName = culture.Name;
                    do
                    {
                        CultureInfo currCulture = GetCulture(cultureName);
                        if (currCulture != null)
                        {
                            ResourceSet resourceSet = userResourceManager.GetResourceSet(currCulture, true, false);

                            if (resourceSet != null)
                            {
                                foreach (DictionaryEntry entry in resourceSet)
                                {
                                    string name = entry.Key as string;
                                    if (name != null)
                                    {
                                        string val = entry.Value as string;
                                        if (val != null)
                                        {
                                            if (name.StartsWith(resourceStringsPrefix))
                                            {
                                                if (!appliedResources.ContainsKey(name))
                                                {
                                                    appliedResources.Add(name, val);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        cultureName = GetParentCulture(cultureName);
                    } while (!string.IsNullOrEmpty(cultureName));
                }

                // try resources of the entry assembly
                string currCultureName = culture.Name;

                // Unlike the loop above, this one includes the invariant culture.
                while (currCultureName != null)
                {
                    ResourceSet resourceSet = GetDefaultResourceSet(stringsType, currCultureName);

                    if (resourceSet != null)
                    {
                        foreach (DictionaryEntry entry in resourceSet)
                        {
                            string name = entry.Key as string;
                            if (name != null)
                            {
                                string val = entry.Value as string;
                                if (val != null)
                                {
                                    if (name.StartsWith(resourceStringsPrefix))
                                    {
                                        if (!appliedResources.ContainsKey(name))
                                        {
                                            appliedResources.Add(name, val);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    currCultureName = GetParentCulture(currCultureName);
                }
            }

            string currName = culture.Name;

			while (!string.IsNullOrEmpty(currName))
			{
				ResourceSet resourceSet = GetC1LocalizableResourceSet(stringsType, currName);
				if (resourceSet == null)
				{
					resourceSet = GetC1BuiltinResourceSet(stringsType, currName);
				}

				if (resourceSet != null)
				{
					foreach (DictionaryEntry entry in resourceSet)
					{
						string name = entry.Key as string;
						if (name != null)
						{
							string val = entry.Value as string;
							if (val != null)
							{
								if (name.StartsWith(resourceStringsPrefix))
								{
									// not appliedResources.Contains(name) - a string is defined for more specific (child) culture
									if (!appliedResources.ContainsKey(name))
									{
										appliedResources.Add(name, val);
									}
								}
							}
						}
					}
				}
				// get parent culture
				currName = GetParentCulture(currName);
			}

			// Each key is split on dots after the prefix. All segments but the last resolve to
			// nested members, and the last names the property that receives the string. For
			// example "btnOk.Text" reads member btnOk (or m_btnOk) of the control, then sets its
			// Text; a segment that resolves to null drops the entry.
			int resStringLen = resourceStringsPrefix.Length;
			foreach (KeyValuePair<string, string> pair in appliedResources)
			{
				string memberName = pair.Key.Substring(resStringLen);
				string value = pair.Value;

				// memberName is composed of control QN and property QN, e.g. CornerControlButton.Form.Bounds
				// --> extract CornerControlButton and Form.Bounds
				string[] memberNames = memberName.Split('.');

				if (memberNames.Length == 0)
				{
					// something wrong!!!
					continue;
				}

				// first get appropriate object (e.g. CornerControlButton or Form of CornerControlButton
				object tempControl = control;
				for (int i = 0; i < memberNames.Length - 1 && tempControl != null; i++)
				{
					tempControl = GetNestedObject(tempControl, memberNames[i]);
				}

				// if not found -> unrecognized member
				if (tempControl == null)
				{
					continue;
				}

				SetPropertyValue(tempControl, memberNames[memberNames.Length - 1], value);
			}
		}

		/// <summary>
		/// If no current culture can be determined, the call does nothing.
		/// </summary>
		public static void LocalizeControl(Type stringsType, Control control, string resourceStringsPrefix)
		{
			LocalizeControl(stringsType, control, resourceStringsPrefix, GetCurrentCulture(stringsType));
		}
		#endregion Public Methods
	}
}
