/*
 * Builds a machine fingerprint from WMI hardware data and hashes strings. The machine-code method
 * joins the disk signature, processor id, baseboard serial and BIOS serial. Each of these comes
 * from a private helper that returns whatever it holds, often empty, if WMI throws. The method
 * then hashes the result with SHA-1 into 40 uppercase hex characters. A separate method returns an
 * MD5 hex digest with a letter inserted.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace TelriTix.Helpers
{
    public class ToolClass
    {
        /// <summary>
        /// 生成新的机器码方式
        /// </summary>
        /// <returns></returns>
        public static string GetSHA1MachineCodeNew()
        {
            // The order and content of these four parts fix the code: changing either gives a
            // different code for the same machine.
            string strSourceOriginal = GetHardDiskID() + GetCPUID() + GetBIOSNumber() + Win32_BIOS();
            //创建明文字节数组
            byte[] data = Encoding.ASCII.GetBytes(strSourceOriginal);
            //创建SHA1对象
            SHA1 shA = SHA1.Create();
            //获取密文字节数组
            byte[] md5Data = shA.ComputeHash(data);
            //返回加密后的字符串
            return BitConverter.ToString(md5Data).Replace("-", "");//BitConverter　将字符串中的 - 去掉
        }

        private static string Win32_BIOS()
        {
            string strHardDiskID = "";
            try
            {
                // Only the first BIOS instance is read; the loop breaks after it.
                ManagementClass bios = new("Win32_BIOS");
                ManagementObjectCollection Win32_BIOSs = bios.GetInstances();
                foreach (ManagementObject wbios in Win32_BIOSs)
                {
                    strHardDiskID = wbios.Properties["SerialNumber"].Value.ToString();
                    break;
                }
            }
            catch (Exception)
            {
                return strHardDiskID;
            }
            return strHardDiskID;
        }
        private static string GetCPUID()
        {
            string cpuInfo = "";//cpu序列号 
            try
            {
                ManagementObjectSearcher mosCpu = new("SELECT * FROM Win32_Processor");

                foreach (ManagementObject moCpu in mosCpu.Get())
                {
                    // The value is overwritten on each pass, so on machines with several
                    // processors the last processor's id is kept.
                    cpuInfo = moCpu["ProcessorId"].ToString();
                }
            }
            catch
            {
                return cpuInfo;
            }
            return cpuInfo;
        }
        private static string GetBIOSNumber()
        {
            string strHardDiskID = "";
            try
            {
                ManagementObjectSearcher mosCpu = new("select * from Win32_baseboard");
                foreach (ManagementObject moCpu in mosCpu.Get())
                {
                    strHardDiskID = moCpu["SerialNumber"].ToString();
                }
            }
            catch (Exception)
            {
                return strHardDiskID;
            }
            return strHardDiskID;
        }
        private static string GetHardDiskID()
        {
            string HDid = "";
            try
            {
                ManagementObjectSearcher searcher = new("SELECT * FROM Win32_DiskDrive");
                UInt32 iCount = 0;
                foreach (ManagementObject share in searcher.Get())
                {
                    // The last drive's signature is kept. With no drives the result is "0", but
                    // any exception, even one after a value was read, leaves "" because HDid is
                    // assigned only after the loop.
                    iCount = Convert.ToUInt32((share["signature"].ToString()));
                }
                HDid = iCount.ToString();
            }
            catch
            {
                return HDid;
            }
            return HDid;

        }
        /// <summary>
        /// md5加密
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string GetMD5Hash(string input)
        {
            // Null or empty input returns "" without hashing.
            if (string.IsNullOrEmpty(input))
            {
                return "";
            }
            MD5CryptoServiceProvider md5Hash = new MD5CryptoServiceProvider();
            string s = BitConverter.ToString(md5Hash.ComputeHash(Encoding.Default.GetBytes(input)));
            s = s.Replace("-", "");
            // "D" is inserted at index input.Length - 1 of the 32-character digest; for "abc" it
            // lands at index 2, giving 33 characters. Input longer than 33 characters puts the
            // index past the end, and Insert throws ArgumentOutOfRangeException.
            return s.Insert(input.Length - 1, "D");
        }


    }
}
