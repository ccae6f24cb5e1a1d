namespace C1.Util.Licensing {
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Reflection;
	using System.Reflection.Emit;
	using System.Text;
	using Microsoft.Win32;

	// These are the C1 licensing classes.
	internal class ProviderInfo : LicenseProvider {

		/// <summary>
		/// Set once any nag decision is made for the process; later calls skip the dialog and only
		/// enforce an expired stop.
		/// </summary>
		static bool _nagged;
		/// <summary>
		/// Set by Validate from useAppDomainTest, and set again by IsDesignTime after the domain
		/// manager check throws once.
		/// </summary>
		static bool _skipDomainManagerTest;

		/// <summary>
		/// LicenseProvider entry point; context and allowExceptions are ignored and Validate reads
		/// LicenseManager.CurrentContext itself.
		/// </summary>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
			return Validate(type, instance);
		}

		#region Validate - static methods that validate licenses
		internal static LicenseInfo Validate(Type type, object instance) {
			
			return Validate(type, instance, true);
		}

		internal static LicenseInfo Validate(Type type, object instance, bool showNagDialog) {
			
			return Validate(type, instance, showNagDialog, true);
		}

		/// <summary>
		/// Order matters: the design time check, then the suppression rules that may set _nagged,
		/// then the dialog or the throw for a stopped evaluation.
		/// </summary>
		internal static LicenseInfo Validate(Type type, object instance, bool showNagDialog, bool useAppDomainTest) {
			// Must be assigned before IsDesignTime runs, which reads this flag.
			_skipDomainManagerTest = !useAppDomainTest;

			LicenseContext context = LicenseManager.CurrentContext;
			bool designTime = IsDesignTime(context);
			LicenseInfo licInfo = designTime ? ValidateDesigntime(type, context) : ValidateRuntime(type, context);

			// If we have a run-time license, do not show the nag dialog.
			if (!licInfo.IsValid) {
				// If design time was only detected through the IDE's domain manager,
				// do not nag.
				if (designTime && context.UsageMode == LicenseUsageMode.Runtime)
					_nagged = true;

				// If it's a real runtime license, (e.g. #2159, #2967) do not create any
				// nag state information, and do not attempt to nag.
				// We check the IsLocalHost flag instead of designTime, just so the nag
				// is non-invasive.
				if (!designTime && IsLocalHost(instance)) {
					_nagged = true;
					licInfo.IsLocalHost = true;
				}

				// because of how we implement runtime licensing,
				// fake designtime licenses can be stored in the
				// registry, and can propagate
				// from one machine to another through the RUNTIME keys...

				// if we still haven't nagged, check if the runtime check
				// key exists, if so, try to licenseinfo as designtime
				if (!designTime && !_nagged) {
					// Any registry failure just leaves _nagged unchanged so the normal nag path
					// runs.
					try {
						string subkeypath = @"Software\VelteNor\RuntimeLicenseCheck";
						using (RegistryKey runtimeCheck = Registry.LocalMachine.OpenSubKey(subkeypath, false)) {
							if (runtimeCheck != null) {
								LicenseInfo dt = ValidateDesigntime(type, context);
								if (dt.IsValid) {
									// An installed design time license on this machine suppresses
									// the nag for a run time without a key.
									_nagged = true;
								}
							}
						}
					} catch { }
				}

			}

			// if it's invalid (not evaluation, not runtime, not valid designtime, etc...)
			// nag about it!
			if (!licInfo.IsValid) {

				if (!_nagged) {

					// nag about it!
					if (showNagDialog && Environment.UserInteractive) {
						// _nagged is set before the dialog so that reentrant validation during
						// ShowDialog does not open a second dialog.
						try {
							_nagged = true;
							Nag(type, licInfo, designTime);

						}

						// throw license exceptions
						catch (Exception e) {
							
							// stop if we are supposed to stop
							if (licInfo.GetStop && e is LicenseException) {
								// Cleared before rethrowing so the next validation nags and checks
								// again instead of silently passing.
								_nagged = false;
								throw e;
							}
							// Any other dialog failure falls through to the no-dialog branch
							// below.
							_nagged = false;
						}
					}

					// no nag dialog
					if (!_nagged) {

						// should nag past eval period
						licInfo.ShouldNag = true;
						// Reached when no dialog was shown or it failed; the nag is only recorded,
						// and only an expired stopped trial throws.
						_nagged = true;
						// #12034 - we need to save the time 
						// off, because if we hit this circumstance
						// and shut it down, we won't have to remember
						// this elsewhere
						if (designTime) {
							// Only the GetStop test decides here; the outer EvaluationDaysLeft
							// test adds nothing to it.
							if (licInfo.EvaluationDaysLeft < 0 || licInfo.GetStop) {
								if(licInfo.GetStop)
									licInfo.SaveEvalRuntimeLicense(type);
							}
						}

						if (!designTime && licInfo.EvaluationDaysLeft < 0 && licInfo.GetStop) {
							throw new LicenseException(licInfo.Type);
						}
					}

				}

					// We already nagged, and the eval period is over.
					// Invalidate use of the control even though there
					// won't be a nag dialog.

				else if (licInfo.EvaluationDaysLeft < 0 || licInfo.GetStop) {
					
					// Writes the evaluation key into the saved license keys so a run time build
					// sees the evaluation date.
					if (designTime && licInfo.GetStop)
						licInfo.SaveEvalRuntimeLicense(type);

					// Both must hold: GetStop without the period ending, or an ended period
					// without GetStop, only returns the invalid info.
					if (licInfo.EvaluationDaysLeft < 0 && licInfo.GetStop) {
						throw new LicenseException(licInfo.Type);
					}
				}
			}

			// Callers get the invalid info back instead of an exception whenever no stop rule was
			// met.
			return licInfo;
		}
		#endregion

		// used to force a breakpoint in an overload
		internal static void _doBreak() { }

		/// <summary>
		/// Shows the about dialog as a nag at most once a day per type; a trial in its last days, 5
		/// or fewer with GetStop, always shows it.
		/// </summary>
		internal static void Nag(Type type, LicenseInfo li, bool designTime) {
			int typecode = ComputeHash(string.Format("nag_{0}", type.AssemblyQualifiedName));
			string typehash = typecode.ToString();
			// The day key changes each day, so a value stored yesterday no longer matches.
			string daykey = ComputeHash(DateTime.Today.ToBinary().ToString()).ToString();

			// Interned at design time after the dialog, so finding it interned means this process
			// already nagged today.
			string key = typehash + daykey;

			string usagekey = @"Software\VelteNor\UsageData";
			int eta = li.EvaluationDaysLeft;
			// With GetStop the daily limit stops once 5 or fewer days are left; for example, 3
			// days left shows the dialog on every call.
			int curval = li.GetStop ? 5 : 0;

			if (eta > curval) {
				// if interned, we've displayed today...
				if (string.IsInterned(key) != null)
					return;

				try {
					RegistryKey datakey = Registry.CurrentUser.OpenSubKey(usagekey, false);
					if (datakey != null) {
						string itemhash = datakey.GetValue(typehash) as string;
						// The registry keeps the last nag day per type, so the limit also holds
						// across processes for this user.
						if (itemhash == daykey) {
							return;
						}
					}
				} catch { }
			}

			// nag!
			ShowAboutBox(type, li, designTime);

			// nagging in this way is one-per-day...
			// so, we want to double-flag the the cases where we need
			// to actually stop, so they have to handle the error...
			if (li != null && !li.IsValid && li.GetStop) {
				// The exception follows the dialog so the user sees why the control stops working.
				if (designTime) {
					li.SaveEvalRuntimeLicense(type);
					//check their licensing to test that they *really* are
					//going to throw the exception... if we have lost something,
					//DONT let them use the control in design mode
					if (li.IsExpired || li.EvaluationDaysLeft <= 0) {
						// At design time an expired license also stops use, even with days left.
						throw new LicenseException(li.Type);
					}
				}	else if (li.EvaluationDaysLeft <= 0) {
					throw new LicenseException(li.Type);
				}
			}

			// only write out nag state at design time.
			if (designTime) {

				// don't alert more than once a day;
				// we also store a day seed...
				// not an exacting one, but it works for this.
				key = string.Intern(key);

				// this was missing because we would show 
				// the nag dialog everytime if didn't have this
				try {
					// Only written at design time, so run time processes never record nag state.
					RegistryKey datakey = Registry.CurrentUser.CreateSubKey(usagekey);
					if (datakey != null) {
						datakey.SetValue(typehash, daykey);
					}
				} catch { }
			}
		}

		/// <summary>
		/// Accepts a run time key only when the caller's assembly carries the product attribute and
		/// the key's product code matches an attribute of the type's assembly.
		/// </summary>
		internal static LicenseInfo Validate(Type type, object instance, Assembly callingAsm, string runtimeKey) {

			if (!IsC1Assembly(callingAsm)) {
				// Any other caller, or a key that fails to parse, gets Unlicensed.
				return new LicenseInfo(type, LicenseStatus.Unlicensed);
			}

			LicenseInfo result;
			try {
				ProductLicense license = new ProductLicense();
				license.RuntimeKey = runtimeKey;

				Assembly asm = type.Assembly;
				foreach (C1ProductInfoAttribute attr in asm.GetCustomAttributes(typeof(C1ProductInfoAttribute), true)) {
					if (attr.ProductCode == license.ProductCode) {
						result = new LicenseInfo(type, LicenseStatus.Valid, license);
						return result;
					}
				}

			} 
			catch {}

			return new LicenseInfo(type, LicenseStatus.Unlicensed);
		}

		internal static LicenseInfo ValidateDesigntime(Type type, LicenseContext context) {
			// A null result means nothing is installed; an expired one is reported without saving
			// a key.
			ProductLicense license = ProductLicense.GetInstalledLicense(type);

			if (license == null) {
				return new LicenseInfo(type, LicenseStatus.Unlicensed);
			} else if (license.IsExpired) {
				return new LicenseInfo(type, LicenseStatus.Expired, license);
			} else {
				// I don't think that it's a good idea to
				// put this here
				if (context != null)
					context.SetSavedLicenseKey(type, license.RuntimeKey);
				// The run time key is saved into the context so a build embeds it in the
				// application's .licenses resource.
				return new LicenseInfo(type, LicenseStatus.Valid, license);
			}
		}

		/// <summary>
		/// validates designtime license for runtime
		/// </summary>
		/// <param name="type"></param>
		/// <param name="context"></param>
		/// <returns></returns>
		internal static LicenseInfo ValidateRuntime(Type type, LicenseContext context) {

			// see if the DesigntimeLicenseContext has the key cached (it won't unless 
			// we are running from Visual Studio).
			// SafeLicenseContext.GetSavedLicenseKey() may return null if the license key is
			// expired. If we return valid at this point because a key was found we will never
			// nag user at currentAssembly.Location. TFS #11950
			Assembly currentAssembly = Assembly.GetEntryAssembly();
			// Only keys from the entry assembly and from other loaded assemblies are searched;
			// keys are cached per type by SafeLicenseContext.
			string runtimeKey = SafeLicenseContext.GetSavedLicenseKey(context, type, currentAssembly);
			if (runtimeKey == null) {
				Assembly[] allAssemblies = AppDomain.CurrentDomain.GetAssemblies();
				// Reversed, so assemblies loaded later are searched first.
				Array.Reverse(allAssemblies);
				foreach (Assembly asm in allAssemblies) {
					// Dynamic assemblies are skipped because reading their names or resources can
					// throw.
					if (!IsDynamicAssembly(asm)) {
						runtimeKey = SafeLicenseContext.GetSavedLicenseKey(context, type, asm);
						if (runtimeKey != null) {
							break;
						}
					}
				}
			}

			// If no key, return invalid & do an eval if it actually is an eval.
			if (runtimeKey == null) {

				LicenseInfo evalInfo = new LicenseInfo(type, LicenseStatus.Unlicensed);

				// Since we've got no platform that can actually persist these into key-value pairs,
				// we end up doing something very odd; we determine whether or not the file has
				// been accessed since its last write time.  On compiled code, this will return
				// at least something that is consistent across runtimes; however, during
				// design time in Visual Studio 2010, this will always end up having an eval type
				// of nature (since all files have been accessed since that time), though that
				// should only affect things in design time, which is not being replicated anyway.
				if (currentAssembly != null) {
					try {
						if (currentAssembly.Location != null) {
							if (File.Exists(currentAssembly.Location)) {
								// need to do eval checking.
								// because we have to do the day fudge, we have to do it via 
								// pseudo-filesystem access date
								DateTime lwtime = File.GetLastWriteTimeUtc(currentAssembly.Location);
								DateTime now = DateTime.UtcNow;
								TimeSpan diff = now.Subtract(lwtime);
								// Duration makes the age positive even if the file time is in the
								// future; for example, written 35 days ago gives 35 elapsed, so -5
								// left and GetStop is set.
								evalInfo.evalDaysElapsed = diff.Duration().Days;
								if (evalInfo.EvaluationDaysLeft < 0) {
									evalInfo.GetStop = true;
								}
							}
						}
					} catch { }
				}
				// An unlicensed info is returned either way; GetStop is set only when the period
				// is over.
				return evalInfo;

			}

			// try to load the PRODUCT license
			try {
				// The key is parsed by the RuntimeKey setter; a key that fails to parse falls to
				// the evaluation handling below.
				ProductLicense runtimeLicense = new ProductLicense();
				runtimeLicense.RuntimeKey = runtimeKey;
				return new LicenseInfo(type, LicenseStatus.Valid, runtimeLicense);

			}	catch {

				LicenseInfo evalInfo = new LicenseInfo(type, LicenseStatus.Unlicensed);
				// Evaluation keys are written by SaveEvalRuntimeLicense as this info's ToString
				// followed by the ticks of the date.
				if (runtimeKey.StartsWith(evalInfo.ToString())) {
					evalInfo.GetStop = true;
					// If the ticks do not parse, the elapsed days stay just under int.MaxValue
					// (int.MaxValue itself means not computed yet) and the trial counts as long over.
					evalInfo.evalDaysElapsed = int.MaxValue - 1;
					string sticks = runtimeKey.Substring(evalInfo.ToString().Length);
					long ticks = 0;
					if (long.TryParse(sticks, out ticks)) {
						DateTime now = DateTime.UtcNow;
						// The ticks are read back with FromBinary; a 60 day backdate written for
						// an expired trial reads as over 30 days elapsed.
						TimeSpan diff = now.Subtract(DateTime.FromBinary(ticks));
						evalInfo.evalDaysElapsed = diff.Duration().Days;
					}
				}

				return evalInfo;
			}
		}
		

		internal static void ShowAboutBox(object instance) {
			Type type = GetC1Type(instance);
			if (type != null) {
				ShowAboutBox(type, null);
			}
		}

		private static void ShowAboutBox(Type type, LicenseInfo licInfo) {
			using (AboutForm aboutForm = new AboutForm(type, licInfo)) {
				aboutForm.ShowDialog();
			}
		}

		internal static void ShowAboutBox(Type type, LicenseInfo licInfo, bool designTime) {
			using (AboutForm aboutForm = new AboutForm(type, licInfo, designTime)) {
				aboutForm.ShowDialog();
			}
		}

		#region Utility methods

		internal static Type GetC1Type(object instance) {
			// Walks up from the instance's type and returns the first type from an assembly
			// carrying the product attribute; a null instance throws.
			for (Type type = instance.GetType(); type != null && type != typeof(object); type = type.BaseType) {
				if (ProviderInfo.IsC1Assembly(type.Assembly)) {
					return type;
				}
			}
			return null;
		}
		private static bool IsC1Assembly(Assembly asm) {
			foreach (Attribute attr in asm.GetCustomAttributes(false)) {
				// The attribute is matched by name, so copies of it from other assemblies also
				// count.
				if (attr.GetType().Name == "C1ProductInfoAttribute") {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Follows Context, then Request, then Url by reflection; a step with no such property
		/// keeps the current object, and any exception counts as not local.
		/// </summary>
		private static bool IsLocalHost(object obj) {
			try {
				BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				foreach (string name in "Context.Request.Url".Split('.')) {
					if (obj != null) {
						PropertyInfo pi = obj.GetType().GetProperty(name, flags);
						if (pi != null) {
							obj = pi.GetValue(obj, null);
						}
					}
				}
				if (obj != null) {
					string str = obj.ToString();
					return str.StartsWith("http://localhost", StringComparison.OrdinalIgnoreCase);
				}
			} catch { }
			return false;
		}

		/// <summary>
		/// True when the context says design time, or when the process runs under a designer domain
		/// manager.
		/// </summary>
		private static bool IsDesignTime(LicenseContext context) {

			// first: if they're not using copylicense
			// to deploy x86-registered licenses to x64 machines
			if (context.UsageMode == LicenseUsageMode.Designtime) {
				return true;
			}

			// this is in here because it will throw an exception on Exchange.  
			// See TFS #7669
			// Make sure we don't try to check for AppDomainManager if we've already 
			// unsuccessfully tried it once to avoid more drain on performance.  
			// See TFS #7416
			if (!_skipDomainManagerTest) {
				try {

					// Runs on every call until it throws once; after that _skipDomainManagerTest
					// stays set until a later Validate resets it.
					return IsMsIdeDomainManager();

				} catch {
					// if this won't work, don't even try next time
					_skipDomainManagerTest = true;
				}
			}

			return false;
		}

		// Use non-versioned names for 3.0 compatibility.
		private static bool IsMsIdeDomainManager() {
			if (Environment.Version.Major >= 2) {
				AppDomainManager mgr = AppDomain.CurrentDomain.DomainManager;
				if (mgr != null) {
					string mgrName = mgr.ToString();
					// Matched on the name of the domain manager type, since ToString gives the
					// type name by default.
					return (mgrName.StartsWith("Microsoft.VisualStudio.") && mgrName.EndsWith(".VsAppDomainManager"))
						|| mgrName == "Microsoft.Expression.DesignHost.Isolation.Primitives.ProcessAppDomainManager";
				}
			}

			return false;
		}

		// Accessing GetName().Name on dynamic assemblies will throw an exception under 
		// usemon, but only at WCF runtime when deploying to Helios.
		// Since we don't need the assemblies, either, we'll just skip them
		internal static bool IsDynamicAssembly(Assembly asm) {

			// EmitDynamicMethod
			if (asm is AssemblyBuilder)
				return true;

			// 3.0.4 Support
			// 1) InternalAssemblyBuilder is what is returned when calling 
			// GetAssemblies() and fails with the NotImplementedExcption 
			// nested inside 
			// "Cannot evaluate expression because the code of the 
			// current method is optimized.
			// At GetAssemblyName() --> t_appDomain.GetAssemblies() 
			// 2) InternalAssemblyBuilder could also be returned from
			// ((RuntimeAssembly)asm).GetManifestResourceNames(); 
			if (asm.GetType().FullName == "System.Reflection.Emit.InternalAssemblyBuilder")
				return true;
			return false;
		}

		#region Private helper methods

		/// <summary>
		/// Null or empty input gives 0.
		/// </summary>
		private static int ComputeHash(string strval) {
			if (string.IsNullOrEmpty(strval)) {
				return 0;
			}
			return ComputeHash(UTF8Encoding.UTF8.GetBytes(strval));
		}

		/// <summary>
		/// A one-at-a-time hash, with each byte mixed in turn and a final avalanche; unchecked, so
		/// overflow wraps instead of throwing.
		/// </summary>
		private static int ComputeHash(byte[] val) {
			/* come up with a number from the userinput */
			unchecked {
				uint hash = 0;
				foreach (byte b in val) {
					hash += b;
					hash += (hash << 10);
					hash ^= (hash >> 6);
				}
				hash += (hash << 3);
				hash ^= (hash << 11);
				hash += (hash << 15);

				// The unsigned result is cast to int without a check, so it may be negative.
				return (int)hash;
			}
		}
		#endregion

		#endregion
	} // class ProviderInfo
} // namespace C1.Util.Licensing
