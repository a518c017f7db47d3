/*
 * STAND-IN for the signing library's XML signature (XAdES) types, which can't be had here. Only the
 * members that CounterDetached calls are here. A counter signature is written into the document
 * as it is built up; sign() digests its references and signs SignedInfo with the card's signer.
 * Canonicalization (C14N 1.0) is left to System.Security.Cryptography.Xml.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model;

namespace tr.gov.tubitak.uekae.esya.api.xades.example
{
    public class XadesSampleBase
    {
        protected xmlsignature.Context createContext()
        {
            return new xmlsignature.Context();
        }

        protected XmlDocument parseDoc(byte[] data)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            using (MemoryStream ms = new MemoryStream(data))
                doc.Load(ms);
            return doc;
        }
    }
}

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature
{
    /// <summary>Settings shared by the objects of one signing run; none are needed here.</summary>
    public class Context
    {
    }

    public class DigestMethod
    {
        public static readonly DigestMethod SHA_256 = new DigestMethod(SignedXml.XmlDsigSHA256Url);

        private DigestMethod(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }

    public class TransformType
    {
        public static readonly TransformType ENVELOPED = new TransformType(SignedXml.XmlDsigEnvelopedSignatureTransformUrl);

        private TransformType(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }

    public class Transform
    {
        public Transform(Context ctx, string url)
        {
            Url = url;
        }

        public string Url { get; }
    }

    public class Transforms
    {
        internal readonly List<Transform> Items = new List<Transform>();

        public Transforms(Context ctx)
        {
        }

        public void addTransform(Transform transform)
        {
            Items.Add(transform);
        }
    }

    public class XMLSignature
    {
        internal const string XadesNs = "http://uri.etsi.org/01903/v1.3.2#";
        private const string DsNs = SignedXml.XmlDsigNamespaceUrl;
        private readonly XmlElement _element;
        private readonly XmlElement _signedInfo;
        private readonly XmlElement _signedProperties;

        private XMLSignature(XmlElement element, XmlElement signedInfo, XmlElement signedProperties)
        {
            _element = element;
            _signedInfo = signedInfo;
            _signedProperties = signedProperties;
            QualifyingProperties = new QualifyingProperties(signedProperties);
        }

        public QualifyingProperties QualifyingProperties { get; }

        /// <summary>Takes the document's first ds:Signature.</summary>
        public static XMLSignature parse(XmlDocument doc, Context ctx)
        {
            XmlElement element = doc.GetElementsByTagName("Signature", DsNs)[0] as XmlElement;
            if (element == null)
                throw new XmlException("The document holds no ds:Signature.");
            return new XMLSignature(element, Child(element, DsNs, "SignedInfo"), null);
        }

        /// <summary>
        /// Creates a new, unsigned signature under this one's
        /// ds:Object/xades:QualifyingProperties/xades:UnsignedProperties/xades:UnsignedSignatureProperties/xades:CounterSignature.
        /// </summary>
        public XMLSignature createCounterSignature()
        {
            XmlElement qualifying = Child(Child(_element, DsNs, "Object"), XadesNs, "QualifyingProperties");
            if (!qualifying.HasAttribute("Target"))
                qualifying.SetAttribute("Target", "#" + Id(_element, "Signature"));
            XmlElement parent = Add(Child(Child(Child(qualifying, XadesNs, "UnsignedProperties"),
                XadesNs, "UnsignedSignatureProperties"), XadesNs, "CounterSignature"), DsNs, "Signature");

            string id = Id(parent, "Signature");
            XmlElement signedInfo = Add(parent, DsNs, "SignedInfo");
            Add(signedInfo, DsNs, "CanonicalizationMethod").SetAttribute("Algorithm", SignedXml.XmlDsigC14NTransformUrl);
            Add(signedInfo, DsNs, "SignatureMethod").SetAttribute("Algorithm", SignedXml.XmlDsigRSASHA256Url);
            Add(parent, DsNs, "SignatureValue");
            XmlElement newQualifying = Add(Add(parent, DsNs, "Object"), XadesNs, "QualifyingProperties");
            newQualifying.SetAttribute("Target", "#" + id);
            XmlElement signedProperties = Add(newQualifying, XadesNs, "SignedProperties");
            Id(signedProperties, "SignedProperties");
            Add(signedProperties, XadesNs, "SignedSignatureProperties");
            return new XMLSignature(parent, signedInfo, signedProperties);
        }

        /// <summary>Writes the certificate into ds:KeyInfo/ds:X509Data.</summary>
        public void addKeyInfo(ECertificate cert)
        {
            XmlElement keyInfo = Create(_element, DsNs, "KeyInfo");
            _element.InsertAfter(keyInfo, Child(_element, DsNs, "SignatureValue"));
            Add(Add(keyInfo, DsNs, "X509Data"), DsNs, "X509Certificate").InnerText = Convert.ToBase64String(cert.Certificate.RawData);
        }

        /// <summary>
        /// Adds a reference to the data at uri; its MIME type goes into xades:DataObjectFormat.
        /// The stand-in keeps the data where the uri points, whatever includeContent says.
        /// </summary>
        public void addDocument(string uri, string mimeType, Transforms transforms, DigestMethod digestMethod, bool includeContent)
        {
            XmlElement reference = AddReference(uri, digestMethod);
            XmlElement transformsElement = Create(reference, DsNs, "Transforms");
            reference.PrependChild(transformsElement);
            foreach (Transform transform in transforms.Items)
                Add(transformsElement, DsNs, "Transform").SetAttribute("Algorithm", transform.Url);

            XmlElement dataObjectFormat = Add(Child(_signedProperties, XadesNs, "SignedDataObjectProperties"), XadesNs, "DataObjectFormat");
            dataObjectFormat.SetAttribute("ObjectReference", "#" + Id(reference, "Reference"));
            Add(dataObjectFormat, XadesNs, "MimeType").InnerText = mimeType;
        }

        /// <summary>
        /// Adds the reference to xades:SignedProperties, computes every reference's digest,
        /// canonicalizes ds:SignedInfo with the namespaces in scope where it stands and writes the
        /// signer's signature of it into ds:SignatureValue.
        /// </summary>
        public void sign(BaseSigner signer)
        {
            AddReference("#" + _signedProperties.GetAttribute("Id"), DigestMethod.SHA_256)
                .SetAttribute("Type", "http://uri.etsi.org/01903#SignedProperties");

            foreach (XmlElement reference in _signedInfo.GetElementsByTagName("Reference", DsNs))
            {
                string uri = reference.GetAttribute("URI");
                byte[] canonical;
                if (uri.Length == 0)
                {
                    // The whole document, less this signature where the enveloped transform says so.
                    bool enveloped = false;
                    foreach (XmlElement t in reference.GetElementsByTagName("Transform", DsNs))
                        enveloped |= t.GetAttribute("Algorithm") == TransformType.ENVELOPED.Url;
                    XmlNode parent = _element.ParentNode, next = _element.NextSibling;
                    if (enveloped)
                        parent.RemoveChild(_element);
                    canonical = Canonicalize(_element.OwnerDocument);
                    if (enveloped)
                        parent.InsertBefore(_element, next);
                }
                else
                {
                    canonical = Canonicalize(_element.OwnerDocument.SelectSingleNode("//*[@Id='" + uri.Substring(1) + "']"));
                }
                using (SHA256 sha = SHA256.Create())
                    Child(reference, DsNs, "DigestValue").InnerText = Convert.ToBase64String(sha.ComputeHash(canonical));
            }

            Child(_element, DsNs, "SignatureValue").InnerText = Convert.ToBase64String(signer.sign(Canonicalize(_signedInfo)));
        }

        private XmlElement AddReference(string uri, DigestMethod digestMethod)
        {
            XmlElement reference = Add(_signedInfo, DsNs, "Reference");
            reference.SetAttribute("URI", uri);
            Add(reference, DsNs, "DigestMethod").SetAttribute("Algorithm", digestMethod.Url);
            Add(reference, DsNs, "DigestValue");
            return reference;
        }

        /// <summary>
        /// C14N 1.0 of a document, or of an element with the namespaces in scope where it stands.
        /// </summary>
        private static byte[] Canonicalize(XmlNode node)
        {
            XmlDocument doc = node as XmlDocument;
            if (doc == null)
            {
                doc = new XmlDocument { PreserveWhitespace = true };
                XmlElement copy = (XmlElement)doc.AppendChild(doc.ImportNode(node, true));
                for (XmlNode n = node.ParentNode; n is XmlElement; n = n.ParentNode)
                    foreach (XmlAttribute a in n.Attributes)
                        if (a.NamespaceURI == "http://www.w3.org/2000/xmlns/" && !copy.HasAttribute(a.Name))
                            copy.SetAttribute(a.Name, a.Value);
            }
            XmlDsigC14NTransform c14n = new XmlDsigC14NTransform();
            c14n.LoadInput(doc);
            using (MemoryStream ms = new MemoryStream())
            {
                ((Stream)c14n.GetOutput(typeof(Stream))).CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>The element's Id, given one made from prefix where it has none.</summary>
        private static string Id(XmlElement element, string prefix)
        {
            if (!element.HasAttribute("Id"))
                element.SetAttribute("Id", prefix + "-" + Guid.NewGuid().ToString("N"));
            return element.GetAttribute("Id");
        }

        /// <summary>The first child of that name, made and appended where there is none.</summary>
        internal static XmlElement Child(XmlElement parent, string ns, string name)
        {
            foreach (XmlNode n in parent.ChildNodes)
                if (n.LocalName == name && n.NamespaceURI == ns)
                    return (XmlElement)n;
            return Add(parent, ns, name);
        }

        internal static XmlElement Add(XmlElement parent, string ns, string name)
        {
            return (XmlElement)parent.AppendChild(Create(parent, ns, name));
        }

        /// <summary>
        /// An element to stand under scope, in the default namespace, declared on it where scope's
        /// default namespace is another. No prefix is declared between the document element and
        /// a counter signature, so its SignedInfo reads the same with the namespaces in scope
        /// where it stands as with those of the document element, and canonicalizing the
        /// document in memory gives what a reader of it sees.
        /// </summary>
        private static XmlElement Create(XmlElement scope, string ns, string name)
        {
            XmlElement element = scope.OwnerDocument.CreateElement(name, ns);
            if (scope.GetNamespaceOfPrefix("") != ns)
                element.SetAttribute("xmlns", ns);
            return element;
        }
    }
}

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature.model
{
    public class QualifyingProperties
    {
        internal QualifyingProperties(XmlElement signedProperties)
        {
            SignedSignatureProperties = new SignedSignatureProperties(signedProperties);
        }

        public SignedSignatureProperties SignedSignatureProperties { get; }
    }

    public class SignedSignatureProperties
    {
        private readonly XmlElement _signedProperties;

        internal SignedSignatureProperties(XmlElement signedProperties)
        {
            _signedProperties = signedProperties;
        }

        /// <summary>Writes xades:SigningTime into xades:SignedProperties.</summary>
        public DateTime SigningTime
        {
            set
            {
                XmlElement properties = XMLSignature.Child(_signedProperties, XMLSignature.XadesNs, "SignedSignatureProperties");
                XMLSignature.Child(properties, XMLSignature.XadesNs, "SigningTime").InnerText = XmlConvert.ToString(value, XmlDateTimeSerializationMode.Local);
            }
        }
    }
}
