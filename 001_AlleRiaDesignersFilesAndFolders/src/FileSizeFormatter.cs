using System;

namespace AlleRia.Designers.FilesAndFolders
{
    /// <summary>
    /// The custom file size formatter class.
    /// </summary>
    class FileSizeFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// A method required by IFormatProvider. Returns a formatter for
        /// the specified type.
        /// </summary>
        /// 
        /// <param name="formatType">The type of formatter required.</param>
        /// 
        /// <returns>Returns this formatter if the type matches ICustomFormatter, 
        /// otherwise returns null.</returns>
        public object GetFormat(Type formatType)
        {
            // Returning null for any other type tells the caller this provider has no formatter
            // for it.
            if (formatType != typeof(ICustomFormatter))
                return null;

            return this;
        }

        /// <summary>
        /// A required method that actually formats a custom string.
        /// </summary>
        /// 
        /// <param name="format">The format string. If no format is required, will be
        /// a zero-length string.</param>
        /// 
        /// <param name="arg">The object to format.</param>
        /// 
        /// <param name="formatProvider">An associated IFormatProvider instance (for
        /// example, an interface or class). Not used for this Formatter.</param>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // Only formats when called through this provider, so string.Format with another
            // provider falls back to default formatting.
            if (!Equals(formatProvider))
                return null;

            // The argument must be a boxed long; an int or any other type throws
            // InvalidCastException here.
            long fileSize = (long)arg;

            // Integer division truncates, so 1,536 bytes shows as "1 KB" and 1,023 stays "1,023
            // bytes".
            if (fileSize < 1024)
                return string.Format("{0:#,#0} bytes", fileSize);
            else
                return string.Format("{0:#,#0} KB", fileSize / 1024);
        }
    }
}
