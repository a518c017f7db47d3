/*
 * STAND-IN for the user account web service, a server that can't be had here. It hosts
 * IUserAccountService with WCF (basicHttpBinding) at the client endpoint address of
 * src/zalsaVel/App.config, which is its own config too. Accounts come from a plain XML file;
 * pending services and titles change in memory, and each uploaded document is stored as
 * <userName>-<key>.xml in the uploads folder.
 * Start: mono UserAccountService.exe [accounts file] [folder for uploads]
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using zalsaVel.ServiceReference1;

namespace UserAccountService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class UserAccountService : IUserAccountService
    {
        private readonly XDocument _accounts;
        private readonly string _uploadFolder;
        private readonly RSA _serverKey = new RSACryptoServiceProvider(2048);

        public UserAccountService(XDocument accounts, string uploadFolder)
        {
            _accounts = accounts;
            _uploadFolder = uploadFolder;
        }

        static void Main(string[] args)
        {
            string accountsFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.xml");
            string uploadFolder = Path.GetFullPath(args.Length > 1 ? args[1] : "uploads");
            Directory.CreateDirectory(uploadFolder);
            Uri address = ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints[0].Address;

            using (ServiceHost host = new ServiceHost(new UserAccountService(XDocument.Load(accountsFile), uploadFolder)))
            {
                host.AddServiceEndpoint(typeof(IUserAccountService), new BasicHttpBinding(), address);
                host.Open();
                Console.WriteLine("Listening on " + address + ", uploads go to " + uploadFolder);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public Dictionary<UserAccountSignProcType, string> GetUserAccountServicesList(LoginType login)
        {
            return Login(login).Elements("service").ToDictionary(
                s => (UserAccountSignProcType)Enum.Parse(typeof(UserAccountSignProcType), (string)s.Attribute("key")),
                s => (string)s.Attribute("name"));
        }

        /// <summary>
        /// The pending service's application document, signed enveloped with the server's key.
        /// </summary>
        public UserDataType GetUserAccountServiceData(LoginType login, UserAccountSignProcType procType)
        {
            XElement account = Login(login);
            XElement service = Pending(account, procType);
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(new XElement("ServiceApplication",
                new XElement("VknTckn", (string)account.Attribute("vknTckn")),
                new XElement("Title", (string)account.Attribute("title")),
                new XElement("Service", new XAttribute("key", procType), (string)service.Attribute("name"))).ToString());

            SignedXml signedXml = new SignedXml(doc) { SigningKey = _serverKey };
            Reference reference = new Reference("");
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signedXml.AddReference(reference);
            signedXml.KeyInfo.AddClause(new RSAKeyValue(_serverKey));
            signedXml.ComputeSignature();
            doc.DocumentElement.AppendChild(signedXml.GetXml());

            return new UserDataType { binaryData = new base64BinaryData { contentType = "base64", Value = Encoding.UTF8.GetBytes(doc.OuterXml) } };
        }

        public void UpdateUserAccountServiceData(LoginType login, UserDataType userData, UserAccountSignProcType procType)
        {
            XElement service = Pending(Login(login), procType);
            File.WriteAllBytes(Path.Combine(_uploadFolder, login.userName + "-" + procType + ".xml"), userData.binaryData.Value);
            service.Remove();
        }

        public eFaturaWebServiceResultType UserTitleValidation(LoginType login, string vknTckn, string title)
        {
            XElement account = Login(login);
            string accountNumber = (string)account.Attribute("vknTckn"), accountTitle = (string)account.Attribute("title");
            List<string> differs = new List<string>();
            if (vknTckn != accountNumber)
                differs.Add($"VKN/TCKN (hesapta {accountNumber}, kartta {vknTckn})");
            if (title != accountTitle)
                differs.Add($"unvan (hesapta {accountTitle}, kartta {title})");

            if (differs.Count == 0)
                return new eFaturaWebServiceResultType { resultCode = 1, resultMsg = "Hesap bilgileri kartla uyumlu." };
            return new eFaturaWebServiceResultType
            {
                resultCode = 0,
                resultMsg = "Kartla uyuşmayan hesap bilgileri: " + string.Join(", ", differs),
                errorCode = differs.Count
            };
        }

        public eFaturaWebServiceResultType UpdateUserTitle(LoginType login, string vknTckn, string title, byte[] sicilPdf)
        {
            XElement account = Login(login);
            if (vknTckn != (string)account.Attribute("vknTckn"))
                return new eFaturaWebServiceResultType { resultCode = 0, resultMsg = $"VKN/TCKN {vknTckn} bu hesaba ait değil." };
            account.SetAttributeValue("title", title);
            return new eFaturaWebServiceResultType { resultCode = 1, resultMsg = $"Hesap unvanı güncellendi: {title}" };
        }

        public UserDataType GetUserAccountDataEx(out UserAccountSignProcType signProcType, LoginType login) => throw NotSupported();
        public void UpdateUserAccountDataEx(LoginType login, UserDataType userData, DateTime activationDate) => throw NotSupported();
        public ServiceResult GetAccountServices(out AccountService[] accountServiceList, ClientAuthModel authModel) => throw NotSupported();
        public ServiceResult UpdateAccountAlias(out ServiceUpdateStatus[] updateResultList, ClientAuthModel authModel, AccountAliasUpdate[] serviceList) => throw NotSupported();
        public ServiceResult UpdateServiceActivationDate(out ServiceUpdateStatus[] updateResultList, ClientAuthModel authModel, ServiceActivationStart[] serviceList) => throw NotSupported();
        public ServiceResult StartServiceActivation(out ServiceUpdateStatus[] updateResultList, ClientAuthModel authModel, ServiceActivationStart[] serviceList) => throw NotSupported();
        public eFaturaWebServiceResultType HasNeviChangedSameVkn(LoginType login, string vknTckn, UserAccountSignProcType procType) => throw NotSupported();

        private static FaultException NotSupported([CallerMemberName] string operation = null)
        {
            return new FaultException($"{operation} bu sunucuda desteklenmiyor.");
        }

        /// <summary>
        /// The account of the login: with appStr "ValidateType=token" passWord is its token,
        /// otherwise its password.
        /// </summary>
        private XElement Login(LoginType login)
        {
            XElement account = _accounts.Root.Elements("account").FirstOrDefault(a => (string)a.Attribute("userName") == login?.userName);
            string secret = login?.appStr == "ValidateType=token" ? "token" : "password";
            if (account == null || (string)account.Attribute(secret) != login.passWord)
                throw new FaultException("Giriş başarısız: kullanıcı adı veya " + (secret == "token" ? "token" : "şifre") + " hatalı.");
            return account;
        }

        private static XElement Pending(XElement account, UserAccountSignProcType procType)
        {
            return account.Elements("service").FirstOrDefault(s => (string)s.Attribute("key") == procType.ToString())
                ?? throw new FaultException($"{procType} hizmeti imza beklemiyor.");
        }
    }
}
