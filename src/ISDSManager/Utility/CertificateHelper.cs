using System;
using System.Security.Cryptography.X509Certificates;

namespace ISDSManager.Utility
{
    internal class CertificateHelper
    {
        /// <summary>
        /// Returns the certificate in the current user's personal store whose thumbprint or subject
        /// name is certifikat, or null when none fits.
        /// </summary>
        public static X509Certificate SelectX509Certificate(string certifikat)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (X509Certificate2 certificate in store.Certificates)
                {
                    if (string.Equals(certificate.Thumbprint, certifikat, StringComparison.OrdinalIgnoreCase) || certificate.Subject == certifikat || certificate.GetNameInfo(X509NameType.SimpleName, false) == certifikat)
                    {
                        return certificate;
                    }
                }
                return null;
            }
            finally
            {
                store.Close();
            }
        }
    }
}
