/*
 * Keeps the dates of the evaluation: the day a product's trial started, stored under its product GUID,
 * and the last day it was seen, stored under "today" + GUID. Written from the callers in LicenseInfo.
 * Values sit beside the usage data the licensing code keeps for the current user, as the binary form
 * of a UTC DateTime.
 */
namespace C1.Util.Licensing {
	using System;
	using Microsoft.Win32;

	internal static class DTStorage {
		private const string c_StorageKey = @"Software\VelteNor\UsageData";

		/// <summary>
		/// Reads the date stored under name; false when none is stored or it can't be read.
		/// </summary>
		internal static bool GetUtcDateTime(string name, out DateTime value) {
			value = DateTime.MinValue;
			try {
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(c_StorageKey, false)) {
					if (key != null) {
						string str = key.GetValue(name) as string;
						long binary;
						if (str != null && long.TryParse(str, out binary)) {
							value = DateTime.FromBinary(binary);
							return true;
						}
					}
				}
			} catch { }
			return false;
		}

		/// <summary>
		/// Returns the current UTC date and keeps it under name; a stored date later than now (the
		/// clock was turned back) is returned instead. When nothing can be stored, defaultValue is
		/// returned.
		/// </summary>
		internal static DateTime GetCurrentUtcDateTime(string name, DateTime defaultValue) {
			DateTime now = DateTime.UtcNow;
			DateTime stored;
			if (GetUtcDateTime(name, out stored) && stored > now) {
				return stored;
			}
			try {
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(c_StorageKey)) {
					if (key != null) {
						key.SetValue(name, now.ToBinary().ToString());
						return now;
					}
				}
			} catch { }
			return defaultValue;
		}
	}
}
