using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Telvotia
{
    /// <summary>
    /// The one shared instance that keeps the application's identity and its licence state. The
    /// application's settings live under its key in the current user's registry.
    /// </summary>
    public class TworApplication
    {
        private static TworApplication m_Instance = null;
        private string m_strName = "";
        private string m_strVersion = "";
        private string m_strWebsite = "";
        private string m_strProductCheck = "";
        private string m_strProductCode = "";
        private bool m_bSprawdzajLicencje = false;

        public static TworApplication getInstance()
        {
            if (m_Instance == null)
                m_Instance = new TworApplication();
            return m_Instance;
        }

        public void SetName(string strName) { m_strName = strName; }
        public void SetVersion(string strVersion) { m_strVersion = strVersion; }
        public void SetWebsite(string strWebsite) { m_strWebsite = strWebsite; }
        public void SetProductCheck(string strProductCheck) { m_strProductCheck = strProductCheck; }
        public void SetProductCode(string strProductCode) { m_strProductCode = strProductCode; }
        public void SetSprawdzajLicencje(bool bSprawdzaj) { m_bSprawdzajLicencje = bSprawdzaj; }

        public string GetName() { return m_strName; }
        public string GetVersion() { return m_strVersion; }
        public string GetWebsite() { return m_strWebsite; }
        public string GetProductCode() { return m_strProductCode; }

        /// <summary>
        /// The application's registry key, or a named key below it; the caller closes it.
        /// </summary>
        public RegistryKey OpenKey(string strSubKey)
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\" + m_strName + (strSubKey == "" ? "" : @"\" + strSubKey));
        }

        /// <summary>
        /// Demo mode lasts while licence checking is on and no valid licence number is stored.
        /// </summary>
        public bool IsDemo()
        {
            if (!m_bSprawdzajLicencje)
                return false;
            using (RegistryKey key = OpenKey(""))
                return !IsLicencjaValid(key.GetValue("Licencja") as string);
        }

        /// <summary>
        /// Keeps a valid licence number in the registry; a wrong one is refused with false.
        /// </summary>
        public bool SetLicencja(string strLicencja)
        {
            if (!IsLicencjaValid(strLicencja))
                return false;
            using (RegistryKey key = OpenKey(""))
                key.SetValue("Licencja", strLicencja);
            return true;
        }

        /// <summary>
        /// A number is valid only when it equals the SHA-1 of the product code and the product check.
        /// </summary>
        private bool IsLicencjaValid(string strLicencja)
        {
            if (string.IsNullOrEmpty(strLicencja))
                return false;
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(m_strProductCode + m_strProductCheck));
                return string.Equals(BitConverter.ToString(hash).Replace("-", ""), strLicencja.Replace("-", "").Trim(), StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
