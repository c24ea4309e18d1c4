using System;
using System.Reflection;
using System.Threading;
using System.Web.Services.Protocols;
using Licensing;
using Xunit;

namespace WordHTML.Tests
{
    /// <summary>
    /// Runs against the licence-server stand-in in stubs/, whose address .ci/run and the README put
    /// into WORDHTML_ACTIVATION_URL. The stand-in refuses every activation.
    /// </summary>
    public class ActivationTests
    {
        private static readonly string Url = Environment.GetEnvironmentVariable("WORDHTML_ACTIVATION_URL");

        private static readonly byte[] License = { 1, 2, 3 };

        private static readonly Type Session = typeof(ActivationLicenseProvider).GetNestedType("RenewalSession", BindingFlags.NonPublic);

        [Fact]
        public void ProcessBlobAndActivate_EndInTheServersRefusal()
        {
            SoapException refusal = Assert.Throws<SoapException>(() => new ActivationLicenseProvider.LicenseClient(Url).ProcessBlob(License));
            Assert.Contains("Activation refused", refusal.Message);
            Assert.Throws<SoapException>(() => new ActivationLicenseProvider.ActivationServiceClient(Url).Activate(License));
        }

        [Fact]
        public void BeginActivate_EndsInTheRefusal()
        {
            ActivationLicenseProvider.ActivationServiceClient client = new ActivationLicenseProvider.ActivationServiceClient(Url);
            IAsyncResult result = client.BeginActivate(License, null, null);

            Assert.Throws<SoapException>(() => client.EndActivate(result));
        }

        [Fact]
        public void ActivateAsync_RaisesActivateCompletedWithTheRefusal()
        {
            ActivationLicenseProvider.ActivationServiceClient client = new ActivationLicenseProvider.ActivationServiceClient(Url);
            ActivationLicenseProvider.ActivateCompletedEventArgs completed = null;
            bool removedRan = false;
            ManualResetEventSlim done = new ManualResetEventSlim();
            ActivationLicenseProvider.ActivateCompletedEventHandler removed = (sender, e) => removedRan = true;
            client.ActivateCompleted += removed;
            client.ActivateCompleted += (sender, e) => { completed = e; done.Set(); };
            client.ActivateCompleted -= removed;

            client.ActivateAsync(License);

            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            Assert.False(removedRan);
            TargetInvocationException error = Assert.Throws<TargetInvocationException>(() => completed.GetResult());
            Assert.IsType<SoapException>(error.InnerException);
        }

        [Fact]
        public void AttachVerifier_StartsASessionAndReplacesTheEarlierOne()
        {
            MethodInfo attach = Session.GetMethod("AttachVerifier", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo current = Session.GetField("Current", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo renewalTimer = Session.GetField("RenewalTimer", BindingFlags.NonPublic | BindingFlags.Instance);
            ActivationLicenseProvider.ActionCallback verifier = new ActivationLicenseProvider.ActionCallback { ActivationUrl = Url, MinimumSeats = 3 };

            attach.Invoke(null, new object[] { verifier });
            object first = current.GetValue(null);
            Timer firstTimer = (Timer)renewalTimer.GetValue(first);
            attach.Invoke(null, new object[] { verifier });
            object second = current.GetValue(null);
            Timer secondTimer = (Timer)renewalTimer.GetValue(second);

            Assert.NotSame(first, second);
            Assert.Same(verifier, Session.GetField("verifier", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(second));
            Assert.Equal(3, Session.GetField("seatCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(second));
            Assert.Throws<ObjectDisposedException>(() => firstTimer.Change(0, 0));
            Assert.True(secondTimer.Change(Timeout.Infinite, Timeout.Infinite));
            secondTimer.Dispose();
        }

        [Fact]
        public void RenewAndOnTick_KeepTheLicenceWhenRefused()
        {
            ActivationLicenseProvider.ActionCallback verifier = new ActivationLicenseProvider.ActionCallback { ActivationUrl = Url };
            object session = Activator.CreateInstance(Session, 7uL, License, Guid.NewGuid(), 1, "customer", 1, verifier);
            FieldInfo licenseData = Session.GetField("licenseData", BindingFlags.NonPublic | BindingFlags.Instance);

            TargetInvocationException error = Assert.Throws<TargetInvocationException>(() => Session.GetMethod("Renew").Invoke(session, null));
            Assert.IsType<SoapException>(error.InnerException);
            Assert.Same(License, licenseData.GetValue(session));

            string output = ConsoleCapture.Run(() => Session.GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(session, new object[] { null }));
            Assert.StartsWith("Licence renewal failed: Activation refused", output);
            Assert.Same(License, licenseData.GetValue(session));
        }
    }
}
