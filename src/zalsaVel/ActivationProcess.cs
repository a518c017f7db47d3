/*
 * Drives account activation against the user account web service. GetServiceList builds the login
 * that every later call reuses and returns the services that need signing. InitSigner opens the
 * smart card signer, and SignAndSendService then runs once per service to download, counter-sign
 * and upload its data. The title methods read the number and name from the signing certificate's
 * subject and validate or change them on the server. Calls must keep this order, because loginType
 * is only set by GetServiceList and _counterDetached only by InitSigner. Progress text leaves
 * through LogHandler.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Authentication;
using zalsaVel.ServiceReference1;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.example.multiple;

namespace zalsaVel
{
    public class ActivationProcess : IDisposable
    {
        /// <summary>
        /// Credentials built in GetServiceList and sent with every later service call; null until
        /// that method runs.
        /// </summary>
        LoginType loginType;
        CounterDetached _counterDetached;
        /// <summary>
        /// Tls1.2 icin kullanilir
        /// </summary>
        public const SslProtocols _Tls12 = SslProtocols.Tls12;
        public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;


        /// <summary>
        /// Log durumunu dışarıya aktarmak için event.
        /// </summary>
        public EventHandler<LogArgs> LogHandler;

        /// <summary>
        /// A single client is used for the object's whole life and closed in Dispose.
        /// </summary>
        private UserAccountServiceClient _serviceClient = new UserAccountServiceClient();

        public ActivationProcess()
        {
            // ServicePointManager settings are process-wide, so TLS 1.2 applies to every
            // connection, including this client's.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        public void Dispose()
        {
            _serviceClient.Close();
            GC.SuppressFinalize(this);
        }

        public Dictionary<UserAccountSignProcType, string> GetServiceList(string uName, string pwd, string token)
        {
            // With no token this is a password login; otherwise the token goes into the password
            // field and appStr tells the server to check it as a token.
            if (string.IsNullOrEmpty(token))
            {
                loginType = new LoginType()
                {
                    userName = uName,
                    passWord = pwd
                };
            }
            else
            {
                loginType = new LoginType()
                {
                    userName = uName,
                    passWord = token,
                    appStr = "ValidateType=token"
                };
            }

            return _serviceClient.GetUserAccountServicesList(loginType);
        }

        /// <summary>
        /// Akilli kart sifre bilgilerini alip veriyi imzalamak icin gerekli nesneyi hazirlar.
        /// </summary>
        /// <param name="pinStr"></param>
        public void InitSigner(string pinStr)
        {
            _counterDetached = new CounterDetached();
            _counterDetached.InitSigner(pinStr);
        }

        public void LogoutSigner()
        {
            _counterDetached.Logout();
        }

        public void SignAndSendService(KeyValuePair<UserAccountSignProcType, string> srvInf)
        {
            UserDataType srvData = null;
            try
            {
                srvData = _serviceClient.GetUserAccountServiceData(loginType, srvInf.Key);
            }
            catch (Exception ex)
            {
                // The server's message is folded into the text, so the caller shows a single
                // message.
                throw new Exception("İmza verisi sunucudan indirilemedi. (" + ex.Message + ")");
            }

            // Each level is checked, because the reply, its binary data or its byte array may each
            // be null.
            if ((srvData == null) || (srvData.binaryData == null) || (srvData.binaryData.Value == null))
            {
                throw new Exception("İmzalanacak veri sunucudan indirilemedi!");
            }

            _counterDetached.signCounterDetached(srvData.binaryData.Value, out var signedData);
            if (signedData == null)
            {
                throw new Exception("İmzalama başarısız!");
            }

            AppendLogText("    Gönderiliyor... ");

            // The signed bytes go back as base64 binary content under the same service key they
            // were downloaded with.
            UserDataType updSrvData = new UserDataType()
            {
                binaryData = new base64BinaryData()
                {
                    contentType = "base64",
                    Value = signedData
                }
            };

            _serviceClient.UpdateUserAccountServiceData(loginType, updSrvData, srvInf.Key);
        }

        public int CheckAccountTitle(out string vknTckn, out string title, out string validationMsg, out int? validationErrorCode) {
            eFaturaWebServiceResultType resultObj;

            // The number comes from the certificate subject's serialNumber attribute and the title
            // from its common name, so InitSigner must have run.
            vknTckn = _counterDetached.cert.getSubject().getSerialNumberAttribute();
            title = _counterDetached.cert.getSubject().getCommonNameAttribute();

            resultObj = _serviceClient.UserTitleValidation(loginType, vknTckn, title);

            validationMsg = resultObj.resultMsg;
            validationErrorCode = resultObj.errorCode;

            // The server's result code is returned; its message and its error code, which may be
            // null, leave through the out parameters.
            return resultObj.resultCode;
        }

        public void GetAccountTitle(out string vknTckn, out string title) {
            vknTckn = _counterDetached.cert.getSubject().getSerialNumberAttribute();
            title = _counterDetached.cert.getSubject().getCommonNameAttribute();
        }

        /// <summary>
        /// When sicilPdf is omitted, null is sent to the server.
        /// </summary>
        public int UpdateAccountTitle(string vknTckn, string title, out string updMsg, byte[] sicilPdf = null) {
            eFaturaWebServiceResultType resultObj;

            resultObj = _serviceClient.UpdateUserTitle(loginType, vknTckn, title, sicilPdf);
            updMsg = resultObj.resultMsg;

            return resultObj.resultCode;
        }


        /// <summary>
        /// log mesajini log handler'a gonderir.
        /// </summary>
        /// <param name="logMsg"></param>
        private void AppendLogText(string logMsg)
        {
            // With no subscribers nothing is raised; otherwise the message and a newline go out as
            // two separate events.
            LogHandler?.Invoke(this, new LogArgs(logMsg));
            LogHandler?.Invoke(this, new LogArgs(Environment.NewLine));
        }
    }

    /// <summary>
    /// Carries one piece of log text to LogHandler subscribers.
    /// </summary>
    public class LogArgs : EventArgs
    {
        public LogArgs(string logMsg)
        {
            LogMsg = logMsg;
        }

        public string LogMsg;
    }
}
