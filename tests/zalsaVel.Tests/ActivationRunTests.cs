using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Xunit;
using zalsaVel.ServiceReference1;

// The web service stand-in listens on the one address of App.config.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zalsaVel.Tests
{
    /// <summary>
    /// Starts the user account web service stand-in on a copy of its accounts file, its example
    /// account changed first where a test says so.
    /// </summary>
    internal sealed class ServiceStandIn : IDisposable
    {
        private readonly Process _process;

        public ServiceStandIn(Action<XElement> changeAccount = null)
        {
            // A fresh temporary folder per instance keeps one test's changed accounts and uploads
            // away from the others.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            XDocument accounts = XDocument.Load(Path.Combine(ProgramTests.ProgramFolder, "accounts.xml"));
            // Only the first account element is handed to the change; a null action leaves the
            // copy as loaded.
            changeAccount?.Invoke(accounts.Root.Element("account"));
            accounts.Save(Path.Combine(folder, "accounts.xml"));
            UploadFolder = Path.Combine(folder, "uploads");
            _process = ProgramTests.Start("UserAccountService.exe", Path.Combine(folder, "accounts.xml"), UploadFolder);
            _process.StandardOutput.ReadLine(); // it listens once it says so
        }

        public string UploadFolder { get; }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
        }
    }

    public class ActivationRunTests
    {
        private const string Account = "uRef=demo", Token = "token=demo-token", Pin = "pin=" + CounterDetachedTests.CardPin;

        [Fact]
        public void SignsAndUploadsTheSelectedServiceAndReportsTheOther()
        {
            using (ServiceStandIn service = new ServiceStandIn())
            {
                var (exitCode, output) = ProgramTests.Run(Account, Token, Pin, "s=1");

                Assert.Equal(0, exitCode);
                Assert.Contains("İmzalanıyor... (e-Fatura)", output);
                Assert.Contains("Gönderiliyor...", output);
                // s=1 picks e-Fatura, so the example account's other pending service, e-Arşiv, is
                // only reported and not signed.
                Assert.Contains("Seçili hizmetler arasında değil (e-Arşiv)", output);
                XmlDocument upload = new XmlDocument { PreserveWhitespace = true };
                upload.Load(Path.Combine(service.UploadFolder, "demo-PROCESS.xml"));
                CounterDetachedTests.AssertSignaturesVerify(upload, 2);
            }
        }

        [Fact]
        public void StopsWhenNoServiceIsPending()
        {
            // With every service element removed, the login still succeeds but Pending has nothing
            // to return; exit code 1 is what Main gives for any exception but
            // ConfirmationException.
            using (new ServiceStandIn(account => account.Elements("service").Remove()))
            {
                var (exitCode, output) = ProgramTests.Run(Account, Token, Pin, "s=1");

                Assert.Equal(1, exitCode);
                Assert.Contains("bekleyen bir hizmet yok", output);
            }
        }

        [Fact]
        public void RefusedLoginStopsTheRunAndIsLogged()
        {
            // The log is deleted first so that the assertion below can only match this run's
            // entry.
            File.Delete(ProgramTests.LogFile);
            using (new ServiceStandIn())
            {
                var (exitCode, output) = ProgramTests.Run(Account, "token=wrong", Pin, "s=1");

                Assert.Equal(1, exitCode);
                Assert.Contains("Giriş başarısız", output);
                Assert.Contains("Message : Giriş başarısız", File.ReadAllText(ProgramTests.LogFile));
            }
        }

        [Fact]
        public void DifferingTitleStopsTheRunUntilConfirmedThenTheServerTakesTheCardsTitle()
        {
            // The changed title makes UserTitleValidation return resultCode 0 and name the title
            // field, which Main turns into ConfirmationExitCode, 2.
            using (new ServiceStandIn(account => account.SetAttributeValue("title", "Eski Unvan")))
            {
                var (exitCode, output) = ProgramTests.Run(Account, Token, Pin, "s=1");
                Assert.Equal(2, exitCode);
                Assert.Contains("unvan (hesapta Eski Unvan, kartta Örnek Yazılım Ticaret Anonim Şirketi)", output);

                (exitCode, output) = ProgramTests.Run(Account, Token, Pin, "s=1", "t=1");
                Assert.Equal(1, exitCode);
                Assert.Contains("Hesap unvanı güncellendi", output);

                (exitCode, output) = ProgramTests.Run(Account, Token, Pin, "s=1");
                Assert.Equal(0, exitCode);
                Assert.Contains("İmzalanıyor... (e-Fatura)", output);
            }
        }

        [Fact]
        public void TitleUpdateForAnotherNumberIsRefused()
        {
            // With another number on the account, UpdateUserTitle refuses before changing anything
            // and answers with resultCode 0, which shows up as (0) in the message.
            using (new ServiceStandIn(account => account.SetAttributeValue("vknTckn", "9999999999")))
            {
                var (exitCode, output) = ProgramTests.Run(Account, Token, Pin, "s=1", "t=1");

                Assert.Equal(1, exitCode);
                Assert.Contains("Hesap bilgileri güncellenirken hata meydana geldi! (0) VKN/TCKN 1234567890 bu hesaba ait değil.", output);
            }
        }

        [Fact]
        public void ActivationProcessLogsInWithPasswordReadsTheCardAndLogsOut()
        {
            using (new ServiceStandIn())
            using (ActivationProcess process = new ActivationProcess())
            {
                // This call logs in with the password instead of the token; the dictionary is
                // keyed by the process type, and PROCESS maps to the name e-Fatura.
                var services = process.GetServiceList("demo", "demo-password", null);
                Assert.Equal("e-Fatura", services[UserAccountSignProcType.PROCESS]);

                process.InitSigner(CounterDetachedTests.CardPin);
                process.GetAccountTitle(out string vknTckn, out string title);
                Assert.Equal("1234567890", vknTckn);
                Assert.Equal("Örnek Yazılım Ticaret Anonim Şirketi", title);

                process.LogoutSigner();
                // The test expects the signer to be closed by the logout, so signing fails with
                // the card session's "session has ended" message.
                Exception ex = Assert.ThrowsAny<Exception>(() => process.SignAndSendService(services.First()));
                Assert.Contains("session has ended", ex.Message);
            }
        }
    }
}
