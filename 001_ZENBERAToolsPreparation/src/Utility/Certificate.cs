/*
 * The certificates the wizard works with: the signer certificates of the current user's personal
 * store, and the recipient (BOT) certificate kept as a local copy that Update fetches anew.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ZENBERA.Tools.Preparation.Utility
{
    public static class Certificate
    {
        /// <summary>
        /// Certificates of CurrentUser\My; reqPrivateKey keeps those that can sign, reqToken those whose
        /// key is on a hardware token or smart card.
        /// </summary>
        public static List<X509Certificate2> ListMyCertificates(bool reqPrivateKey, bool reqToken)
        {
            List<X509Certificate2> list = new List<X509Certificate2>();
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    if (reqPrivateKey && !cert.HasPrivateKey)
                        continue;
                    if (reqToken && !((cert.PrivateKey as ICspAsymmetricAlgorithm)?.CspKeyContainerInfo.HardwareDevice ?? false))
                        continue;
                    list.Add(cert);
                }
            }
            finally
            {
                store.Close();
            }

            return list;
        }

        public static X509Certificate2 BOTCertificate()
        {
            return new X509Certificate2(BOTCertificatePath());
        }

        /// <summary>
        /// Fetches the BOT certificate from BOTCertificateUrl and replaces the local copy with it.
        /// </summary>
        public static void UpdateBOTCertificate()
        {
            using (WebClient client = new WebClient())
            {
                byte[] data = client.DownloadData(ConfigurationManager.AppSettings["BOTCertificateUrl"]);
                File.WriteAllBytes(BOTCertificatePath(), data);
            }
        }

        private static string BOTCertificatePath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["BOTCertificatePath"]);
        }
    }
}
