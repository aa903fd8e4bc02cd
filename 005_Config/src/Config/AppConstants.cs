using System;

namespace Config
{
    class AppConstants
    {
        /// <summary>
        /// The Global\ prefix places the mutex in the machine-wide namespace, shared across
        /// sessions.
        /// </summary>
        public const String MutexName = "Global\\cf95b67d-8de0-4296-aba1-d1183c304098";
        public const int VendorId = 2341;
        public const int ProductId = 43041;
        public const int HeaderSize = 8;
        public const int TrailerSize = 8;
        public const int PageSize = 16;
        public const int BlockSize = 32;
        public const int SectorSize = 512;  
    }
}
