/*
 * Holds one set of license details in static fields, so every caller in the process reads and
 * writes the same values; each property is a plain pass-through with no validation.
 */
using System;

namespace SolneNex.Sys
{
    class LicenseStatusInfo
    {
        private static string _fullName;
        private static string _productID;
        private static string _licenseKey;
        /// <summary>
        /// Until assigned this stays DateTime.MinValue, and the string fields stay null.
        /// </summary>
        private static DateTime _expireDay;
        private static string _remDays;
        private static string _productType;

        public static string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }
        public static string ProductID
        {
            get { return _productID; }
            set { _productID = value; }
        }
        public static string LicenseKey
        {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }
        public static DateTime ExpireDay
        {
            get { return _expireDay; }
            set { _expireDay = value; }
        }

        /// <summary>
        /// Stored as text and never computed from ExpireDay here, so whatever sets it must keep the
        /// two consistent.
        /// </summary>
        public static string RemDays
        {
            get { return _remDays; }
            set { _remDays = value; }
        }
        public static string ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }
        }
}
