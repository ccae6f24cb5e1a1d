/*
 * Exercises the licensing rules of C1.Win.ImportServices with no licence installed. Each test
 * swaps LicenseManager.CurrentContext for a KeyContext that hands out a saved key for one type
 * only. The cases are: an unlicensed type whose trial is counted from the entry assembly's file
 * time, an evaluation key saved after the trial ended, a key whose date cannot be read, and a key
 * checked against a foreign assembly. The "Licensing" collection stops these tests from running in
 * parallel with other members of that collection while the global context is swapped.
 */
extern alias ImportServices;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Xunit;
using LicenseInfo = ImportServices::C1.Util.Licensing.LicenseInfo;
using LicenseStatus = ImportServices::C1.Util.Licensing.LicenseStatus;
using ProviderInfo = ImportServices::C1.Util.Licensing.ProviderInfo;

namespace Tests.ImportServices
{
    // The licensing rules of C1.Win.ImportServices (ProviderInfo/LicenseInfo) with no licence installed.
    [Collection("Licensing")]
    public class LicensingTests
    {
        /// <summary>
        /// These empty classes serve only as separate licence targets, so a key saved for one never
        /// matches another.
        /// </summary>
        class UnlicensedControl { }
        class ExpiredTrialControl { }
        class BrokenEvalKeyControl { }

        // A run-time context that serves the keys a build would have embedded in the .licenses resource.
        class KeyContext : LicenseContext
        {
            public Type KeyType;
            public string Key;
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                // Any other type gets null, which means no saved key.
                return type == KeyType ? Key : null;
            }
            public override void SetSavedLicenseKey(Type type, string key)
            {
                // Only one pair is held; a second save replaces the first.
                KeyType = type;
                Key = key;
            }
        }

        static T WithContext<T>(LicenseContext context, Func<T> action)
        {
            // The global context is swapped for the duration of the action and restored in
            // finally, even when the action throws as the Throws tests expect.
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = context;
            try { return action(); }
            finally { LicenseManager.CurrentContext = old; }
        }

        [Fact]
        public void UnlicensedTypeGetsTheEvaluationFromTheEntryAssemblyAge()
        {
            var context = new KeyContext();
            Assembly entry = Assembly.GetEntryAssembly();
            // int.MaxValue marks an unknown age: the entry assembly can be null under a test
            // runner, or its file can be missing.
            int elapsed = int.MaxValue;
            if (entry != null && File.Exists(entry.Location))
                elapsed = DateTime.UtcNow.Subtract(File.GetLastWriteTimeUtc(entry.Location)).Duration().Days;

            if (elapsed != int.MaxValue && elapsed > LicenseInfo.EVAL_DURATION)
            {
                // The trial counted from the application's build is over: the run stops.
                Assert.Throws<LicenseException>(() => WithContext(context, () => ProviderInfo.Validate(typeof(UnlicensedControl), null, false)));
                return;
            }

            LicenseInfo info = WithContext(context, () => ProviderInfo.Validate(typeof(UnlicensedControl), null, false));
            Assert.False(info.IsValid);
            Assert.Equal(LicenseStatus.Unlicensed, info.LicenseStatus);
            Assert.Null(info.LicenseKey);
            if (elapsed != int.MaxValue)
                Assert.Equal(LicenseInfo.EVAL_DURATION - elapsed, info.EvaluationDaysLeft);
            else
                Assert.True(info.EvaluationDaysLeft <= LicenseInfo.EVAL_DURATION);
        }

        [Fact]
        public void ExpiredEvaluationKeyIsRefused()
        {
            var context = new KeyContext();
            // The evaluation key the designer saves once the trial is over (backdated by the code itself).
            var over = new LicenseInfo(typeof(ExpiredTrialControl), LicenseStatus.Unlicensed) { evalDaysElapsed = 31 };
            // The lambda returns 0 only to fit WithContext's Func<T>. The saved key lands in the
            // context.
            WithContext(context, () => { over.SaveEvalRuntimeLicense(typeof(ExpiredTrialControl)); return 0; });
            Assert.Equal(typeof(ExpiredTrialControl), context.KeyType);

            // ValidateRuntime reads the key through the context passed to it, not through the
            // global one.
            LicenseInfo runtime = ProviderInfo.ValidateRuntime(typeof(ExpiredTrialControl), context);
            Assert.Equal(LicenseStatus.Unlicensed, runtime.LicenseStatus);
            Assert.True(runtime.GetStop);
            Assert.True(runtime.EvaluationDaysLeft < 0);

            Assert.Throws<LicenseException>(() => WithContext(context, () => ProviderInfo.Validate(typeof(ExpiredTrialControl), null, false)));
        }

        [Fact]
        public void EvaluationKeyWithoutDateCountsAsLongOver()
        {
            var context = new KeyContext { KeyType = typeof(BrokenEvalKeyControl) };
            // The key is a valid evaluation prefix followed by text that is not a date. It must
            // count as long expired, not as a fresh trial.
            context.Key = new LicenseInfo(typeof(BrokenEvalKeyControl), LicenseStatus.Unlicensed).ToString() + "not-a-date";

            LicenseInfo runtime = ProviderInfo.ValidateRuntime(typeof(BrokenEvalKeyControl), context);
            Assert.True(runtime.EvaluationDaysLeft < 0);
            Assert.True(runtime.GetStop);
            Assert.Throws<LicenseException>(() => WithContext(context, () => ProviderInfo.Validate(typeof(BrokenEvalKeyControl), null, false)));
        }

        [Fact]
        public void RuntimeKeyFromForeignAssemblyIsUnlicensed()
        {
            // A key offered from this test assembly as the resource assembly does not license the
            // type.
            LicenseInfo info = ProviderInfo.Validate(typeof(UnlicensedControl), null, typeof(LicensingTests).Assembly, "any key");
            Assert.Equal(LicenseStatus.Unlicensed, info.LicenseStatus);
        }
    }
}
