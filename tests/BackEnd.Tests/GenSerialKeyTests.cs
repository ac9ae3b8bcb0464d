using System;
using System.Runtime.Serialization;
using GenSerialKey;
using Xunit;

namespace BackEnd.Tests
{
    public class GenSerialKeyTests
    {
        /// <summary>
        /// A fixed day keeps the validity windows independent of the clock.
        /// </summary>
        static readonly DateTime Today = new DateTime(2024, 6, 15);

        static byte[] KeyFor(string hdd, string cpu, DateTime from, DateTime to)
        {
            // Serial is created without running a constructor, and its members are then set
            // directly.
            var serial = (Serial)FormatterServices.GetUninitializedObject(typeof(Serial));
            serial.UserName = "Shop";
            serial.HDDKey = hdd;
            serial.CPUKey = cpu;
            serial.FromDate = from;
            serial.ToDate = to;
            return Utilities.SerializerHelper.SerializerHelper.Serialize(serial);
        }

        [Fact]
        public void NoOrDamagedKeyFileIsRefused()
        {
            // Null, empty and damaged bytes all get the same refusal as having no key at all.
            Assert.Contains("chưa đăng ký", SerialKeyHelper.GetRefusal(null, "HDD-1", "CPU-1", Today));
            Assert.Contains("chưa đăng ký", SerialKeyHelper.GetRefusal(new byte[0], "HDD-1", "CPU-1", Today));
            Assert.Contains("chưa đăng ký", SerialKeyHelper.GetRefusal(new byte[] { 60, 83, 101 }, "HDD-1", "CPU-1", Today));
        }

        [Fact]
        public void KeyOfAnotherDiskOrProcessorIsRefused()
        {
            byte[] key = KeyFor("HDD-1", "CPU-1", Today.AddDays(-1), Today.AddDays(1));

            // Disk and processor are checked separately, and the refusal names the one that
            // differs.
            Assert.Contains("ổ cứng", SerialKeyHelper.GetRefusal(key, "HDD-2", "CPU-1", Today));
            Assert.Contains("bộ xử lí", SerialKeyHelper.GetRefusal(key, "HDD-1", "CPU-2", Today));
        }

        /// <summary>
        /// The key is refused both before its FromDate (from tomorrow) and after its ToDate
        /// (expired yesterday).
        /// </summary>
        [Theory]
        [InlineData(1, 10)]
        [InlineData(-10, -1)]
        public void KeyOutOfItsDatesIsRefused(int fromDays, int toDays)
        {
            byte[] key = KeyFor("HDD-1", "CPU-1", Today.AddDays(fromDays), Today.AddDays(toDays));

            Assert.Contains("có vấn đề", SerialKeyHelper.GetRefusal(key, "HDD-1", "CPU-1", Today));
        }
    }
}
