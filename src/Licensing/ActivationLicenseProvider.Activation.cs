/*
 * Checks licences, reads Name=Value fields from licence keys, and renews licences over SOAP for
 * ActivationLicenseProvider. Each static constructor registers delegates in Module1.Invoke under
 * integer ids 251 to 273. The matching wrapper methods fetch a delegate by its id, cast it to the
 * private delegate type it was registered with, and call it. A type's static constructor must
 * therefore run before its wrappers, and each id must be cast back to its registered type.
 * VerifySignedData loads big-number key parts from an embedded resource into the shared
 * LicenseState before it checks a blob. RenewalSession keeps one current session in a static
 * field, and its timer sends the stored licence data through LicenseClient to
 * ActivationServiceClient.Activate.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using CryptoProviders;
namespace Licensing
{
    internal partial class ActivationLicenseProvider : LicenseProvider
    {
        internal partial class ActionCallback
        {
            private delegate byte[] BlobReader(ref int p0, byte[] p1);

            private delegate string ProductNameGetter(ActionCallback p0, string p1);

            private delegate bool LicenseDataValidator(ActionCallback p0, byte[] p1);

            private delegate int SeatCountGetter(ActionCallback p0, string p1);

            private delegate bool LicenseDataVerifier(ActionCallback p0, byte[] p1);

            private delegate bool LicenseKeyValidator(ActionCallback p0, string p1);

            private delegate DateTime ExpiryDateGetter(ActionCallback p0, string p1);

            /// <summary>
            /// Registers ids 251 to 259. The wrapper methods further down each resolve one of ids
            /// 253 to 259 and cast it back to the delegate type used here.
            /// </summary>
            static ActionCallback()
            {
                Module1.Invoke.Add(251, new LicenseDataValidator((callback, data) => VerifySignedData(data)));
                Module1.Invoke.Add(252, new BlobReader(ReadBlock));
                Module1.Invoke.Add(253, new LicenseDataVerifier((callback, data) => callback.CheckLicenseBytes(data)));
                // The key is Base64-decoded before VerifyLicense sees it. A malformed key makes
                // Convert.FromBase64String throw FormatException, and ValidateKey passes that on
                // instead of returning false.
                Module1.Invoke.Add(254, new LicenseKeyValidator((callback, key) => callback.VerifyLicense(Convert.FromBase64String(key))));
                // For a line "SeatCount=25" this yields 25. A key with no SeatCount line gives
                // null, and int.Parse(null) throws ArgumentNullException.
                Module1.Invoke.Add(255, new SeatCountGetter((callback, key) => int.Parse(ReadKeyValue(key, "SeatCount"))));
                Module1.Invoke.Add(256, new ProductNameGetter((callback, key) => ReadKeyValue(key, "ProductName")));
                // Only a four-digit year, two-digit month and two-digit day joined by hyphens
                // parse, under the invariant culture. A missing ExpiryDate line passes null, which
                // makes ParseExact throw.
                Module1.Invoke.Add(257, new ExpiryDateGetter((callback, key) => DateTime.ParseExact(ReadKeyValue(key, "ExpiryDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture)));
                // Builds a fresh ActionCallback on every call, so the result rests on what a new
                // instance reports for IsTrialEnabled, not on the caller's instance. The && means
                // IsTrialExpired runs only when the trial is enabled.
                Module1.Invoke.Add(258, new BoolDelegate(() => new ActionCallback().IsTrialEnabled && !IsTrialExpired()));
                // True on runtime version 4 or later: major 4 gives true, major 2 gives false.
                Module1.Invoke.Add(259, new BoolDelegate(() => Environment.Version.Major >= 4));
            }

            /// <summary>
            /// A 4-byte little-endian length at the offset, then that many bytes
            /// </summary>
            private static byte[] ReadBlock(ref int offset, byte[] data)
            {
                // Example: bytes 03 00 00 00 AA BB CC at offset 0 give the block {AA, BB, CC} and
                // move offset to 7. A negative length makes the array allocation throw, and a
                // length past the end of data makes Array.Copy throw.
                byte[] block = new byte[BitConverter.ToInt32(data, offset)];
                Array.Copy(data, offset + 4, block, 0, block.Length);
                // Moving the caller's offset past both the prefix and the body lets repeated calls
                // walk consecutive blocks.
                offset += 4 + block.Length;
                return block;
            }

            /// <summary>
            /// The value of one Name=Value line of the content that follows a key's signature, or
            /// null where there is none
            /// </summary>
            internal static string ReadKeyValue(string key, string name)
            {
                byte[] data = Convert.FromBase64String(key);
                int offset = 0;
                // The text read below starts at whatever offset GenerateBlock leaves after
                // consuming the front of the decoded key.
                GenerateBlock(ref offset, data);
                // Lines end at '\n'. A trailing '\r' from "\r\n" endings is removed by the Trim
                // calls below.
                foreach (string line in Encoding.UTF8.GetString(data, offset, data.Length - offset).Split('\n'))
                {
                    // The count of 2 keeps any later '=' inside the value, so "Name=A=B" yields
                    // "A=B".
                    string[] pair = line.Split(new[] { '=' }, 2);
                    // The comparison is ordinal and case-sensitive after trimming, and the first
                    // matching line wins. Lines without '=' are skipped.
                    if (pair.Length == 2 && pair[0].Trim() == name)
                    {
                        return pair[1].Trim();
                    }
                }
                return null;
            }

            /// <summary>
            /// NoInlining keeps this method as its own frame in the JIT.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool VerifySignedData(byte[] data)
            {
                bool result;
                try
                {
                    try
                    {
                        // LicenseState is static and shared by all instances, so the resource is
                        // read and decrypted only while it is still null.
                        if (ActionCallback.LicenseState == null)
                        {
                            // Reads the whole embedded resource from the CryptoProviders assembly
                            // into memory. The resource name is obtained from
                            // AesProviderFactory.GetString.
                            BinaryReader binaryReader = new BinaryReader(typeof(CryptoProviders.AesProviderFactory).Assembly.GetManifestResourceStream(CryptoProviders.AesProviderFactory.GetString(6534)));
                            binaryReader.BaseStream.Position = 0L;
                            byte[] array = binaryReader.ReadBytes((int)binaryReader.BaseStream.Length);
                            byte[] key = new byte[32];
                            byte[] iv = new byte[16];
                            SymmetricAlgorithm symmetricAlgorithm = CryptoProviders.AesProviderFactory.CreateAlgorithm();
                            symmetricAlgorithm.Mode = CipherMode.CBC;
                            ICryptoTransform transform = symmetricAlgorithm.CreateDecryptor(key, iv);
                            MemoryStream memoryStream = new MemoryStream();
                            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
                            cryptoStream.Write(array, 0, array.Length);
                            // FlushFinalBlock decrypts the last block and removes the padding.
                            // Without it, keyData would lack its final bytes.
                            cryptoStream.FlushFinalBlock();
                            byte[] keyData = memoryStream.ToArray();
                            memoryStream.Close();
                            cryptoStream.Close();
                            binaryReader.Close();
                            ActionCallback.LicenseState = new DerivedKeyMaterial(1024);
                            int num = 0;
                            // The key parts are read in a fixed order, modulus first and then the
                            // public exponent. The reads must follow the order in which keyData
                            // lays them out.
                            ActionCallback.LicenseState.Modulus = new BigNumber(ActivationLicenseProvider.ActionCallback.GenerateBlock(ref num, keyData));
                            ActionCallback.LicenseState.PublicExponent = new BigNumber(ActivationLicenseProvider.ActionCallback.GenerateBlock(ref num, keyData));
                            // The remaining parts are read only if more than one byte is left.
                            // Example: with 300 bytes, an offset of 270 reads them, while an
                            // offset of 299 skips them.
                            if (num < keyData.Length - 1)
                            {
                                ActionCallback.LicenseState.PrivateExponent = new BigNumber(ActivationLicenseProvider.ActionCallback.GenerateBlock(ref num, keyData));
                                ActionCallback.LicenseState.PrimeP = new BigNumber(ActivationLicenseProvider.ActionCallback.GenerateBlock(ref num, keyData));
                                ActionCallback.LicenseState.PrimeQ = new BigNumber(ActivationLicenseProvider.ActionCallback.GenerateBlock(ref num, keyData));
                                ActionCallback.LicenseState.ExponentP = new BigNumber(ActivationLicenseProvider.ActionCallback.GenerateBlock(ref num, keyData));
                                ActionCallback.LicenseState.ExponentQ = new BigNumber(ActivationLicenseProvider.ActionCallback.GenerateBlock(ref num, keyData));
                                ActionCallback.LicenseState.CrtCoefficient = new BigNumber(ActivationLicenseProvider.ActionCallback.GenerateBlock(ref num, keyData));
                            }
                        }
                    }
                    catch
                    {
                    }
                    // A null blob is rejected without being parsed.
                    if (data == null)
                    {
                        result = false;
                    }
                    else
                    {
                        MemoryStream memoryStream2 = new MemoryStream(data);
                        BinaryReader binaryReader2 = new BinaryReader(memoryStream2);
                        memoryStream2.Position = 0L;
                        // The layout is a 4-byte little-endian length, that many signature bytes,
                        // then the signed content. Example: 140 bytes with a prefix of 128 give a
                        // 128-byte hash and 140 - 4 - 128 = 8 content bytes.
                        byte[] hash = binaryReader2.ReadBytes(binaryReader2.ReadInt32());
                        byte[] config = binaryReader2.ReadBytes((int)(memoryStream2.Length - 4L - (long)hash.Length));
                        binaryReader2.Close();
                        // Any exception from parsing or from VerifyKey is caught below and turns
                        // into false.
                        result = ActivationLicenseProvider.VerifyKey(ActionCallback.LicenseState, config, hash);
                    }
                }
                catch
                {
                    result = false;
                }
                return result;
            }

            /// <summary>
            /// Dispatches id 253, which calls CheckLicenseBytes on this instance. Exceptions reach
            /// the caller unchanged, as in every wrapper here.
            /// </summary>
            internal bool VerifyLicense(byte[] data)
            {
                try
                {
                    return ((LicenseDataVerifier)Module1.Invoke.Invoke(253))(this, data);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Decodes the Base64 key and then calls VerifyLicense on this instance.
            /// </summary>
            internal bool ValidateKey(string key)
            {
                try
                {
                    return ((LicenseKeyValidator)Module1.Invoke.Invoke(254))(this, key);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Returns the SeatCount field of the key as an int.
            /// </summary>
            internal int GetSeatCount(string key)
            {
                try
                {
                    return ((SeatCountGetter)Module1.Invoke.Invoke(255))(this, key);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Returns the trimmed ProductName field, or null when the key has none.
            /// </summary>
            internal string GetProductName(string key)
            {
                try
                {
                    return ((ProductNameGetter)Module1.Invoke.Invoke(256))(this, key);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Returns the ExpiryDate field parsed as a date.
            /// </summary>
            internal DateTime GetExpiryDate(string key)
            {
                try
                {
                    return ((ExpiryDateGetter)Module1.Invoke.Invoke(257))(this, key);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Static, and independent of any existing ActionCallback instance.
            /// </summary>
            internal static bool IsTrialPeriod()
            {
                try
                {
                    return ((BoolDelegate)Module1.Invoke.Invoke(258))();
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Reports whether the runtime's major version is at least 4.
            /// </summary>
            internal static bool IsRuntimeValid()
            {
                try
                {
                    return ((BoolDelegate)Module1.Invoke.Invoke(259))();
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps the SOAP activation client. All work goes through ProcessBlob.
        /// </summary>
        internal class LicenseClient
        {
            /// <summary>
            /// Each LicenseClient owns its own service client, bound to the URL given at
            /// construction.
            /// </summary>
            private ActivationServiceClient client;

            public LicenseClient(string url)
            {
                this.client = new ActivationServiceClient(url);
            }

            private delegate byte[] BlobTransformer(LicenseClient licenseClient, byte[] data);

            static LicenseClient()
            {
                // The id 260 delegate makes ProcessBlob a synchronous Activate call that returns
                // the service's reply bytes.
                Module1.Invoke.Add(260, new BlobTransformer((licenseClient, data) => licenseClient.client.Activate(data)));
            }

            public byte[] ProcessBlob(byte[] data)
            {
                try
                {
                    return ((BlobTransformer)Module1.Invoke.Invoke(260))(this, data);
                }
                catch
                {
                    throw;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough]
        [global::System.ComponentModel.DesignerCategory("code")]
        [global::System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
        [global::System.Web.Services.WebServiceBinding(Name = "ActivationServiceSoap", Namespace = "http://tempuri.org/")]
        internal class ActivationServiceClient : global::System.Web.Services.Protocols.SoapHttpClientProtocol
        {
            /// <summary>
            /// Created on the first asynchronous call and reused for every later one, so
            /// completions always go through OnActivateOperationCompleted.
            /// </summary>
            private global::System.Threading.SendOrPostCallback operationCompletedCallback;

            /// <summary>
            /// Backing delegate for the ActivateCompleted event. It stays null until a handler is
            /// added.
            /// </summary>
            private ActivationLicenseProvider.ActivateCompletedEventHandler activateCompletedHandler;

            public ActivationServiceClient(string url)
            {
                // Sets the endpoint that every Activate request goes to.
                base.Url = url;
            }

            private delegate byte[] ActivateInvoker(ActivationServiceClient client, [global::System.Xml.Serialization.XmlElement(DataType = "base64Binary")] byte[] license);

            private delegate void RemoveCompletedInvoker(ActivationServiceClient client, ActivateCompletedEventHandler handler);

            private delegate void ActivateAsyncWithStateInvoker(ActivationServiceClient client, byte[] license, object userState);

            private delegate void ActivateCompletedInvoker(ActivationServiceClient client, object state);

            private delegate void AddCompletedInvoker(ActivationServiceClient client, ActivateCompletedEventHandler handler);

            private delegate void ActivateAsyncInvoker(ActivationServiceClient client, byte[] license);

            private delegate global::System.IAsyncResult BeginActivateInvoker(ActivationServiceClient client, byte[] license, global::System.AsyncCallback callback, object asyncState);

            private delegate void CancelAsyncInvoker(ActivationServiceClient client, object state);

            private delegate byte[] EndActivateInvoker(ActivationServiceClient client, global::System.IAsyncResult asyncResult);

            static ActivationServiceClient()
            {
                Module1.Invoke.Add(261, new AddCompletedInvoker((client, handler) => client.activateCompletedHandler += handler));
                Module1.Invoke.Add(262, new RemoveCompletedInvoker((client, handler) => client.activateCompletedHandler -= handler));
                // SoapHttpClientProtocol.Invoke returns the response values in an array, and
                // element 0 holds the byte[] return value.
                Module1.Invoke.Add(263, new ActivateInvoker((client, license) => (byte[])client.Invoke("Activate", new object[] { license })[0]));
                // BeginInvoke and EndInvoke below form the IAsyncResult pattern. EndActivate must
                // get the IAsyncResult that BeginActivate returned.
                Module1.Invoke.Add(264, new BeginActivateInvoker((client, license, callback, asyncState) => client.BeginInvoke("Activate", new object[] { license }, callback, asyncState)));
                Module1.Invoke.Add(265, new EndActivateInvoker((client, asyncResult) => (byte[])client.EndInvoke(asyncResult)[0]));
                // Forwards to ActivateAsyncWithState with a null user state.
                Module1.Invoke.Add(266, new ActivateAsyncInvoker((client, license) => client.ActivateAsyncWithState(license, null)));
                Module1.Invoke.Add(267, new ActivateAsyncWithStateInvoker(StartActivate));
                Module1.Invoke.Add(268, new ActivateCompletedInvoker(RaiseActivateCompleted));
                Module1.Invoke.Add(269, new CancelAsyncInvoker((client, state) => client.CancelAsync(state)));
            }

            private static void StartActivate(ActivationServiceClient client, byte[] license, object userState)
            {
                if (client.operationCompletedCallback == null)
                {
                    // Binding the callback to this instance routes the completion to
                    // OnActivateOperationCompleted, then id 268, then RaiseActivateCompleted.
                    client.operationCompletedCallback = new SendOrPostCallback(client.OnActivateOperationCompleted);
                }
                // InvokeAsync returns at once and posts the completion through the callback.
                client.InvokeAsync("Activate", new object[] { license }, client.operationCompletedCallback, userState);
            }

            /// <summary>
            /// The completion callback: raises ActivateCompleted with what the call gave.
            /// </summary>
            private static void RaiseActivateCompleted(ActivationServiceClient client, object state)
            {
                // The state passed by InvokeAsync is an InvokeCompletedEventArgs that carries the
                // results, the error, the cancellation flag and the user state.
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)state;
                // With no subscribers, nothing is raised and the reply is dropped.
                client.activateCompletedHandler?.Invoke(client, new ActivateCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }

            /// <summary>
            /// Adding and removing handlers also go through the id table, using ids 261 and 262.
            /// </summary>
            public event ActivateCompletedEventHandler ActivateCompleted
            {
                add
                {
                    try
                    {
                        ((AddCompletedInvoker)Module1.Invoke.Invoke(261))(this, value);
                    }
                    catch
                    {
                        throw;
                    }
                }
                remove
                {
                    try
                    {
                        ((RemoveCompletedInvoker)Module1.Invoke.Invoke(262))(this, value);
                    }
                    catch
                    {
                        throw;
                    }
                }
            }

            /// <summary>
            /// Document/literal wrapped SOAP. The license bytes and the reply travel as
            /// base64Binary elements in the given namespace.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/Activate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [return: global::System.Xml.Serialization.XmlElement(DataType = "base64Binary")]
            public byte[] Activate([global::System.Xml.Serialization.XmlElement(DataType = "base64Binary")] byte[] license)
            {
                try
                {
                    // Blocks until the service replies. SOAP and transport failures propagate to
                    // the caller.
                    return ((ActivateInvoker)Module1.Invoke.Invoke(263))(this, license);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Starts the call and returns the IAsyncResult that EndActivate needs.
            /// </summary>
            public global::System.IAsyncResult BeginActivate(byte[] license, global::System.AsyncCallback callback, object asyncState)
            {
                try
                {
                    return ((BeginActivateInvoker)Module1.Invoke.Invoke(264))(this, license, callback, asyncState);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Finishes a BeginActivate call, returns element 0 of the reply, and throws here any
            /// error from the call.
            /// </summary>
            public byte[] EndActivate(global::System.IAsyncResult asyncResult)
            {
                try
                {
                    return ((EndActivateInvoker)Module1.Invoke.Invoke(265))(this, asyncResult);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Runs the call asynchronously without a user state, so the caller cannot pick out
            /// this call later.
            /// </summary>
            public void ActivateAsync(byte[] license)
            {
                try
                {
                    ((ActivateAsyncInvoker)Module1.Invoke.Invoke(266))(this, license);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// userState is returned in the completion event's arguments and is also the handle
            /// that CancelAsyncOperation uses.
            /// </summary>
            public void ActivateAsyncWithState(byte[] license, object userState)
            {
                try
                {
                    ((ActivateAsyncWithStateInvoker)Module1.Invoke.Invoke(267))(this, license, userState);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Completion callback used by InvokeAsync.
            /// </summary>
            private void OnActivateOperationCompleted(object state)
            {
                try
                {
                    ((ActivateCompletedInvoker)Module1.Invoke.Invoke(268))(this, state);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Forwards to the base CancelAsync, which cancels the pending asynchronous call that
            /// was started with this same userState.
            /// </summary>
            public void CancelAsyncOperation(object state)
            {
                try
                {
                    ((CancelAsyncInvoker)Module1.Invoke.Invoke(269))(this, state);
                }
                catch
                {
                    throw;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough]
        [global::System.ComponentModel.DesignerCategory("code")]
        [global::System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
        internal class ActivateCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
        {
            /// <summary>
            /// Response values from the asynchronous call. Element 0 is the Activate reply.
            /// </summary>
            private object[] results;

            internal ActivateCompletedEventArgs(object[] results, Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
            {
                this.results = results;
            }

            private delegate byte[] ResultGetterInvoker(ActivateCompletedEventArgs args);

            static ActivateCompletedEventArgs()
            {
                Module1.Invoke.Add(270, new ResultGetterInvoker(ReadResult));
            }

            private static byte[] ReadResult(ActivateCompletedEventArgs args)
            {
                // Throws instead of returning data when the call failed or was cancelled:
                // TargetInvocationException wraps an error, and InvalidOperationException reports
                // a cancellation.
                args.RaiseExceptionIfNecessary();
                return (byte[])args.results[0];
            }

            /// <summary>
            /// Returns the Activate reply bytes, or throws the call's failure.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public byte[] GetResult()
            {
                try
                {
                    return ((ResultGetterInvoker)Module1.Invoke.Invoke(270))(this);
                }
                catch
                {
                    throw;
                }
            }
        }

        private class RenewalSession
        {
            /// <summary>
            /// The single active session. StartSession replaces it each time it runs.
            /// </summary>
            internal static RenewalSession Current;

            /// <summary>
            /// Fires OnTick every CheckIntervalMinutes after a first delay of the same length.
            /// </summary>
            internal global::System.Threading.Timer RenewalTimer;

            private ulong productId;

            private byte[] licenseData;

            private int edition;

            private string customerName;

            private DateTime IssuedAt;

            private Guid machineId;

            private int seatCount;

            private ActionCallback verifier;

            private delegate void RenewInvoker(RenewalSession session);

            private delegate void AttachVerifierInvoker(ActionCallback verifier);

            private delegate void TickInvoker(RenewalSession session, object state);

            static RenewalSession()
            {
                Module1.Invoke.Add(271, new AttachVerifierInvoker(StartSession));
                Module1.Invoke.Add(272, new RenewInvoker(RenewLicense));
                Module1.Invoke.Add(273, new TickInvoker(RenewOnTick));
            }

            private static void StartSession(ActionCallback verifier)
            {
                if (Current != null)
                {
                    // Disposing the old timer stops its ticks before Current is replaced, so two
                    // sessions do not renew side by side.
                    Current.RenewalTimer.Dispose();
                }
                // Arguments go by position, so ProductName fills customerName and MinimumSeats
                // fills seatCount. licenseData starts null, so the first renewal sends null.
                Current = new RenewalSession(0uL, null, Guid.Empty, 0, verifier.ProductName, verifier.MinimumSeats, verifier);
                // Minutes become milliseconds: 15 gives 900000. Above 35791 minutes the product
                // overflows int, and the Timer constructor then rejects the negative value.
                int period = verifier.CheckIntervalMinutes * 60000;
                // With a period of 0, the timer fires once at once and does not repeat.
                Current.RenewalTimer = new global::System.Threading.Timer(Current.OnTick, null, period, period);
            }

            /// <summary>
            /// The answer is kept only where the verifier holds it for a licence.
            /// </summary>
            private static void RenewLicense(RenewalSession session)
            {
                // Builds a new client for every renewal and sends the licence data held so far.
                byte[] answer = new LicenseClient(session.verifier.ActivationUrl).ProcessBlob(session.licenseData);
                if (session.verifier.VerifyLicense(answer))
                {
                    // A rejected answer leaves licenseData and IssuedAt as they were, so the next
                    // tick sends the old data again.
                    session.licenseData = answer;
                    session.IssuedAt = DateTime.Now;
                }
            }

            /// <summary>
            /// Runs on a timer thread, which must not throw.
            /// </summary>
            private static void RenewOnTick(RenewalSession session, object state)
            {
                // Any exception from the network call or from verification ends up in the catch
                // below.
                try
                {
                    session.Renew();
                }
                catch (Exception e)
                {
                    // The failure is reported through DisplayText, and the timer keeps running for
                    // the next attempt.
                    DisplayText("Licence renewal failed: " + e.Message);
                }
            }

            /// <summary>
            /// Entry point that starts or replaces the session for the given verifier.
            /// </summary>
            internal static void AttachVerifier(ActionCallback verifier)
            {
                try
                {
                    ((AttachVerifierInvoker)Module1.Invoke.Invoke(271))(verifier);
                }
                catch
                {
                    throw;
                }
            }

            public RenewalSession(ulong productId, byte[] licenseData, Guid machineId, int edition, string customerName, int seatCount, ActionCallback verifier)
            {
                this.productId = productId;
                this.licenseData = licenseData;
                this.machineId = machineId;
                this.edition = edition;
                this.customerName = customerName;
                this.seatCount = seatCount;
                this.verifier = verifier;
                // IssuedAt holds the construction time until a renewal is accepted.
                this.IssuedAt = DateTime.Now;
            }

            public void Renew()
            {
                try
                {
                    ((RenewInvoker)Module1.Invoke.Invoke(272))(this);
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// Timer callback. The state is always null, because StartSession creates the timer
            /// with a null state.
            /// </summary>
            internal void OnTick(object state)
            {
                try
                {
                    ((TickInvoker)Module1.Invoke.Invoke(273))(this, state);
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
