/*
 * Tests that the card adds a second signature which verifies beside the server's, and that a wrong
 * PIN is refused. UserAccountService from the standIn alias builds a signed document from
 * accounts.xml for the demo login. CounterDetached then gets InitSigner with CardPin, followed by
 * signCounterDetached. AssertSignaturesVerify then checks every ds:Signature of the result.
 */
extern alias standIn;

using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.example.multiple;
using Xunit;

namespace zalsaVel.Tests
{
    public class CounterDetachedTests
    {
        public const string CardPin = "123456";

        /// <summary>
        /// Checks every ds:Signature of the document with SignedXml: the first (the server's)
        /// against its own key value, the others against the card certificate.
        /// </summary>
        internal static void AssertSignaturesVerify(XmlDocument doc, int expectedCount)
        {
            // The card certificate comes from the test output folder and verifies every signature
            // after the first.
            X509Certificate2 card = new X509Certificate2(Path.Combine(ProgramTests.ProgramFolder, "card.cer"));
            XmlNodeList signatures = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            // The count is checked before verification, so a missing or extra signature fails
            // here.
            Assert.Equal(expectedCount, signatures.Count);
            for (int i = 0; i < signatures.Count; i++)
            {
                // With the document, or the signature itself, as the context of its namespaces.
                foreach (SignedXml signedXml in new[] { new SignedXml(doc), new SignedXml((XmlElement)signatures[i]) })
                {
                    signedXml.LoadXml((XmlElement)signatures[i]);
                    // Signature 0 is checked against the key info it carries, and the others
                    // against the card certificate. Passing true verifies only the signature
                    // value, without validating the certificate chain.
                    Assert.True(i == 0 ? signedXml.CheckSignature() : signedXml.CheckSignature(card, true), "signature " + i);
                }
            }
        }

        [Fact]
        public void CounterSignatureByTheCardVerifiesBesideTheFirstSignature()
        {
            // A document signed by the web service stand-in, as the program downloads it.
            var server = new standIn::UserAccountService.UserAccountService(XDocument.Load(Path.Combine(ProgramTests.ProgramFolder, "accounts.xml")), null);
            byte[] document = server.GetUserAccountServiceData(new standIn::zalsaVel.ServiceReference1.LoginType { userName = "demo", passWord = "demo-password" },
                standIn::zalsaVel.ServiceReference1.UserAccountSignProcType.PROCESS).binaryData.Value;

            CounterDetached counterDetached = new CounterDetached();
            counterDetached.InitSigner(CardPin);
            counterDetached.signCounterDetached(document, out byte[] signedData);

            // Whitespace is preserved so the bytes that are canonicalized match what was signed,
            // keeping the digests equal.
            XmlDocument signed = new XmlDocument { PreserveWhitespace = true };
            signed.LoadXml(Encoding.UTF8.GetString(signedData));
            // Two signatures are expected: the server's original one plus the card's.
            AssertSignaturesVerify(signed, 2);
            // The first MimeType in the XAdES 1.3.2 namespace is expected to be text/xml.
            Assert.Equal("text/xml", signed.GetElementsByTagName("MimeType", "http://uri.etsi.org/01903/v1.3.2#")[0].InnerText);
        }

        [Fact]
        public void WrongPinIsRefused()
        {
            Exception ex = Assert.ThrowsAny<Exception>(() => new CounterDetached().InitSigner("000000"));

            // Any exception type passes, as long as its message contains this text.
            Assert.Contains("PIN is wrong", ex.Message);
        }
    }
}
