/*
 * Holds the state and settings of license activation and routes its key checks through handlers
 * looked up by number. StringTable's static constructor fills forty text fields from DecryptString
 * once, before first use. ContextHandle's static constructor registers eight delegates under
 * numbers 243 to 250 in Module1.Invoke, and each instance method fetches one by number, casts it
 * to its delegate type and calls it with this instance first. ActivateWithKey chains several: it
 * checks the key, then reads seats, serial and expiry and stores a hash. ActionCallback carries
 * product settings with defaults plus wrappers for handlers 251 and 252.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Web.Services;
using System.Windows.Forms;
using CryptoProviders;

namespace Licensing
{
	internal partial class ActivationLicenseProvider : LicenseProvider
	{
		internal partial class StringTable
		{
			/// <summary>
			/// Runs once, before the first access to any StringTable member, so reading Text14 from
			/// an ActionCallback initializer assigns all forty fields first.
			/// </summary>
			static StringTable()
			{
				Text01 = AesProviderFactory.DecryptString(2942);
				Text02 = AesProviderFactory.DecryptString(2988);
				Text03 = AesProviderFactory.DecryptString(3004);
				Text04 = AesProviderFactory.DecryptString(3054);
				Text05 = AesProviderFactory.DecryptString(3094);
				Text06 = AesProviderFactory.DecryptString(3132);
				Text07 = AesProviderFactory.DecryptString(3164);
				Text08 = AesProviderFactory.DecryptString(3202);
				Text09 = AesProviderFactory.DecryptString(3244);
				Text10 = AesProviderFactory.DecryptString(3286);
				Text11 = AesProviderFactory.DecryptString(3324);
				Text12 = AesProviderFactory.DecryptString(3362);
				Text13 = AesProviderFactory.DecryptString(3408);
				Text14 = AesProviderFactory.DecryptString(3442);
				Text15 = AesProviderFactory.DecryptString(3504);
				Text16 = AesProviderFactory.DecryptString(3536);
				Text17 = AesProviderFactory.DecryptString(3562);
				Text18 = AesProviderFactory.DecryptString(3592);
				Text19 = AesProviderFactory.DecryptString(3616);
				Text20 = AesProviderFactory.DecryptString(3654);
				Text21 = AesProviderFactory.DecryptString(3686);
				Text22 = AesProviderFactory.DecryptString(3728);
				Text23 = AesProviderFactory.DecryptString(3764);
				Text24 = AesProviderFactory.DecryptString(3802);
				Text25 = AesProviderFactory.DecryptString(3836);
				Text26 = AesProviderFactory.DecryptString(3872);
				Text27 = AesProviderFactory.DecryptString(3900);
				Text28 = AesProviderFactory.DecryptString(3906);
				Text29 = AesProviderFactory.DecryptString(3912);
				Text30 = AesProviderFactory.DecryptString(3918);
				Text31 = AesProviderFactory.DecryptString(3924);
				Text32 = AesProviderFactory.DecryptString(3930);
				Text33 = AesProviderFactory.DecryptString(3936);
				Text34 = AesProviderFactory.DecryptString(3942);
				Text35 = AesProviderFactory.DecryptString(3948);
				Text36 = AesProviderFactory.DecryptString(3954);
				Text37 = AesProviderFactory.DecryptString(3960);
				Text38 = AesProviderFactory.DecryptString(3966);
				Text39 = AesProviderFactory.DecryptString(3972);
				Text40 = AesProviderFactory.DecryptString(3980);
			}
		}

		internal class ContextHandle
		{
			internal int UsageCount = 0;

			internal int LicenseType = 0;

			/// <summary>
			/// Today's date at midnight, taken when the instance is created.
			/// </summary>
			internal DateTime IssueDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

			/// <summary>
			/// Also starts as today's date; ActivateWithKey replaces it only after the key passes
			/// CheckKey.
			/// </summary>
			internal DateTime ExpiryDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

			internal DateTime MinDate = new DateTime(1700, 1, 1);

			internal ulong SerialNumber = 0uL;

			/// <summary>
			/// Starts at one seat and is overwritten only for a key that passes the check, so a
			/// failed key leaves the earlier count in place.
			/// </summary>
			internal int SeatCount = 1;

			internal string CustomerName = "";

			internal int Edition = 0;

			internal bool IsActive = true;

			internal string CompanyName = "";

			internal string ContactEmail = "";

			/// <summary>
			/// Written only by ActivateWithKey, as the hex SHA-256 of the decoded key.
			/// </summary>
			private string licenseHash = "";

			/// <summary>
			/// Runs before the first instance is created or static member used, so every wrapper
			/// below finds its handler registered.
			/// </summary>
			static ContextHandle()
			{
				Module1.Invoke.Add(243, new VerifyHandler((context, xml, data, signature) => VerifyKey(DeriveKey(xml, 1024), data, signature)));
				// Decodes the key from Base64 before checking, so a key that is not valid Base64
				// throws FormatException instead of returning false.
				Module1.Invoke.Add(244, new KeyCheckHandler((context, key) => ActionCallback.VerifySignedData(Convert.FromBase64String(key))));
				// Each call builds a fresh ActionCallback, so all its field initializers,
				// including the DecryptString calls, run again per call; the same holds for 247.
				Module1.Invoke.Add(245, new CountHandler((context, key) => new ActionCallback().GetSeatCount(key)));
				// ulong.Parse throws unless the value read is a whole number from zero to
				// ulong.MaxValue.
				Module1.Invoke.Add(246, new ParseNumberHandler((context, key) => ulong.Parse(ActionCallback.ReadKeyValue(key, "SerialNumber"))));
				Module1.Invoke.Add(247, new ParseDateHandler((context, key) => new ActionCallback().GetExpiryDate(key)));
				// Hashes f followed by g; the 32-byte digest becomes "AB-CD-..." from
				// BitConverter, 95 characters, and removing the hyphens leaves 64 uppercase hex
				// characters.
				Module1.Invoke.Add(248, new SignHandler((context, f, g) => BitConverter.ToString(SHA256.Create().ComputeHash(f.Concat(g).ToArray())).Replace("-", "")));
				Module1.Invoke.Add(249, new ActivateHandler(ActivateWithKey));
				// Writes one line such as "state: serial 42, seats 3, expires ..., active True",
				// with the expiry as four-digit year, month and day joined by hyphens.
				Module1.Invoke.Add(250, new ReportHandler((context, state) => DisplayText(string.Format("{0}: serial {1}, seats {2}, expires {3:yyyy-MM-dd}, active {4}", state, context.SerialNumber, context.SeatCount, context.ExpiryDate, context.IsActive))));
			}

			/// <summary>
			/// The key's values are taken only where its signature holds.
			/// </summary>
			private static void ActivateWithKey(ContextHandle context, string key)
			{
				// If CheckKey throws, IsActive keeps its previous value and nothing below runs.
				context.IsActive = context.CheckKey(key);
				if (context.IsActive)
				{
					context.SeatCount = context.GetSeatCount(key);
					context.SerialNumber = context.GetSerialNumber(key);
					context.ExpiryDate = context.ParseDate(key);
					// The empty second array makes this the hash of the key bytes alone.
					context.licenseHash = context.ComputeHash(Convert.FromBase64String(key), new byte[0]);
				}
			}

			internal bool VerifySignature(string f, byte[] g, byte[] h)
			{
				try
				{
					// Each wrapper follows this pattern: fetch the handler by number, cast it to
					// the matching delegate, and call it with this instance; the catch rethrows
					// unchanged, so exceptions reach the caller as thrown, and a mismatched cast
					// throws InvalidCastException.
					return ((VerifyHandler)Module1.Invoke.Invoke(243)).Invoke(this, f, g, h);
				}
				catch
				{
					throw;
				}
			}

			internal bool CheckKey(string f)
			{
				try
				{
					return ((KeyCheckHandler)Module1.Invoke.Invoke(244)).Invoke(this, f);
				}
				catch
				{
					throw;
				}
			}

			internal int GetSeatCount(string f)
			{
				try
				{
					return ((CountHandler)Module1.Invoke.Invoke(245)).Invoke(this, f);
				}
				catch
				{
					throw;
				}
			}

			internal ulong GetSerialNumber(string f)
			{
				try
				{
					return ((ParseNumberHandler)Module1.Invoke.Invoke(246)).Invoke(this, f);
				}
				catch
				{
					throw;
				}
			}

			internal DateTime ParseDate(string f)
			{
				try
				{
					return ((ParseDateHandler)Module1.Invoke.Invoke(247)).Invoke(this, f);
				}
				catch
				{
					throw;
				}
			}

			internal string ComputeHash(byte[] f, byte[] g)
			{
				try
				{
					return ((SignHandler)Module1.Invoke.Invoke(248)).Invoke(this, f, g);
				}
				catch
				{
					throw;
				}
			}

			/// <summary>
			/// Runs ActivateWithKey on this instance through handler 249.
			/// </summary>
			internal void Activate3(string f)
			{
				try
				{
					((ActivateHandler)Module1.Invoke.Invoke(249)).Invoke(this, f);
				}
				catch
				{
					throw;
				}
			}

			/// <summary>
			/// Formats this instance's serial, seats, expiry and active flag after f and passes the
			/// text to DisplayText.
			/// </summary>
			internal void Report(object f)
			{
				try
				{
					((ReportHandler)Module1.Invoke.Invoke(250)).Invoke(this, f);
				}
				catch
				{
					throw;
				}
			}

			/// <summary>
			/// In all eight delegate types p0 is the ContextHandle the call acts on.
			/// </summary>
			private delegate void ActivateHandler(ContextHandle p0, string p1);

			private delegate bool KeyCheckHandler(ContextHandle p0, string p1);

			private delegate string SignHandler(ContextHandle p0, byte[] p1, byte[] p2);

			private delegate void ReportHandler(ContextHandle p0, object p1);

			private delegate int CountHandler(ContextHandle p0, string p1);

			private delegate bool VerifyHandler(ContextHandle p0, string p1, byte[] p2, byte[] p3);

			private delegate DateTime ParseDateHandler(ContextHandle p0, string p1);

			private delegate ulong ParseNumberHandler(ContextHandle p0, string p1);
		}

		internal partial class ActionCallback
		{
			internal string ServerUrl = "";

			internal bool IsOfflineAllowed = false;

			/// <summary>
			/// Per-instance list; nothing here adds to it.
			/// </summary>
			internal ArrayList KeyHistory = new ArrayList();

			internal bool IsFirstRun = true;

			internal bool IsCheckEnabled = true;

			internal string ProxyAddress = "";

			internal string ProxyUser = "";

			internal bool IsRetryOnFail = true;

			internal bool IsTimeoutEnabled = true;

			internal string ProxyPassword = "";

			internal bool IsProxyEnabled = true;

			/// <summary>
			/// Initializers like this run for every new ActionCallback.
			/// </summary>
			internal string ProductName = AesProviderFactory.DecryptString(4050);

			internal int GracePeriodDays = 28;

			/// <summary>
			/// Reading Text14 first runs StringTable's static constructor if it has not run yet.
			/// </summary>
			internal string ProductId = StringTable.Text14;

			internal int MaxRetries = 5;

			internal int TrialDays = 31;

			/// <summary>
			/// One day after the instance is created, by the local clock.
			/// </summary>
			internal DateTime NextCheckTime = DateTime.Now.AddDays(1.0);

			internal int WarningDays = 20;

			internal int CheckIntervalMinutes = 10;

			internal int TimeoutSeconds = 60;

			internal bool IsTrialEnabled = false;

			/// <summary>
			/// This and the other booleans without an initializer start false.
			/// </summary>
			internal bool IsAutoRenew;

			internal int MinimumSeats = 1;

			internal bool IsLicenseChecked = true;

			internal bool IsHeartbeatOn = true;

			internal bool IsLogRotated = true;

			internal bool IsDiagnosticsOn = true;

			internal bool IsTlsRequired = true;

			internal bool IsCertPinned = true;

			internal bool IsClockCheck = true;

			internal bool IsOfflineCache = true;

			internal bool IsUserPrompt = true;

			internal bool IsAuditEnabled = true;

			internal bool IsTamperCheck = true;

			internal bool IsUpdateCheck = true;

			internal bool IsEventLogged = true;

			internal bool IsKeyRequired = true;

			internal bool IsServerTrusted = true;

			internal bool IsHardwareLocked = false;

			internal bool IsNetworkCheck = false;

			internal bool IsLogging = false;

			internal bool IsStrictMode;

			internal bool IsGraceEnabled;

			internal bool IsUpgradeAllowed;

			internal bool IsSilentMode;

			internal bool IsDebugMode;

			internal bool IsOnlineOnly;

			internal bool IsCompressed;

			internal string PublicKey = AesProviderFactory.DecryptString(4068);

			internal string ActivationUrl = AesProviderFactory.DecryptString(4380);

			internal string DeactivationUrl = AesProviderFactory.DecryptString(4602);

			internal string ValidationUrl = AesProviderFactory.DecryptString(5030);

			internal string StatusUrl = AesProviderFactory.DecryptString(5300);

			internal string CacheFileName = AesProviderFactory.DecryptString(5474);

			internal string RegistryKeyName = AesProviderFactory.DecryptString(5808);

			internal string ContactUrl = AesProviderFactory.DecryptString(5862);

			internal string SupportEmail = AesProviderFactory.DecryptString(6024);

			internal string BuyUrl = AesProviderFactory.DecryptString(6216);

			internal string ErrorMessage = AesProviderFactory.DecryptString(6402);

			internal bool IsPromptShown = true;

			internal int ExpiryWarningDays = 90;

			internal string LastError = "";

			internal string ActivationToken = AesProviderFactory.DecryptString(6512);

			/// <summary>
			/// Each instance gets its own empty table.
			/// </summary>
			internal Hashtable Settings = new Hashtable();

			internal int RetryLimit = 0;

			internal bool IsEncrypted = false;

			internal bool IsCacheEnabled = false;

			internal bool IsVerbose = false;

			internal bool IsReportingOn = false;

			internal bool IsSyncEnabled = false;

			internal bool IsBackupEnabled = false;

			internal bool IsNotifyEnabled = false;

			/// <summary>
			/// Static, so one value is shared by all ActionCallback instances, unlike the other
			/// fields.
			/// </summary>
			internal static DerivedKeyMaterial LicenseState;

			internal bool IsStrongCheck;

			internal bool IsLocked;

			internal bool CheckLicenseBytes(byte[] f)
			{
				try
				{
					// Hands this instance and the byte array to handler 251 and returns its
					// answer.
					return ((LicenseDataValidator)Module1.Invoke.Invoke(251)).Invoke(this, f);
				}
				catch
				{
					throw;
				}
			}

			/// <summary>
			/// f is passed by reference, so any change handler 252 makes to it is visible to the
			/// caller after return.
			/// </summary>
			private static byte[] GenerateBlock(ref int f, byte[] g)
			{
				try
				{
					return ((BlobReader)Module1.Invoke.Invoke(252)).Invoke(ref f, g);
				}
				catch
				{
					throw;
				}
			}
		}
	}
}
