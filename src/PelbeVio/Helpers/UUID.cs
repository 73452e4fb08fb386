/*
 * Builds a short identifier tied to both the machine and the signed-in user. It reads the Windows
 * MachineGuid from the registry and turns the machine, domain and user names into a second Guid
 * through MD5. For each Guid it adds up the four 32-bit words, then XORs the two sums and stores
 * the result as eight hex digits.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace PelbeVio.Helpers {
    public class UUID {
        readonly string _id;
        static UUID _current;
        /// <summary>
        /// The instance is built on first access and reused afterwards.
        /// </summary>
        public static UUID Current { get { return _current ?? (_current = new UUID()); } }

        public UUID() {
            var machineGuid = MachineGuid;
            var userGuid = CurrentUser;
            // Add all UINT32 values for both byte arrays
            // Get 32-bit for every 4th byte, XOR and finally convert to HEX

            var machineWords = machineGuid.ToByteArray().Select((v, i) => i%4 != 0 ? 0u : BitConverter.ToUInt32(machineGuid.ToByteArray(), i)).ToList();
            uint machineSum = 0;
            // Only indices 0, 4, 8 and 12 yield words. The sum wraps modulo 2^32 in the default
            // unchecked context.
            machineWords.Where(i => i != 0).ToList().ForEach(i => machineSum += i);
            var userWords = userGuid.ToByteArray().Select((v, i) => i%4 != 0 ? 0u : BitConverter.ToUInt32(userGuid.ToByteArray(), i)).ToList();
            uint userSum = 0;
            userWords.Where(i => i != 0).ToList().ForEach(i => userSum += i);
            var result = machineSum ^ userSum;
            // X8 pads to eight uppercase digits, so 0xABC becomes 00000ABC.
            _id = result.ToString("X8");
        }
        // ReSharper disable once InconsistentNaming
#pragma warning disable IDE1006 // Naming Styles
        public static Guid MachineGuid {
#pragma warning restore IDE1006 // Naming Styles
            get {
                const string path = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography";
                const string key = "MachineGuid";
                // When parsing fails, value is left as Guid.Empty.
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
                // MD5 gives 16 bytes, the exact length the Guid constructor needs.
                return new Guid(hash);
            }
        }

        public override string ToString() {
            return _id;
        }
    }
}
