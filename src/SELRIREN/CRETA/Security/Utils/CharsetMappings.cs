/*
 * The key material of the encrypted texts, passwords and files. It is no part of this library:
 * the running program supplies each value in the appSettings of its configuration, under the
 * name of the member that hands it on.
 */
using System.Configuration;
using System.Security;

namespace SELRIREN.CRETA.Security.Utils
{
    public static class CharsetMappings
    {
        public static SecureString _484923 => fromAppSettings("_484923");
        public static SecureString _692456 => fromAppSettings("_692456");
        public static SecureString _284603 => fromAppSettings("_284603");

        private static SecureString fromAppSettings(string name)
        {
            string value = ConfigurationManager.AppSettings[name];
            if (value == null) throw new ConfigurationErrorsException("appSettings has no '" + name + "'");
            var secure = new SecureString();
            foreach (char c in value) secure.AppendChar(c);
            secure.MakeReadOnly();
            return secure;
        }
    }
}
