/*
 * Parses key=value command-line arguments, checks that the required ones are present, then drives
 * an ActivationProcess: it fetches the account's pending services, opens the signer with the card
 * PIN, checks the account title, and signs and sends only the services whose keys were requested.
 * ValidateArguments must return true before Start, because Start relies on the parsed service
 * list. Log messages raised by the process are echoed to the console.
 */
using zalsaVel.Exceptions;
using zalsaVel.ServiceReference1;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace zalsaVel
{
    public class CLIRunner
    {
        private Dictionary<string, string> _argsDict;
        ActivationProcess _activationProcess = new ActivationProcess();
        public List<int> _serviceList;
        public EventHandler<LogArgs> LogEvent;

        public CLIRunner(string[] args)
        {
            _activationProcess.LogHandler += LogHandler;
            // Each argument is split at its first '=' only, so "s=1,2" gives key "s" and value
            // "1,2", and a bare "help" gives key "help" with a null value; if a key repeats, the
            // first value wins.
            _argsDict = args
                .Select(a => a.Split(new[] { '=' }, 2))
                .GroupBy(a => a[0], a => a.Length == 2 ? a[1] : null)
                .ToDictionary(g => g.Key, g => g.FirstOrDefault());
        }

        public bool ValidateArguments()
        {
            // Help is shown only when it is the sole argument; with any other arguments present it
            // is ignored and the required-parameter checks run.
            if (_argsDict.Count == 1)
            {
                if (_argsDict.ContainsKey("/help") || _argsDict.ContainsKey("-help") || _argsDict.ContainsKey("help"))
                {
                    DisplayHelp();
                    return false;
                }
            }
            if (string.IsNullOrEmpty(_argsDict.GetValue("token")))
                throw new Exception("token parameter required");

            if (string.IsNullOrEmpty(_argsDict.GetValue("uRef")))
                throw new Exception("uRef parameter required");

            if (string.IsNullOrEmpty(_argsDict.GetValue("pin")))
                throw new Exception("pin parameter required");

            if (string.IsNullOrEmpty(_argsDict.GetValue("s")))
                throw new Exception("service parameter required");

            // int.Parse throws on any non-numeric piece, so "s=1,,2" or "s=a" fails here rather
            // than returning false.
            _serviceList = _argsDict.GetValue("s").Split(',').Select(int.Parse).ToList();

            if (_serviceList.Count <= 0)
                throw new Exception("service parameter must have at least one value");

            return true;
        }

        /// <summary>
        /// The activation process is disposed even on failure, so a CLIRunner can run Start only
        /// once.
        /// </summary>
        internal void Start()
        {
            try
            {
                GoToServiceListPage();
            }
            finally
            {
                _activationProcess.Dispose();
            }
        }

        private void GoToServiceListPage()
        {
            var serviceList = _activationProcess.GetServiceList(_argsDict.GetValue("uRef"), null, _argsDict.GetValue("token"));

            if (serviceList.Count == 0)
                throw new Exception("Bu hesaba ait imzalanacak durumda bekleyen bir hizmet yok!");

            // The signer is opened before the title check, and the finally block below logs it out
            // on every path, including the exceptions thrown by the title check.
            _activationProcess.InitSigner(_argsDict.GetValue("pin"));
            try
            {
                CheckAndUpdateAccountTitle();

                foreach (var item in serviceList)
                {
                    // Service keys are converted to int and matched against the requested list;
                    // with s=3,7, key "7" is signed and key "5" is only reported and skipped.
                    if (_serviceList.IndexOf(Convert.ToInt32(item.Key)) >= 0)
                    {
                        Console.WriteLine($"    İmzalanıyor... ({item.Value})");
                        _activationProcess.SignAndSendService(item);
                    }
                    else
                    {
                        Console.WriteLine($"    Seçili hizmetler arasında değil ({item.Value})");
                    }
                }
            }
            finally
            {
                _activationProcess.LogoutSigner();
            }
        }

        /// <summary>
        /// A check result other than 1 always ends in an exception, so no service is signed. With
        /// t=1 the title is updated, and the run still stops with the returned message whether the
        /// update succeeded or not.
        /// </summary>
        private void CheckAndUpdateAccountTitle()
        {
            var checkTitleRes = _activationProcess.CheckAccountTitle(out string vknTckn, out string title, out string returnMessage, out int? returnCode);
            if (checkTitleRes != 1)
            {
                if (!string.IsNullOrEmpty(_argsDict.GetValue("t")) && _argsDict.GetValue("t") == "1")
                {
                    var updateTitleRes = _activationProcess.UpdateAccountTitle(vknTckn, title, out string retMessage, null);
                    if (updateTitleRes != 1)
                        throw new Exception($"Hesap bilgileri güncellenirken hata meydana geldi! ({updateTitleRes}) {retMessage}");
                    else
                        throw new Exception(retMessage);
                }
                else
                {
                    throw new ConfirmationException(returnMessage);
                }
            }
        }

        public void LogHandler(object sender, LogArgs e)
        {
            Console.WriteLine(e.LogMsg);
        }

        public void DisplayHelp()
        {
            Console.WriteLine("Parameters");
            Console.WriteLine("   uRef={UserAccountRef}");
            Console.WriteLine("   token={IdmToken}");
            Console.WriteLine("   pin={CardPin}");
            Console.WriteLine("   s=service keys (seperated with comma)");
            Console.WriteLine("   t=1 confirmation flag for update title");
        }
    }
    public static class Extensions
    {
        /// <summary>
        /// Returns defaultValue (null for strings) for a missing key, which the
        /// string.IsNullOrEmpty checks treat the same as a key given without "=".
        /// </summary>
        public static TV GetValue<TK, TV>(this IDictionary<TK, TV> dict, TK key, TV defaultValue = default)
        {
            if (!dict.TryGetValue(key, out var val))
            {
                return defaultValue;
            }
            return val;
        }
    }
}
