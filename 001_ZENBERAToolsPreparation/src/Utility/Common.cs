/*
 * Small helpers shared by the wizard steps.
 */
namespace ZENBERA.Tools.Preparation.Utility
{
    public static class Common
    {
        private static readonly string[] SizeSuffixes = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB" };

        /// <summary>
        /// Turns a byte count into a readable size with one decimal and its unit, e.g. 1536 gives 1.5 KB.
        /// </summary>
        public static string SizeSuffix(long value)
        {
            int i = 0;
            decimal size = value;
            while (size >= 1024 && i < SizeSuffixes.Length - 1)
            {
                size /= 1024;
                i++;
            }

            return string.Format("{0:0.0} {1}", size, SizeSuffixes[i]);
        }
    }
}
