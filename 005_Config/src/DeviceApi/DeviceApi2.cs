using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using Config;
using SmartCardAccess;

namespace DeviceApi
{
    /// <summary>
    /// Static facade over one set of shared helpers. Each wrapper collapses any nonzero helper
    /// result to 1.
    /// </summary>
    class DeviceApi2
    {
        #region - Const -
        /// <summary>
        /// All three helpers share this single TagAccessor, so their state is common to every
        /// caller.
        /// </summary>
        static private TagAccessor tagAccessor = new TagAccessor();
        static private SessionManager sessionManager = new SessionManager(tagAccessor);
        static private BlockAccessor blockAccessor = new BlockAccessor(tagAccessor);
        static private BlockCipher blockCipher = new BlockCipher(tagAccessor);
        #endregion

        #region - Methods -
        public static long GetVersion()
        {
            return CommandQueue.CommandQueueStore.PeekFirst();
        }

        public static long QueryValues(uint VendorId, uint ProductId, out long[] deviceIds, ref long count)
        {
            return sessionManager.QueryValues(VendorId, ProductId, out deviceIds, ref count);
        }

        public static long GetName(long pSATADevice, ref string sSATAModelNumber)
        {
            return sessionManager.GetName(pSATADevice, ref sSATAModelNumber);
        }

        /// <summary>
        /// Packs four ints in platform byte order into bytes 0-15 of a 64-byte buffer. The
        /// remaining 48 bytes stay zero, and MD5 covers all 64. For example, Start 1 puts 01 00 00
        /// 00 at bytes 0-3.
        /// </summary>
        public static long ComputeDigest(long pSATADevice, int Start, int Count, int Force, int LockMode, ref int pErrorCode)
        {
            byte[] buf = new byte[64];
            long i = 0;
            Array.Copy(BitConverter.GetBytes(Start), 0, buf, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(Count), 0, buf, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(Force), 0, buf, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(LockMode), 0, buf, i, 4);
            i += 4;
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(buf);
            if (0 != sessionManager.SendDigest(pSATADevice, hash, ref pErrorCode))
            {
                return 1;
            }
            return 0;
        }

        public static long SetMode(long pSATADevice, int SecurityLevel)
        {
            if (0 != sessionManager.SetMode(pSATADevice, SecurityLevel))
            {
                return 1;
            }
            return 0;
        }

        public static long WriteRaw(long pSATADevice, long LBA, byte[] buffer)
        {
            if (0 != blockAccessor.WriteRaw(pSATADevice, LBA, buffer))
            {
                return 1;
            }
            return 0;
        }

        public static long ReadRaw(long pSATADevice, long LBA, byte[] buffer)
        {
            if (0 != blockAccessor.ReadRaw(pSATADevice, LBA, buffer))
            {
                return 1;
            }
            return 0;
        }

        public static long WriteSegment(long pSATADevice, byte ControlRegister, byte[] buffer)
        {
            if (0 != blockAccessor.WriteSegment(pSATADevice, ControlRegister, 0, buffer))
            {
                return 1;
            }
            return 0;
        }

        public static long WriteHeader(long pSATADevice, byte ControlRegister, byte[] buffer)
        {
            if (0 != blockAccessor.WriteHeader(pSATADevice, ControlRegister, 0, buffer))
            {
                return 1;
            }
            return 0;
        }

        public static long Identify(long pSATADevice, byte[] buffer)
        {
            if (0 != blockAccessor.Identify(pSATADevice, buffer))
            {
                return 1;
            }
            return 0;
        }

        public static long Fetch(long pSATADevice, byte[] buffer)
        {
            if (0 != blockAccessor.Fetch(pSATADevice, buffer))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Reads 16 bytes and stops at the first zero. Each byte becomes the char with the same
        /// code point.
        /// </summary>
        public static long ReadLabel(long pSATADevice, ref string ptrSATASerialNumber)
        {
            byte[] SerialNumber = new byte[16];
            if (0 != blockAccessor.ReadLabel(pSATADevice, SerialNumber))
            {
                return 1;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < SerialNumber.Length; i++)
            {
                if (SerialNumber[i] == 0)
                    break;
                sb.Append(Convert.ToChar(SerialNumber[i]));
            }
            ptrSATASerialNumber = sb.ToString();
            return 0;
        }


        /// <summary>
        /// Encrypts "data" in place. Its length must be a multiple of 8. Returns 1 for a bad
        /// length, 2 if Initialize fails, 3 if a full sector fails and 4 if the tail fails. For
        /// example, 1032 bytes gives two 512-byte sectors and an 8-byte tail.
        /// </summary>
        public static long WriteSectors(long pSATADevice, byte[] IV128, byte[] data)
        {
            long count = 0;
            long remain = 0;
            long i = 0;
            if (data.Length % 8 != 0)
            {
                return 1;
            }
            count = data.Length / AppConstants.SectorSize;
            remain = data.Length % AppConstants.SectorSize;
            // The IV is applied once per call, before the first block.
            if (0 != blockCipher.Initialize(pSATADevice, IV128))
            {
                return 2;
            }
            byte[] buf = new byte[AppConstants.SectorSize];
            for (i = 0; i < count; i++)
            {
                Array.Copy(data, i * AppConstants.SectorSize, buf, 0, buf.Length);
                if (0 != blockCipher.EncodeBlock(pSATADevice, buf))
                {
                    return 3;
                }
                Array.Copy(buf, 0, data, i * AppConstants.SectorSize, AppConstants.SectorSize);
            }
            if (remain > 0)
            {
                byte[] rembuf = new byte[remain];
                Array.Copy(data, i * AppConstants.SectorSize, rembuf, 0, remain);
                if (0 != blockCipher.EncodeBlock(pSATADevice, rembuf))
                {
                    return 4;
                }
                Array.Copy(rembuf, 0, data, i * AppConstants.SectorSize, remain);
            }
            return 0;
        }

        /// <summary>
        /// Decrypts "data" in place, with the same length rule, order and return codes as
        /// WriteSectors.
        /// </summary>
        public static long ReadSectors(long pSATADevice, byte[] IV128, byte[] data)
        {
            long count = 0;
            long remain = 0;
            long i = 0;
            if (data.Length % 8 != 0)
            {
                return 1;
            }
            count = data.Length / AppConstants.SectorSize;
            remain = data.Length % AppConstants.SectorSize;
            if (0 != blockCipher.Initialize(pSATADevice, IV128))
            {
                return 2;
            }
            byte[] buf = new byte[AppConstants.SectorSize];
            for (i = 0; i < count; i++)
            {
                Array.Copy(data, i * AppConstants.SectorSize, buf, 0, buf.Length);
                if (0 != blockCipher.DecodeBlock(pSATADevice, buf))
                {
                    return 3;
                }
                Array.Copy(buf, 0, data, i * AppConstants.SectorSize, AppConstants.SectorSize);
            }
            if (remain > 0)
            {
                byte[] rembuf = new byte[remain];
                Array.Copy(data, i * AppConstants.SectorSize, rembuf, 0, remain);
                if (0 != blockCipher.DecodeBlock(pSATADevice, rembuf))
                {
                    return 4;
                }
                Array.Copy(rembuf, 0, data, i * AppConstants.SectorSize, remain);
            }
            return 0;
        }

        public static long Release(long pSATADevice)
        {
            if (0 != sessionManager.Release(pSATADevice))
            {
                return 1;
            }
            return 0;
        }
        #endregion
    }
}
