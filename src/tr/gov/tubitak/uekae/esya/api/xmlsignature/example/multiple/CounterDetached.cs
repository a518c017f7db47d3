/*
 * Counter-signs an already signed XML document with the smart card's signature certificate and
 * returns the result as bytes. InitSigner must run before signCounterDetached, because it sets the
 * cert and _signer fields that signing reads; Logout ends the card session afterwards. Signing
 * parses the input, attaches a counter-signature covering the whole document through an enveloped
 * transform and a SHA-256 digest, signs it with the card, and serializes the changed document.
 */
using System;
using System.IO;
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.cmssignature.example.util;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.xades.example;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model;

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature.example.multiple
{
    public class CounterDetached : XadesSampleBase
    {
        /// <summary>
        /// Card signer bound to the PIN passed to InitSigner; it stays null until InitSigner runs.
        /// </summary>
        BaseSigner _signer;
        public ECertificate cert;

        public void InitSigner(string cardPin)
        {
            cert = SmartCardManager.getInstance().getSignatureCertificate();
            _signer = SmartCardManager.getInstance().getSigner(cardPin, cert);
        }

        public void Logout()
        {
            SmartCardManager.getInstance().logout();
        }


        public void signCounterDetached(byte[] signingData, out byte[] signedData)
        {
            Context ctx = createContext();

            // Parse Enveloped
            XmlDocument doc = parseDoc(signingData);

            // The existing signature is parsed from the document and the new counter-signature is
            // created on it, so the document written out below holds both.
            XMLSignature signature = XMLSignature.parse(doc, ctx).createCounterSignature();

            signature.addKeyInfo(cert);

            Transforms transforms = new Transforms(ctx);
            // The enveloped transform keeps the signature element out of its own digest, because
            // the reference covers the document that contains it.
            transforms.addTransform(new Transform(ctx, TransformType.ENVELOPED.Url));

            // Create document type in DataObjectFormat, as eFatura requier
            signature.addDocument("", "text/xml",
                transforms, DigestMethod.SHA_256, false);

            // Set signing time
            signature.QualifyingProperties.SignedSignatureProperties.SigningTime = DateTime.Now;

            // sign xml with certificate
            signature.sign(_signer);


            MemoryStream ms = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            // UTF-8 without a byte-order mark and no XML declaration, so the returned bytes start
            // directly with the root element.
            settings.Encoding = new System.Text.UTF8Encoding(false);
            settings.OmitXmlDeclaration = true;
            // Disposing the writer flushes everything into the stream before ToArray reads it.
            using (XmlWriter writer = XmlWriter.Create(ms, settings))
            {
                doc.WriteTo(writer);
                writer.Flush();
            }

            signedData = ms.ToArray();
            ms.Close();
        }
    }
}
