using System;
using System.IO;
using System.Linq;
using FileFolder;
using SMSEngine;
using SMSEngine.SMSData;
using Xunit;

namespace BackEnd.Tests
{
    public class SMSEngineTests : IDisposable
    {
        public void Dispose()
        {
            if (Directory.Exists(SendSMS.PathDirectory_Output))
                Directory.Delete(SendSMS.PathDirectory_Output, true);
            File.Delete(AppInfo.AppDirectory + "ComConfig.data");
        }

        [Fact]
        public void CreateNew_SplitsRecipientsAndDropsBlankOrNonDigitNumbers()
        {
            SendSMS[] sms = SendSMS.CreateNew("  Xin chào  ", " 0901234567;;+84 90; 090-123 ;0912345678 ");

            Assert.Equal(new[] { "0901234567", "0912345678" }, sms.Select(s => s.To).ToArray());
            Assert.All(sms, s => { Assert.Equal("Xin chào", s.Body); Assert.False(s.Sent); });
        }

        [Theory]
        [InlineData(";;")]
        [InlineData(" ; abc ")]
        public void CreateNew_NoPhoneNumberGivesEmptyArray(string sTo)
        {
            Assert.Empty(SendSMS.CreateNew("body", sTo));
        }

        [Fact]
        public void ConvertFromArray_JoinsTrimmedNumbersWithSemicolons()
        {
            Assert.Equal("090;091", SendSMS.ConvertFromArray(new[] { "090 ", null, "", "091" }));
            Assert.Equal(string.Empty, SendSMS.ConvertFromArray(null));
        }

        [Fact]
        public void SaveToOutput_QueuedMessagesAreReadBackFromOutput()
        {
            SendSMS[] sms = SendSMS.CreateNew("Hello", "0901;0902");

            Assert.True(SendSMS.SaveToOutput(sms));
            SendSMS[] read = SendSMS.GetAllFromOutput();

            Assert.Equal(new[] { "0901", "0902" }, read.Select(s => s.To).ToArray());
            Assert.All(read, s => Assert.Equal("Hello", s.Body));
        }

        // Sending needs the modem (and WPF's message box, which Mono lacks), so a run over a
        // queue whose messages are all marked sent must try none of them and keep the marks.
        [Fact]
        public void SendSMSMessage_SkipsQueuedMessagesAlreadySent()
        {
            SendSMS[] sms = SendSMS.CreateNew("Hello", "0901;0902");
            foreach (SendSMS one in sms) one.Sent = true;
            Assert.True(SendSMS.SaveToOutput(sms));

            SMSEnginerWithXML.SendSMSMessage();

            SendSMS[] read = SendSMS.GetAllFromOutput();
            Assert.Equal(2, read.Length);
            Assert.All(read, s => Assert.True(s.Sent));
        }

        [Fact]
        public void ComSetting_SavedConfigIsLoadedBack()
        {
            Assert.True(ComInfoConfig.SaveComSetting(new ComInfoConfig { ComPort = 3, BaudRate = 19200 }));

            ComInfoConfig loaded = ComInfoConfig.LoadComSetting();

            Assert.Equal(3, loaded.ComPort);
            Assert.Equal(19200, loaded.BaudRate);
        }
    }
}
