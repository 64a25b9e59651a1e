using System;


namespace Basics
{
    /// <summary>
    /// Parses a dotted version string into four numeric parts and compares versions part by part,
    /// with Major the most significant.
    /// </summary>
    public class VersionInfo
    {
        private string _version;

        #region ctor

        public VersionInfo(string version)
        {
            // Goes through the property setter so the four parts are filled from the start; a null
            // argument gives 0.0.0.0.
            this.Version = version;
        }

        #endregion

        #region Properties

        public string Version
        {
            get { return this._version; }
            set
            {
                if (value == null || value == "")
                {
                    value = "0.0.0.0";
                }
                // Stored before parsing so the getter returns the caller's text; the catch block
                // overwrites it when parsing fails.
                this._version = value;
                try
                {
                    // Missing parts count as 0, and parts after the fourth are ignored. For
                    // example, "2.1" gives 2, 1, 0, 0.
                    string[] arr = value.Split('.');
                    int len = arr.GetLength(0);
                    // Convert.ToInt32 throws on an empty part, as in "1..2", and on a non-numeric
                    // or out-of-range part, which sends control to the catch block.
                    this.Major = (len > 0) ? Convert.ToInt32(arr[0]) : 0;
                    this.Minor = (len > 1) ? Convert.ToInt32(arr[1]) : 0;
                    this.Build = (len > 2) ? Convert.ToInt32(arr[2]) : 0;
                    this.Revision = (len > 3) ? Convert.ToInt32(arr[3]) : 0;
                }
                catch
                {
                    // If any part is not a number, both the string and all four parts are reset to
                    // zero.
                    this._version = "0.0.0.0";
                    this.Major = 0;
                    this.Minor = 0;
                    this.Build = 0;
                    this.Revision = 0;
                }
            }
        }

        public int Major { get; private set; }

        public int Minor { get; private set; }

        public int Build { get; private set; }

        public int Revision { get; private set; }

        #endregion

        #region operators

        // compare
        public static bool operator ==(VersionInfo v1, VersionInfo v2)
        {
            // Casting to object keeps the null test from calling this operator again.
            // ReferenceEquals is true only when both are null, so null equals null but never a
            // real version.
            if ((object)v1 == null || (object)v2 == null) return ReferenceEquals(v1, v2);
            return (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build == v2.Build && v1.Revision == v2.Revision);
        }
        public static bool operator !=(VersionInfo v1, VersionInfo v2)
        {
            if ((object)v1 == null || (object)v2 == null) return !ReferenceEquals(v1, v2);
            return (v1.Major != v2.Major || v1.Minor != v2.Minor || v1.Build != v2.Build || v1.Revision != v2.Revision);
        }

        public static bool operator >(VersionInfo v1, VersionInfo v2)
        {
            if (v1.Major > v2.Major)                                                                                return true;
            if (v1.Major == v2.Major && v1.Minor > v2.Minor)                                                        return true;
            if (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build > v2.Build)                                return true;
            if (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build == v2.Build && v1.Revision > v2.Revision)  return true;
            return false;
        }
        public static bool operator <(VersionInfo v1, VersionInfo v2)
        {
            if (v1.Major < v2.Major)                                                                                return true;
            if (v1.Major == v2.Major && v1.Minor < v2.Minor)                                                        return true;
            if (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build < v2.Build)                                return true;
            if (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build == v2.Build && v1.Revision < v2.Revision)  return true;
            return false;
        }
        /// <summary>
        /// Differs from &gt; only in the last line's &gt;=, so when all four parts are equal the
        /// result is true.
        /// </summary>
        public static bool operator >=(VersionInfo v1, VersionInfo v2)
        {
            if (v1.Major > v2.Major)                                                                                return true;
            if (v1.Major == v2.Major && v1.Minor > v2.Minor)                                                        return true;
            if (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build > v2.Build)                                return true;
            if (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build == v2.Build && v1.Revision >= v2.Revision) return true;
            return false;
        }
        public static bool operator <=(VersionInfo v1, VersionInfo v2)
        {
            if (v1.Major < v2.Major)                                                                                return true;
            if (v1.Major == v2.Major && v1.Minor < v2.Minor)                                                        return true;
            if (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build < v2.Build)                                return true;
            if (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build == v2.Build && v1.Revision <= v2.Revision) return true;
            return false;
        }
        public override int GetHashCode()
        {
            return (this.Major << 24) ^ (this.Minor << 16) ^ (this.Build << 8) ^ this.Revision;
        }
        public override bool Equals(object obj)
        {
            VersionInfo other = obj as VersionInfo;
            if ((object)other == null)
            {
                return false;
            }
            // Uses the numeric operator, so Equals agrees with == and GetHashCode.
            return this == other;
        }

        #endregion
    }
}
