/*
 * Writes, reads and deletes named values under one subkey of the current user's registry hive,
 * with the subkey path set at construction. Each call reopens that subkey from the root, so calls
 * need no set order.
 */
using Microsoft.Win32;

namespace RegInfo {
    public class AccessReg {
        private RegistryKey regkey;
        private string subKey = "";
        private RegistryKey baseRegistryKey = Registry.CurrentUser;  //设置默认根目录
        public AccessReg(string subKeypath) {
            subKey = subKeypath;  // 我的目录
        }
        //写入
        public bool Write(string KeyName, object Value) {
            try {
                //写入Current User
                regkey = baseRegistryKey;
                // CreateSubKey opens the subkey for writing, creating it and any missing parent
                // keys first.
                RegistryKey rk = regkey.CreateSubKey(subKey);
                rk.SetValue(KeyName, Value);
                rk.Close();
                return true;
            } catch {
                return false;
            }
        }
        //读取
        public string Read(string KeyName) {
            regkey = baseRegistryKey;
            RegistryKey rk = regkey.OpenSubKey(subKey);
            // 判断是否为空
            if (rk == null) {
                return null;
            } else {
                try {
                    // A value of another type, such as a DWORD read back as int, fails the cast
                    // and is caught, so callers get null just as for a missing name.
                    return (string)rk.GetValue(KeyName);   //如果键不存在返回null
                } catch {
                    return null;
                }
            }
        }
        public bool DeleteKey(string KeyName) {
            try {
                regkey = baseRegistryKey;
                // CreateSubKey gives write access and creates the subkey if it is absent.
                RegistryKey rk = regkey.CreateSubKey(subKey);
                if (rk == null) return true;
                // DeleteValue throws when the name does not exist, so deleting an absent value
                // returns false.
                rk.DeleteValue(KeyName);
                return true;
            } catch {
                return false;
            }
        }
    }
}
