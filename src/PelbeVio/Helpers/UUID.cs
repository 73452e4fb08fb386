using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace PelbeVio.Helpers {
    public class UUID {
        readonly string _id;
        static UUID _current;
        public static UUID Current { get { return _current ?? (_current = new UUID()); } }

        public UUID() {
            var mu = MachineGuid;
            var cu = CurrentUser;
            // Add all UINT32 values for both byte arrays
            // Get 32-bit for every 4th byte, XOR and finally convert to HEX

            var mguent = mu.ToByteArray().Select((v, i) => i%4 != 0 ? 0u : BitConverter.ToUInt32(mu.ToByteArray(), i)).ToList();
            uint mguid32 = 0;
            mguent.Where(i => i != 0).ToList().ForEach(i => mguid32 += i);
            var cgent = cu.ToByteArray().Select((v, i) => i%4 != 0 ? 0u : BitConverter.ToUInt32(cu.ToByteArray(), i)).ToList();
            uint cguid32 = 0;
            cgent.Where(i => i != 0).ToList().ForEach(i => cguid32 += i);
            // An empty machine GUID sums to 0, so the code then depends only on the user hash.
            var result = mguid32 ^ cguid32;
            // X8 always gives eight uppercase hex digits, so 0x1A becomes "0000001A".
            _id = result.ToString("X8");
        }
        // ReSharper disable once InconsistentNaming
#pragma warning disable IDE1006 // Naming Styles
        public static Guid MachineGuid {
#pragma warning restore IDE1006 // Naming Styles
            get {
                const string path = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography";
                const string key = "MachineGuid";
                // If the value is missing or does not parse, TryParse leaves Guid.Empty.
                Guid.TryParse((string)Registry.GetValue(path, key, Guid.Empty.ToString()), out Guid value);
                return value;
            }
        }

        // ReSharper disable once InconsistentNaming
#pragma warning disable IDE1006 // Naming Styles
        public static Guid CurrentUser {
#pragma warning restore IDE1006 // Naming Styles
            get {
                var provider = new MD5CryptoServiceProvider();
                var userString = Environment.MachineName + " | " + Environment.UserDomainName +
                                 " | " + Environment.UserName;
                var bytes = Encoding.Unicode.GetBytes(userString);
                var hash = provider.ComputeHash(bytes);
                provider.Dispose();
                // MD5 output is exactly 16 bytes, which is the length the Guid constructor
                // requires.
                var hashed = new Guid(hash);

                return hashed;
            }
        }

        public override string ToString() {
            return _id;
        }
    }
}
