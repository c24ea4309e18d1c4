/*
 * Holds one license record's state in private fields and routes every read and write through
 * delegates kept in a shared integer-keyed table, Module1.Invoke. The static constructor registers
 * keys 372 to 445, one reader and one writer per field. Each accessor fetches its entry by key,
 * casts it to the matching private delegate type and invokes it on the current instance. Accessors
 * are instance members, so an instance exists before any lookup, and the language runs the static
 * constructor before the first instance is created. LicenseInfoFactory registers keys 446 and 447
 * the same way to create records and a zero cipher state.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;


[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
internal class LicenseInfo
{
	/// <summary>
	/// The initializer runs once per instance, so each new record holds the local time of its own
	/// creation until ExpirationDate is set, not a shared fixed date.
	/// </summary>
	private DateTime expirationDate = System.DateTime.Now;

	/// <summary>
	/// Flags and counters without an initializer start at false or 0. None of the registered
	/// writers checks ranges, so negative counts, days or versions are stored exactly as given.
	/// </summary>
	private bool isTrial;
	private bool isSuspended;
	private int retryCount;
	private int instances;
	private int expirationDays;
	private int majorVersion;
	private int executions;

	/// <summary>
	/// The default server string is read from the shared string table once per instance at
	/// construction. The stored reference stays as it was for existing records, whatever the table
	/// returns later.
	/// </summary>
	private string licenseServer = Licensing.ActivationLicenseProvider.StringTable.Text14;



	/// <summary>
	/// These flags also start false and change only through their writer keys in the static
	/// constructor.
	/// </summary>
	private bool isVerified;
	private bool isExpired;
	private int minorVersion;
	private bool isCounted;
	private int runtime;

	/// <summary>
	/// errorCode starts at 0 and changes only through key 445, via WriteErrorCode.
	/// </summary>
	private int errorCode;
	private int globalTime;

	private bool isLocked;
	private bool isTransferable;

	private bool isOffline;


	/// <summary>
	/// Each record gets its own empty SortedList. The reader at key 428 returns this same list, so
	/// a caller that adds entries to it changes the record directly. Keys must be non-null and
	/// comparable with each other, because SortedList orders them on insert.
	/// </summary>
	private SortedList metadata = new SortedList();


	/// <summary>
	/// The three cipher states start at the enum's zero value until written. CreateDefaultKind in
	/// LicenseInfoFactory supplies a default state for them.
	/// </summary>
	private CryptoContext.CipherState primaryKind;
	private CryptoContext.CipherState secondaryKind;
	private CryptoContext.CipherState fallbackKind;

	/// <summary>
	/// currentStatus starts at default(LicenseStatus) and is changed only through key 383.
	/// </summary>
	private LicenseStatus currentStatus;

	private bool floatingLicense;
	private bool isStrict;
	private bool isUpgradable;
	private bool isRemote;
	private bool isSigned;
	private bool isBlocked;
	private bool isRegistered;
	private bool isDebugMode;
	private bool isActivated;
	private bool isMetered;
	/// <summary>
	/// hardwareId has no initializer, so it is null until HardwareID is set, unlike productKey and
	/// userName, which start with a string.
	/// </summary>
	private string hardwareId;

	/// <summary>
	/// productKey and userName are seeded by the same lookup, so a fresh record has both set to the
	/// same string.
	/// </summary>
	private string productKey = CryptoProviders.AesProviderFactory.GetString(1444);
	private string userName = CryptoProviders.AesProviderFactory.GetString(1444);

	/// <summary>
	/// Keys run in pairs in field order: the reader of pair i is 372 + 2i and its writer is the
	/// next odd key. Each accessor below hard-codes its key, so renumbering a pair here without
	/// updating its accessor makes the cast there fail.
	/// </summary>
	static LicenseInfo()
	{
		// Trace: on a fresh record ReadIsTrial looks up 372 and gets false. WriteIsTrial(true)
		// looks up 373 and sets the field, and the next ReadIsTrial returns true.
		Module1.Invoke.Add(372, new ReadIsTrialInvoker(info => info.isTrial));
		Module1.Invoke.Add(373, new WriteIsTrialInvoker((info, value) => info.isTrial = value));
		Module1.Invoke.Add(374, new ReadProductKeyInvoker(info => info.productKey));
		Module1.Invoke.Add(375, new WriteProductKeyInvoker((info, value) => info.productKey = value));
		Module1.Invoke.Add(376, new ReadPrimaryKindInvoker(info => info.primaryKind));
		Module1.Invoke.Add(377, new WritePrimaryKindInvoker((info, value) => info.primaryKind = value));
		Module1.Invoke.Add(378, new ReadSecondaryKindInvoker(info => info.secondaryKind));
		Module1.Invoke.Add(379, new WriteSecondaryKindInvoker((info, value) => info.secondaryKind = value));
		Module1.Invoke.Add(380, new ReadFallbackKindInvoker(info => info.fallbackKind));
		Module1.Invoke.Add(381, new WriteFallbackKindInvoker((info, value) => info.fallbackKind = value));
		Module1.Invoke.Add(382, new ReadCurrentStatusInvoker(info => info.currentStatus));
		Module1.Invoke.Add(383, new WriteCurrentStatusInvoker((info, value) => info.currentStatus = value));
		Module1.Invoke.Add(384, new ReadIsVerifiedInvoker(info => info.isVerified));
		Module1.Invoke.Add(385, new WriteIsVerifiedInvoker((info, value) => info.isVerified = value));
		Module1.Invoke.Add(386, new ReadFloatingLicenseInvoker(info => info.floatingLicense));
		Module1.Invoke.Add(387, new WriteFloatingLicenseInvoker((info, value) => info.floatingLicense = value));
		Module1.Invoke.Add(388, new ReadLicenseServerInvoker(info => info.licenseServer));
		Module1.Invoke.Add(389, new WriteLicenseServerInvoker((info, value) => info.licenseServer = value));
		// ExpirationDate is pair 9 counting from 0, so its keys are 372 + 18 = 390 for reading and
		// 391 for writing.
		Module1.Invoke.Add(390, new ReadExpirationDateInvoker(info => info.expirationDate));
		Module1.Invoke.Add(391, new WriteExpirationDateInvoker((info, value) => info.expirationDate = value));
		Module1.Invoke.Add(392, new ReadIsExpiredInvoker(info => info.isExpired));
		Module1.Invoke.Add(393, new WriteIsExpiredInvoker((info, value) => info.isExpired = value));
		Module1.Invoke.Add(394, new ReadIsUpgradableInvoker(info => info.isUpgradable));
		Module1.Invoke.Add(395, new WriteIsUpgradableInvoker((info, value) => info.isUpgradable = value));
		Module1.Invoke.Add(396, new ReadExpirationDaysInvoker(info => info.expirationDays));
		Module1.Invoke.Add(397, new WriteExpirationDaysInvoker((info, value) => info.expirationDays = value));
		Module1.Invoke.Add(398, new ReadMajorVersionInvoker(info => info.majorVersion));
		Module1.Invoke.Add(399, new WriteMajorVersionInvoker((info, value) => info.majorVersion = value));
		Module1.Invoke.Add(400, new ReadExecutionsInvoker(info => info.executions));
		Module1.Invoke.Add(401, new WriteExecutionsInvoker((info, value) => info.executions = value));
		Module1.Invoke.Add(402, new ReadMinorVersionInvoker(info => info.minorVersion));
		Module1.Invoke.Add(403, new WriteMinorVersionInvoker((info, value) => info.minorVersion = value));
		Module1.Invoke.Add(404, new ReadIsCountedInvoker(info => info.isCounted));
		Module1.Invoke.Add(405, new WriteIsCountedInvoker((info, value) => info.isCounted = value));
		Module1.Invoke.Add(406, new ReadIsRemoteInvoker(info => info.isRemote));
		Module1.Invoke.Add(407, new WriteIsRemoteInvoker((info, value) => info.isRemote = value));
		Module1.Invoke.Add(408, new ReadRuntimeInvoker(info => info.runtime));
		Module1.Invoke.Add(409, new WriteRuntimeInvoker((info, value) => info.runtime = value));
		Module1.Invoke.Add(410, new ReadIsMeteredInvoker(info => info.isMetered));
		Module1.Invoke.Add(411, new WriteIsMeteredInvoker((info, value) => info.isMetered = value));
		Module1.Invoke.Add(412, new ReadGlobalTimeInvoker(info => info.globalTime));
		Module1.Invoke.Add(413, new WriteGlobalTimeInvoker((info, value) => info.globalTime = value));
		Module1.Invoke.Add(414, new ReadRetryCountInvoker(info => info.retryCount));
		Module1.Invoke.Add(415, new WriteRetryCountInvoker((info, value) => info.retryCount = value));
		Module1.Invoke.Add(416, new ReadInstancesInvoker(info => info.instances));
		Module1.Invoke.Add(417, new WriteInstancesInvoker((info, value) => info.instances = value));
		Module1.Invoke.Add(418, new ReadIsOfflineInvoker(info => info.isOffline));
		Module1.Invoke.Add(419, new WriteIsOfflineInvoker((info, value) => info.isOffline = value));
		Module1.Invoke.Add(420, new ReadIsSuspendedInvoker(info => info.isSuspended));
		Module1.Invoke.Add(421, new WriteIsSuspendedInvoker((info, value) => info.isSuspended = value));
		Module1.Invoke.Add(422, new ReadUserNameInvoker(info => info.userName));
		Module1.Invoke.Add(423, new WriteUserNameInvoker((info, value) => info.userName = value));
		Module1.Invoke.Add(424, new ReadIsStrictInvoker(info => info.isStrict));
		Module1.Invoke.Add(425, new WriteIsStrictInvoker((info, value) => info.isStrict = value));
		Module1.Invoke.Add(426, new ReadHardwareIdInvoker(info => info.hardwareId));
		Module1.Invoke.Add(427, new WriteHardwareIdInvoker((info, value) => info.hardwareId = value));
		// The metadata reader hands out the live list, not a copy.
		Module1.Invoke.Add(428, new ReadMetadataInvoker(info => info.metadata));
		// The writer swaps the whole list reference. Writing null makes later ReadMetadata calls
		// return null instead of an empty list.
		Module1.Invoke.Add(429, new WriteMetadataInvoker((info, value) => info.metadata = value));
		Module1.Invoke.Add(430, new ReadIsSignedInvoker(info => info.isSigned));
		Module1.Invoke.Add(431, new WriteIsSignedInvoker((info, value) => info.isSigned = value));
		Module1.Invoke.Add(432, new ReadIsRegisteredInvoker(info => info.isRegistered));
		Module1.Invoke.Add(433, new WriteIsRegisteredInvoker((info, value) => info.isRegistered = value));
		Module1.Invoke.Add(434, new ReadIsDebugModeInvoker(info => info.isDebugMode));
		Module1.Invoke.Add(435, new WriteIsDebugModeInvoker((info, value) => info.isDebugMode = value));
		Module1.Invoke.Add(436, new ReadIsActivatedInvoker(info => info.isActivated));
		Module1.Invoke.Add(437, new WriteIsActivatedInvoker((info, value) => info.isActivated = value));
		Module1.Invoke.Add(438, new ReadIsBlockedInvoker(info => info.isBlocked));
		Module1.Invoke.Add(439, new WriteIsBlockedInvoker((info, value) => info.isBlocked = value));
		Module1.Invoke.Add(440, new ReadIsTransferableInvoker(info => info.isTransferable));
		Module1.Invoke.Add(441, new WriteIsTransferableInvoker((info, value) => info.isTransferable = value));
		Module1.Invoke.Add(442, new ReadIsLockedInvoker(info => info.isLocked));
		Module1.Invoke.Add(443, new WriteIsLockedInvoker((info, value) => info.isLocked = value));
		Module1.Invoke.Add(444, new ReadErrorCodeInvoker(info => info.errorCode));
		Module1.Invoke.Add(445, new WriteErrorCodeInvoker((info, value) => info.errorCode = value));
	}

	/// <summary>
	/// The constructor is internal with an empty body. All defaults come from the field
	/// initializers above, and LicenseInfoFactory.CreateLicenseInfo is the factory for new records.
	/// </summary>
	internal LicenseInfo()
	{
	}

	/// <summary>
	/// Reader for the trial flag. It stores and returns only the value last written; nothing is
	/// recomputed on read.
	/// </summary>
	[SpecialName]
	public bool ReadIsTrial()
	{
		// The cast requires the entry under 372 to be a ReadIsTrialInvoker. Any other delegate
		// type stored there throws InvalidCastException at this point.
		return ((ReadIsTrialInvoker)Module1.Invoke.Invoke(372)).Invoke(this);
	}


	/// <summary>
	/// Writer for the trial flag via key 373. The value is stored as given; no other field changes
	/// with it.
	/// </summary>
	[SpecialName]
	public void WriteIsTrial(bool value)
	{
		((WriteIsTrialInvoker)Module1.Invoke.Invoke(373)).Invoke(this, value);
	}


	/// <summary>
	/// Returns the current product key string. It stays the constructor's seeded value until
	/// WriteProductKey replaces it.
	/// </summary>
	[SpecialName]
	public string ReadProductKey()
	{
		return ((ReadProductKeyInvoker)Module1.Invoke.Invoke(374)).Invoke(this);
	}


	[SpecialName]
	public void WriteProductKey(string value)
	{
		((WriteProductKeyInvoker)Module1.Invoke.Invoke(375)).Invoke(this, value);
	}


	/// <summary>
	/// Three cipher state slots, primary, secondary and fallback, each with its own key pair, 376
	/// to 381. Writing one leaves the other two unchanged.
	/// </summary>
	[SpecialName]
	public CryptoContext.CipherState ReadPrimaryKind()
	{
		return ((ReadPrimaryKindInvoker)Module1.Invoke.Invoke(376)).Invoke(this);
	}


	[SpecialName]
	public void WritePrimaryKind(CryptoContext.CipherState value)
	{
		((WritePrimaryKindInvoker)Module1.Invoke.Invoke(377)).Invoke(this, value);
	}


	[SpecialName]
	public CryptoContext.CipherState ReadSecondaryKind()
	{
		return ((ReadSecondaryKindInvoker)Module1.Invoke.Invoke(378)).Invoke(this);
	}


	[SpecialName]
	public void WriteSecondaryKind(CryptoContext.CipherState value)
	{
		((WriteSecondaryKindInvoker)Module1.Invoke.Invoke(379)).Invoke(this, value);
	}


	[SpecialName]
	public CryptoContext.CipherState ReadFallbackKind()
	{
		return ((ReadFallbackKindInvoker)Module1.Invoke.Invoke(380)).Invoke(this);
	}


	[SpecialName]
	public void WriteFallbackKind(CryptoContext.CipherState value)
	{
		((WriteFallbackKindInvoker)Module1.Invoke.Invoke(381)).Invoke(this, value);
	}


	/// <summary>
	/// Status is read and written as one enum value through keys 382 and 383, with no check that
	/// the value is a defined member.
	/// </summary>
	[SpecialName]
	public LicenseStatus ReadCurrentStatus()
	{
		return ((ReadCurrentStatusInvoker)Module1.Invoke.Invoke(382)).Invoke(this);
	}


	[SpecialName]
	public void WriteCurrentStatus(LicenseStatus value)
	{
		((WriteCurrentStatusInvoker)Module1.Invoke.Invoke(383)).Invoke(this, value);
	}


	[SpecialName]
	public bool ReadIsVerified()
	{
		return ((ReadIsVerifiedInvoker)Module1.Invoke.Invoke(384)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsVerified(bool value)
	{
		((WriteIsVerifiedInvoker)Module1.Invoke.Invoke(385)).Invoke(this, value);
	}
	/// <summary>
	/// Some values are exposed as properties rather than Read and Write method pairs. Both forms go
	/// through the same table, here keys 386 and 387.
	/// </summary>
	public bool FloatingLicense
	{
		[SpecialName]
		get
		{
			return ((ReadFloatingLicenseInvoker)Module1.Invoke.Invoke(386)).Invoke(this);
		}
		[SpecialName]
		set
		{
			((WriteFloatingLicenseInvoker)Module1.Invoke.Invoke(387)).Invoke(this, value);
		}
	}


	/// <summary>
	/// Returns the string from the field initializer until it is set. Setting null stores null.
	/// </summary>
	public string LicenseServer
	{
		[SpecialName]
		get
		{
			return ((ReadLicenseServerInvoker)Module1.Invoke.Invoke(388)).Invoke(this);
		}
		[SpecialName]
		set
		{
			((WriteLicenseServerInvoker)Module1.Invoke.Invoke(389)).Invoke(this, value);
		}
	}


	/// <summary>
	/// DateTime is a struct, so the getter returns a copy. Changing the returned value does not
	/// change the record; assign through the setter instead.
	/// </summary>
	public DateTime ExpirationDate
	{
		[SpecialName]
		get
		{
			return ((ReadExpirationDateInvoker)Module1.Invoke.Invoke(390)).Invoke(this);
		}
		[SpecialName]
		set
		{
			((WriteExpirationDateInvoker)Module1.Invoke.Invoke(391)).Invoke(this, value);
		}
	}


	/// <summary>
	/// The expired flag is stored, not derived. A record whose ExpirationDate has passed still
	/// reads false until WriteIsExpired(true) is called.
	/// </summary>
	[SpecialName]
	public bool ReadIsExpired()
	{
		return ((ReadIsExpiredInvoker)Module1.Invoke.Invoke(392)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsExpired(bool value)
	{
		((WriteIsExpiredInvoker)Module1.Invoke.Invoke(393)).Invoke(this, value);
	}


	[SpecialName]
	public bool ReadIsUpgradable()
	{
		return ((ReadIsUpgradableInvoker)Module1.Invoke.Invoke(394)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsUpgradable(bool value)
	{
		((WriteIsUpgradableInvoker)Module1.Invoke.Invoke(395)).Invoke(this, value);
	}


	/// <summary>
	/// ExpirationDays is kept separately from ExpirationDate. Setting one leaves the other as it
	/// was, so callers must keep the two consistent themselves.
	/// </summary>
	public int ExpirationDays
	{
		[SpecialName]
		get
		{
			return ((ReadExpirationDaysInvoker)Module1.Invoke.Invoke(396)).Invoke(this);
		}
		[SpecialName]
		set
		{
			((WriteExpirationDaysInvoker)Module1.Invoke.Invoke(397)).Invoke(this, value);
		}
	}


	/// <summary>
	/// Major and minor versions are two independent ints, keys 398 and 402 for reading. Comparing
	/// versions means reading both.
	/// </summary>
	[SpecialName]
	public int ReadMajorVersion()
	{
		return ((ReadMajorVersionInvoker)Module1.Invoke.Invoke(398)).Invoke(this);
	}


	[SpecialName]
	public void WriteMajorVersion(int value)
	{
		((WriteMajorVersionInvoker)Module1.Invoke.Invoke(399)).Invoke(this, value);
	}
	/// <summary>
	/// Executions is a plain counter. Increment it as Executions = Executions + 1, which makes two
	/// table lookups. There is no locking, so concurrent increments can lose counts.
	/// </summary>
	public int Executions
	{
		[SpecialName]
		get
		{
			return ((ReadExecutionsInvoker)Module1.Invoke.Invoke(400)).Invoke(this);
		}
		[SpecialName]
		set
		{
			((WriteExecutionsInvoker)Module1.Invoke.Invoke(401)).Invoke(this, value);
		}
	}


	[SpecialName]
	public int ReadMinorVersion()
	{
		return ((ReadMinorVersionInvoker)Module1.Invoke.Invoke(402)).Invoke(this);
	}


	[SpecialName]
	public void WriteMinorVersion(int value)
	{
		((WriteMinorVersionInvoker)Module1.Invoke.Invoke(403)).Invoke(this, value);
	}


	/// <summary>
	/// The counted flag is stored apart from Executions and Instances. Setting it doesn't start or
	/// stop any counting in this class.
	/// </summary>
	[SpecialName]
	public bool ReadIsCounted()
	{
		return ((ReadIsCountedInvoker)Module1.Invoke.Invoke(404)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsCounted(bool value)
	{
		((WriteIsCountedInvoker)Module1.Invoke.Invoke(405)).Invoke(this, value);
	}


	[SpecialName]
	public bool ReadIsRemote()
	{
		return ((ReadIsRemoteInvoker)Module1.Invoke.Invoke(406)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsRemote(bool value)
	{
		((WriteIsRemoteInvoker)Module1.Invoke.Invoke(407)).Invoke(this, value);
	}
	/// <summary>
	/// Runtime, like GlobalTime below, is a bare int. This class attaches no unit to it.
	/// </summary>
	public int Runtime
	{
		[SpecialName]
		get
		{
			return ((ReadRuntimeInvoker)Module1.Invoke.Invoke(408)).Invoke(this);
		}
		[SpecialName]
		set
		{
			((WriteRuntimeInvoker)Module1.Invoke.Invoke(409)).Invoke(this, value);
		}
	}


	/// <summary>
	/// Entries 410 and 411 read and write the metered flag, held in isMetered like every other
	/// value in its own field.
	/// </summary>
	[SpecialName]
	public bool ReadIsMetered()
	{
		return ((ReadIsMeteredInvoker)Module1.Invoke.Invoke(410)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsMetered(bool value)
	{
		((WriteIsMeteredInvoker)Module1.Invoke.Invoke(411)).Invoke(this, value);
	}
	/// <summary>
	/// Keys 412 and 413. Values are stored unchanged.
	/// </summary>
	public int GlobalTime
	{
		[SpecialName]
		get
		{
			return ((ReadGlobalTimeInvoker)Module1.Invoke.Invoke(412)).Invoke(this);
		}
		[SpecialName]
		set
		{
			((WriteGlobalTimeInvoker)Module1.Invoke.Invoke(413)).Invoke(this, value);
		}
	}


	/// <summary>
	/// The retry count starts at 0 and is never reset by this class; callers write it back
	/// themselves.
	/// </summary>
	[SpecialName]
	public int ReadRetryCount()
	{
		return ((ReadRetryCountInvoker)Module1.Invoke.Invoke(414)).Invoke(this);
	}


	[SpecialName]
	public void WriteRetryCount(int value)
	{
		((WriteRetryCountInvoker)Module1.Invoke.Invoke(415)).Invoke(this, value);
	}
	/// <summary>
	/// Instances starts at 0 and is stored as given, including values below zero.
	/// </summary>
	public int Instances
	{
		[SpecialName]
		get
		{
			return ((ReadInstancesInvoker)Module1.Invoke.Invoke(416)).Invoke(this);
		}
		[SpecialName]
		set
		{
			((WriteInstancesInvoker)Module1.Invoke.Invoke(417)).Invoke(this, value);
		}
	}


	/// <summary>
	/// The offline flag, like the remote flag above, is an independent bool. Neither write changes
	/// LicenseServer.
	/// </summary>
	[SpecialName]
	public bool ReadIsOffline()
	{
		return ((ReadIsOfflineInvoker)Module1.Invoke.Invoke(418)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsOffline(bool value)
	{
		((WriteIsOfflineInvoker)Module1.Invoke.Invoke(419)).Invoke(this, value);
	}


	/// <summary>
	/// Reader for the suspended flag at key 420. It is kept apart from isBlocked and isLocked; each
	/// of the three has its own pair.
	/// </summary>
	[SpecialName]
	public bool ReadIsSuspended()
	{
		return ((ReadIsSuspendedInvoker)Module1.Invoke.Invoke(420)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsSuspended(bool value)
	{
		((WriteIsSuspendedInvoker)Module1.Invoke.Invoke(421)).Invoke(this, value);
	}


	/// <summary>
	/// Returns the seeded string until WriteUserName replaces it.
	/// </summary>
	[SpecialName]
	public string ReadUserName()
	{
		return ((ReadUserNameInvoker)Module1.Invoke.Invoke(422)).Invoke(this);
	}


	[SpecialName]
	public void WriteUserName(string value)
	{
		((WriteUserNameInvoker)Module1.Invoke.Invoke(423)).Invoke(this, value);
	}


	[SpecialName]
	public bool ReadIsStrict()
	{
		return ((ReadIsStrictInvoker)Module1.Invoke.Invoke(424)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsStrict(bool value)
	{
		((WriteIsStrictInvoker)Module1.Invoke.Invoke(425)).Invoke(this, value);
	}
	/// <summary>
	/// Returns null on a fresh record, because hardwareId has no initializer.
	/// </summary>
	public string HardwareID
	{
		[SpecialName]
		get
		{
			return ((ReadHardwareIdInvoker)Module1.Invoke.Invoke(426)).Invoke(this);
		}
		[SpecialName]
		set
		{
			((WriteHardwareIdInvoker)Module1.Invoke.Invoke(427)).Invoke(this, value);
		}
	}


	/// <summary>
	/// Returns the record's own SortedList. Mutations by the caller are visible to every later
	/// reader.
	/// </summary>
	[SpecialName]
	public SortedList ReadMetadata()
	{
		return ((ReadMetadataInvoker)Module1.Invoke.Invoke(428)).Invoke(this);
	}


	/// <summary>
	/// Replaces the list reference. Any list obtained earlier through ReadMetadata stops being the
	/// record's list.
	/// </summary>
	[SpecialName]
	public void WriteMetadata(SortedList value)
	{
		((WriteMetadataInvoker)Module1.Invoke.Invoke(429)).Invoke(this, value);
	}


	/// <summary>
	/// The signed, registered, debug and activated flags each have their own key pair, 430 to 437.
	/// None of them is derived from another.
	/// </summary>
	[SpecialName]
	public bool ReadIsSigned()
	{
		return ((ReadIsSignedInvoker)Module1.Invoke.Invoke(430)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsSigned(bool value)
	{
		((WriteIsSignedInvoker)Module1.Invoke.Invoke(431)).Invoke(this, value);
	}


	[SpecialName]
	public bool ReadIsRegistered()
	{
		return ((ReadIsRegisteredInvoker)Module1.Invoke.Invoke(432)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsRegistered(bool value)
	{
		((WriteIsRegisteredInvoker)Module1.Invoke.Invoke(433)).Invoke(this, value);
	}


	[SpecialName]
	public bool ReadIsDebugMode()
	{
		return ((ReadIsDebugModeInvoker)Module1.Invoke.Invoke(434)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsDebugMode(bool value)
	{
		((WriteIsDebugModeInvoker)Module1.Invoke.Invoke(435)).Invoke(this, value);
	}


	[SpecialName]
	public bool ReadIsActivated()
	{
		return ((ReadIsActivatedInvoker)Module1.Invoke.Invoke(436)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsActivated(bool value)
	{
		((WriteIsActivatedInvoker)Module1.Invoke.Invoke(437)).Invoke(this, value);
	}


	/// <summary>
	/// The blocked, transferable and locked flags use keys 438 to 443 and start false.
	/// </summary>
	[SpecialName]
	public bool ReadIsBlocked()
	{
		return ((ReadIsBlockedInvoker)Module1.Invoke.Invoke(438)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsBlocked(bool value)
	{
		((WriteIsBlockedInvoker)Module1.Invoke.Invoke(439)).Invoke(this, value);
	}


	[SpecialName]
	public bool ReadIsTransferable()
	{
		return ((ReadIsTransferableInvoker)Module1.Invoke.Invoke(440)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsTransferable(bool value)
	{
		((WriteIsTransferableInvoker)Module1.Invoke.Invoke(441)).Invoke(this, value);
	}


	[SpecialName]
	public bool ReadIsLocked()
	{
		return ((ReadIsLockedInvoker)Module1.Invoke.Invoke(442)).Invoke(this);
	}


	[SpecialName]
	public void WriteIsLocked(bool value)
	{
		((WriteIsLockedInvoker)Module1.Invoke.Invoke(443)).Invoke(this, value);
	}


	/// <summary>
	/// Last pair, keys 444 and 445. The reader returns 0 until a code is written.
	/// </summary>
	[SpecialName]
	public int ReadErrorCode()
	{
		return ((ReadErrorCodeInvoker)Module1.Invoke.Invoke(444)).Invoke(this);
	}


	[SpecialName]
	public void WriteErrorCode(int value)
	{
		((WriteErrorCodeInvoker)Module1.Invoke.Invoke(445)).Invoke(this, value);
	}

	/// <summary>
	/// Private nested delegate types, one per direction per field. Only this class can name them,
	/// so only its accessors can cast table entries to them. A reader and a writer of the same
	/// field have different types, so swapping their keys fails the cast.
	/// </summary>
	private delegate bool ReadIsTrialInvoker(LicenseInfo info);
	private delegate void WriteIsTrialInvoker(LicenseInfo info, bool value);
	private delegate string ReadProductKeyInvoker(LicenseInfo info);
	private delegate void WriteProductKeyInvoker(LicenseInfo info, string value);
	private delegate CryptoContext.CipherState ReadPrimaryKindInvoker(LicenseInfo info);
	private delegate void WritePrimaryKindInvoker(LicenseInfo info, CryptoContext.CipherState value);
	private delegate CryptoContext.CipherState ReadSecondaryKindInvoker(LicenseInfo info);
	private delegate void WriteSecondaryKindInvoker(LicenseInfo info, CryptoContext.CipherState value);
	private delegate CryptoContext.CipherState ReadFallbackKindInvoker(LicenseInfo info);
	private delegate void WriteFallbackKindInvoker(LicenseInfo info, CryptoContext.CipherState value);
	private delegate LicenseStatus ReadCurrentStatusInvoker(LicenseInfo info);
	private delegate void WriteCurrentStatusInvoker(LicenseInfo info, LicenseStatus value);
	private delegate bool ReadIsVerifiedInvoker(LicenseInfo info);
	private delegate void WriteIsVerifiedInvoker(LicenseInfo info, bool value);
	private delegate bool ReadFloatingLicenseInvoker(LicenseInfo info);
	private delegate void WriteFloatingLicenseInvoker(LicenseInfo info, bool value);
	private delegate string ReadLicenseServerInvoker(LicenseInfo info);
	private delegate void WriteLicenseServerInvoker(LicenseInfo info, string value);
	private delegate DateTime ReadExpirationDateInvoker(LicenseInfo info);
	private delegate void WriteExpirationDateInvoker(LicenseInfo info, DateTime value);
	private delegate bool ReadIsExpiredInvoker(LicenseInfo info);
	private delegate void WriteIsExpiredInvoker(LicenseInfo info, bool value);
	private delegate bool ReadIsUpgradableInvoker(LicenseInfo info);
	private delegate void WriteIsUpgradableInvoker(LicenseInfo info, bool value);
	private delegate int ReadExpirationDaysInvoker(LicenseInfo info);
	private delegate void WriteExpirationDaysInvoker(LicenseInfo info, int value);
	private delegate int ReadMajorVersionInvoker(LicenseInfo info);
	private delegate void WriteMajorVersionInvoker(LicenseInfo info, int value);
	private delegate int ReadExecutionsInvoker(LicenseInfo info);
	private delegate void WriteExecutionsInvoker(LicenseInfo info, int value);
	private delegate int ReadMinorVersionInvoker(LicenseInfo info);
	private delegate void WriteMinorVersionInvoker(LicenseInfo info, int value);
	private delegate bool ReadIsCountedInvoker(LicenseInfo info);
	private delegate void WriteIsCountedInvoker(LicenseInfo info, bool value);
	private delegate bool ReadIsRemoteInvoker(LicenseInfo info);
	private delegate void WriteIsRemoteInvoker(LicenseInfo info, bool value);
	private delegate int ReadRuntimeInvoker(LicenseInfo info);
	private delegate void WriteRuntimeInvoker(LicenseInfo info, int value);
	private delegate bool ReadIsMeteredInvoker(LicenseInfo info);
	private delegate void WriteIsMeteredInvoker(LicenseInfo info, bool value);
	private delegate int ReadGlobalTimeInvoker(LicenseInfo info);
	private delegate void WriteGlobalTimeInvoker(LicenseInfo info, int value);
	private delegate int ReadRetryCountInvoker(LicenseInfo info);
	private delegate void WriteRetryCountInvoker(LicenseInfo info, int value);
	private delegate int ReadInstancesInvoker(LicenseInfo info);
	private delegate void WriteInstancesInvoker(LicenseInfo info, int value);
	private delegate bool ReadIsOfflineInvoker(LicenseInfo info);
	private delegate void WriteIsOfflineInvoker(LicenseInfo info, bool value);
	private delegate bool ReadIsSuspendedInvoker(LicenseInfo info);
	private delegate void WriteIsSuspendedInvoker(LicenseInfo info, bool value);
	private delegate string ReadUserNameInvoker(LicenseInfo info);
	private delegate void WriteUserNameInvoker(LicenseInfo info, string value);
	private delegate bool ReadIsStrictInvoker(LicenseInfo info);
	private delegate void WriteIsStrictInvoker(LicenseInfo info, bool value);
	private delegate string ReadHardwareIdInvoker(LicenseInfo info);
	private delegate void WriteHardwareIdInvoker(LicenseInfo info, string value);
	private delegate SortedList ReadMetadataInvoker(LicenseInfo info);
	private delegate void WriteMetadataInvoker(LicenseInfo info, SortedList value);
	private delegate bool ReadIsSignedInvoker(LicenseInfo info);
	private delegate void WriteIsSignedInvoker(LicenseInfo info, bool value);
	private delegate bool ReadIsRegisteredInvoker(LicenseInfo info);
	private delegate void WriteIsRegisteredInvoker(LicenseInfo info, bool value);
	private delegate bool ReadIsDebugModeInvoker(LicenseInfo info);
	private delegate void WriteIsDebugModeInvoker(LicenseInfo info, bool value);
	private delegate bool ReadIsActivatedInvoker(LicenseInfo info);
	private delegate void WriteIsActivatedInvoker(LicenseInfo info, bool value);
	private delegate bool ReadIsBlockedInvoker(LicenseInfo info);
	private delegate void WriteIsBlockedInvoker(LicenseInfo info, bool value);
	private delegate bool ReadIsTransferableInvoker(LicenseInfo info);
	private delegate void WriteIsTransferableInvoker(LicenseInfo info, bool value);
	private delegate bool ReadIsLockedInvoker(LicenseInfo info);
	private delegate void WriteIsLockedInvoker(LicenseInfo info, bool value);
	private delegate int ReadErrorCodeInvoker(LicenseInfo info);
	private delegate void WriteErrorCodeInvoker(LicenseInfo info, int value);
}

namespace LicenseFactories
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
	internal static class LicenseInfoFactory
	{
		/// <summary>
		/// Runs before the first call to either factory method. It registers keys 446 and 447,
		/// directly after LicenseInfo's range.
		/// </summary>
		static LicenseInfoFactory()
		{
			// The lambda calls the internal constructor. If LicenseInfo's static constructor has
			// not run yet, this first instance creation runs it.
			Module1.Invoke.Add(446, new CreateLicenseInfoInvoker(() => new LicenseInfo()));
			// Yields the zero value of CipherState, the same value an unwritten cipher field
			// holds. Writing it back to a fresh record leaves that field unchanged.
			Module1.Invoke.Add(447, new CreateDefaultKindInvoker(() => default(CryptoContext.CipherState)));
		}

		[SpecialName]
		public static LicenseInfo CreateLicenseInfo()
		{
			// Each call builds a separate record with its own metadata list and its own
			// creation-time ExpirationDate.
			return ((CreateLicenseInfoInvoker)Module1.Invoke.Invoke(446)).Invoke();
		}

		[SpecialName]
		public static CryptoContext.CipherState CreateDefaultKind()
		{
			// Looks up key 447 and returns the zero cipher state; nothing is cached between calls.
			return ((CreateDefaultKindInvoker)Module1.Invoke.Invoke(447)).Invoke();
		}

		/// <summary>
		/// These private delegate types pair with keys 446 and 447, as the LicenseInfo delegates do
		/// with their keys.
		/// </summary>
		private delegate LicenseInfo CreateLicenseInfoInvoker();
		private delegate CryptoContext.CipherState CreateDefaultKindInvoker();
	}
}
