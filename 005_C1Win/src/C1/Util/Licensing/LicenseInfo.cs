namespace C1.Util.Licensing {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Microsoft.Win32;

	internal class LicenseInfo : License {

		/// <summary>
		/// Length of the trial in days; EvaluationDaysLeft is this minus the elapsed days.
		/// </summary>
		internal const int EVAL_DURATION = 30;

		internal LicenseInfo(Type type, LicenseStatus licenseStatus, ProductLicense license) {
			Type = type;
			LicenseStatus = licenseStatus;
			License = license;
		}

		internal LicenseInfo(Type type, LicenseStatus licenseStatus)
			: this(type, licenseStatus, null) {
		}

		internal LicenseStatus LicenseStatus { get; set; }
		internal ProductLicense License { get; set; }
		internal Type Type { get; set; }

		#region Evaluation support

		/// <summary>
		/// int.MaxValue means not computed yet; EvaluationDaysElapsed caches its result here.
		/// </summary>
		internal int evalDaysElapsed = int.MaxValue;
		/// <summary>
		/// -1 means not decided yet, 0 false, 1 true; GetStop only shows whether the value is
		/// greater than 0.
		/// </summary>
		private int getStop = -1;
		internal bool GetStop {
			get {
				return this.getStop > 0;
			}
			set {
				// set the cached version
				this.getStop = value ? 1 : 0;
			}
		}

		/// <summary>
		/// Returns -1 for a valid license; otherwise the whole days since the trial started, cached
		/// after the first computation.
		/// </summary>
		internal int EvaluationDaysElapsed {
			get {
				if (LicenseStatus == LicenseStatus.Valid) {
					return -1;
				}

				bool stop = GetStop;
				DateTime today = DateTime.Today;
				DateTime then = DateTime.MinValue;
				// The stored dates are read only when GetStop is still undecided or true; a false
				// GetStop goes straight to the registry start date.
				if (stop || this.getStop < 0) {
					// #4798 - we can't only do this once, *ALWAYS* cache result

					// we've already looked at this... use the cached settings.
					if (this.evalDaysElapsed != int.MaxValue)
						return this.evalDaysElapsed;

					// Cleared first so that only a date found below sets it again.
					GetStop = false;
					then = DateTime.MinValue;
					bool todaySeen = false;
					string thenLicense = null;

					// This attribute exists in both the Helios and the 
					// everything else aspect of the design and runtime
					// DLLs and is the best way to access the information
					C1ProductInfoAttribute[] attrs = C1ProductInfoAttribute.GetProductInfoAttributes(Type);
					if (attrs != null && attrs.Length > 0) {
						// in case there are more than one of these; pick the 
						// most recent eval seed and mark as seen
						DateTime newest = DateTime.MinValue;
						string lkname = null;
						foreach (C1ProductInfoAttribute attr in attrs) {
								// Non primary attributes are checked first, and the newest stored
								// date among them wins.
								if (!attr.Primary) {
									string at = attr.ProductGUID.ToUpper();
									DateTime av;
									if (DTStorage.GetUtcDateTime(at, out av)) {
										if (av > newest) {
											newest = av;
											lkname = at;
										}
									} else if (!todaySeen && DTStorage.GetUtcDateTime("today" + at, out av)) {
										// mark today as having been seen
										todaySeen = true;
									}
								}
						}

						if (lkname != null) {
							thenLicense = lkname;
							then = newest;
							GetStop = true;
						} else {


							// If the dictated "primary" ProductInfoAttribute has a date stored,
							//then don't honor the Eval period...
							C1ProductInfoAttribute primary = C1ProductInfoAttribute.GetPrimary(attrs);
							if (primary != null) {
								lkname = primary.ProductGUID.ToUpper();
								// The primary attribute counts only if no other attribute has a
								// date stored.
								GetStop = DTStorage.GetUtcDateTime(lkname, out then);
								if (GetStop) {
									thenLicense = lkname;
								}
								if (!GetStop && !todaySeen) {
									DateTime ignored;
									todaySeen = DTStorage.GetUtcDateTime("today" + lkname, out ignored);
								}
							}
						}

						// if all controls only have the "last today" date allowed
						// (ie, we've seen the control more than once in a day)
						// find the "today" date and keep the day off of the last today.
						// if we've seen the "today" date more than once
						// (ie, the control hasn't been used yet)
						// just continue to keep the "today" date.
						if (!GetStop) {
							if (todaySeen) {
								GetStop = true;
							}
						}
					}
					// The end is the date stored under the today key, or DateTime.MaxValue when
					// none is known.
					if (GetStop) {
						today = thenLicense == null ? DateTime.MaxValue : 
							DTStorage.GetCurrentUtcDateTime("today" + thenLicense, DateTime.MaxValue);
					}
				}

				// we haven't seen a C1 control yet
				if (!GetStop) {
					then = DateTime.Today;
					try {
						// The first use records today per type, and later calls count from that
						// date.
						RegistryKey datakey = Registry.CurrentUser.CreateSubKey(@"Software\VelteNor\UsageData");
						if (datakey != null) {
							// these hash values are stored unencrypted, but that's ok,
							// it only works within the same machine/user and isn't a 
							// long term "resetting" solution...
							string itemhash = Type.ToString().GetHashCode().ToString();
							object val = datakey.GetValue(itemhash);
							if (val == null) {
								datakey.SetValue(itemhash, DateTime.Today.ToBinary().ToString());
							} else if (val is string) {
								then = DateTime.FromBinary(long.Parse((string)val));
							}
						}
					} catch { }
					today = DateTime.Today;
				}

				// Truncated to whole days; for example, first seen 12 days ago gives 12 elapsed
				// and 18 left.
				this.evalDaysElapsed = (int)today.Subtract(then).TotalDays;
				return this.evalDaysElapsed;
			}
		}

		/// <summary>
		/// Saves an "Eval" run-time license - used half-way through the evaluation generation system.
		/// 
		/// really only exists to tell if we "hit" the nag dialog in the context of running from
		/// another machine (wherein the old settings would still exist).
		/// </summary>
		/// <param name="type"></param>
		internal void SaveEvalRuntimeLicense(Type type) {
			// An expired trial is backdated 60 days so the key still reads as expired when parsed
			// at run time.
			DateTime today = DateTime.UtcNow;
			if (this.EvaluationDaysLeft < 0) {
				today = today.AddDays(-60);
			}

			string key = this.ToString() + today.Ticks.ToString();
			// Written to the current context, so at design time it is built into the application's
			// licenses.
			LicenseManager.CurrentContext.SetSavedLicenseKey(type, key);
		}

		/// <summary>
		/// Gets the number of days left in evaluation period, negative ends the evaluation period
		/// </summary>
		internal int EvaluationDaysLeft {
			get {
				// For example, 30 minus 31 elapsed gives -1, which ends the evaluation.
				return EVAL_DURATION - EvaluationDaysElapsed;
			}
		}

		#endregion Evaluation support 

		#region EULA Support

		/// <summary>
		/// Gets whether to nag, even if the license is valid (ie, during the 
		/// Evaluation period of a trial license)
		/// </summary>
		internal bool ShouldNag { get; set; }

		#endregion

		/// <summary>
		/// Gets whether or not the current license is valid.
		/// </summary>
		internal bool IsValid {
			get {
				return LicenseStatus == LicenseStatus.Valid;
			}
		}

		/// <summary>
		/// Gets whether or not the current license is expired.
		/// </summary>
		internal bool IsExpired {
			get {
				return LicenseStatus == LicenseStatus.Expired;
			}
		}

		public override void Dispose() {
		}

		public override string LicenseKey {
			get {
				if (License == null) {
					return null;
				} else {
					return License.Key;
				}
			}
		}

		// In some cases, license providers, go on a "nag" spree...
		// We want to know, for example in a page disposing style, when this is the 
		// case, if we continue to nag off of a "localhost" uri, 
		// we're going to nag like *SO* many times that it hopes to amortze the all
		// the evaluation years of trial use; so wanted to flag "FYI"
		// to not nag when we see one of those cases...

		/// <summary>
		/// Gets whether or not the current host is local host.
		/// </summary>
		internal bool IsLocalHost { get; set; }
	}
}
