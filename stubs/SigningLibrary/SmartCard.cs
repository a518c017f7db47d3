/*
 * STAND-IN for the signing library's certificate and signer types and for the smart card, which
 * can't be had here. The card is a software card: card.cer is its signature certificate and
 * card.pfx (PKCS#12, the PIN is its password) holds the private key; both lie beside the program.
 * Only the members that the project calls are here.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common.crypto;

namespace tr.gov.tubitak.uekae.esya.api.asn.x509
{
    public class ECertificate
    {
        public ECertificate(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }

        public X509Certificate2 Certificate { get; }

        public ESubject getSubject()
        {
            return new ESubject(Certificate.SubjectName);
        }
    }

    /// <summary>
    /// The subject name of a certificate, read one attribute at a time.
    /// </summary>
    public class ESubject
    {
        private readonly string[] _lines;

        public ESubject(X500DistinguishedName name)
        {
            _lines = name.Decode(X500DistinguishedNameFlags.UseNewLines).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The SERIALNUMBER attribute: the holder's tax or id number.</summary>
        public string getSerialNumberAttribute()
        {
            return GetAttribute("SERIALNUMBER");
        }

        /// <summary>The CN attribute: the holder's title.</summary>
        public string getCommonNameAttribute()
        {
            return GetAttribute("CN");
        }

        private string GetAttribute(string key)
        {
            string line = _lines.FirstOrDefault(l => l.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase));
            return line?.Substring(key.Length + 1).Trim('"');
        }
    }
}

namespace tr.gov.tubitak.uekae.esya.api.common.crypto
{
    /// <summary>
    /// Signs bytes with the card's private key (RSA, SHA-256) while the card session that made it
    /// is open.
    /// </summary>
    public class BaseSigner
    {
        private RSA _key;

        public BaseSigner(RSA key)
        {
            _key = key;
        }

        public byte[] sign(byte[] data)
        {
            if (_key == null)
                throw new InvalidOperationException("The card session has ended; the signer can sign no more.");
            return _key.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        internal void Close()
        {
            _key = null;
        }
    }
}

namespace tr.gov.tubitak.uekae.esya.api.cmssignature.example.util
{
    public class SmartCardManager
    {
        private static readonly SmartCardManager _instance = new SmartCardManager();
        private static readonly string _cardFolder = AppDomain.CurrentDomain.BaseDirectory;
        private BaseSigner _sessionSigner;

        public static SmartCardManager getInstance()
        {
            return _instance;
        }

        public ECertificate getSignatureCertificate()
        {
            return new ECertificate(new X509Certificate2(Path.Combine(_cardFolder, "card.cer")));
        }

        /// <summary>
        /// Opens a card session with the PIN and returns a signer for the certificate's key.
        /// </summary>
        public BaseSigner getSigner(string pin, ECertificate cert)
        {
            X509Certificate2 withKey;
            try
            {
                withKey = new X509Certificate2(Path.Combine(_cardFolder, "card.pfx"), pin);
            }
            catch (CryptographicException ex)
            {
                throw new CryptographicException("The card PIN is wrong.", ex);
            }
            if (withKey.Thumbprint != cert.Certificate.Thumbprint)
                throw new CryptographicException("The certificate is not on this card.");
            logout();
            _sessionSigner = new BaseSigner(withKey.GetRSAPrivateKey());
            return _sessionSigner;
        }

        /// <summary>
        /// Ends the card session: the signer it gave out signs no more.
        /// </summary>
        public void logout()
        {
            _sessionSigner?.Close();
            _sessionSigner = null;
        }
    }
}
