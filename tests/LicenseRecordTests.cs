using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using LicenseFactories;
using Utilities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WordHTML.Tests
{
    public class LicenseRecordTests
    {
        [Fact]
        public void NewRecord_KeepsItsFieldDefaults()
        {
            LicenseInfo info = LicenseInfoFactory.CreateLicenseInfo();

            Assert.Empty(info.ReadMetadata());
            Assert.Equal(info.ReadUserName(), info.ReadProductKey());
            Assert.InRange(info.ExpirationDate, DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.Equal(default(CryptoContext.CipherState), LicenseInfoFactory.CreateDefaultKind());
        }

        /// <summary>
        /// Each value written through a Write method or a property setter is read back by its own
        /// reader, and no other reader changes.
        /// </summary>
        [Fact]
        public void EveryValue_IsKeptInItsOwnField()
        {
            var pairs = typeof(LicenseInfo).GetMethods().Where(m => m.Name.StartsWith("Write"))
                .Select(m => (Write: m, Read: typeof(LicenseInfo).GetMethod("Read" + m.Name.Substring(5))))
                .Concat(typeof(LicenseInfo).GetProperties().Select(p => (Write: p.SetMethod, Read: p.GetMethod)))
                .ToList();
            Assert.Equal(37, pairs.Count);

            foreach (var pair in pairs)
            {
                LicenseInfo info = LicenseInfoFactory.CreateLicenseInfo();
                object[] before = pairs.Select(p => p.Read.Invoke(info, null)).ToArray();
                object value = Sample(pair.Read.ReturnType);

                pair.Write.Invoke(info, new[] { value });

                for (int i = 0; i < pairs.Count; i++)
                {
                    object read = pairs[i].Read.Invoke(info, null);
                    Assert.Equal(pairs[i] == pair ? value : before[i], read);
                }
                if (value is DateTime date)
                {
                    Assert.Equal(date.Kind, ((DateTime)pair.Read.Invoke(info, null)).Kind);
                }
            }
        }

        private static object Sample(Type type)
        {
            if (type == typeof(bool)) return true;
            if (type == typeof(int)) return 42;
            if (type == typeof(string)) return "value";
            if (type == typeof(DateTime)) return new DateTime(2031, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            if (type == typeof(SortedList)) return new SortedList { { "seats", 3 } };
            return Enum.ToObject(type, 1);
        }

        [Fact]
        public void FormatFlags_GivesOneCharacterAFlagInOrder()
        {
            Assert.Equal("100101", OptionFormatter.FormatFlags(true, false, false, true, false, true));
        }
    }
}
