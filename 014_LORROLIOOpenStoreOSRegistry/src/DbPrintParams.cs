/*
 * Printer, slip and printer-manager settings held as public fields with no logic, so callers set
 * and read each value directly.
 */
namespace LORROLIO.OpenStore.OSRegistry
{
    /// <summary>
    /// Fields left unset keep the language defaults of 0 or false.
    /// </summary>
    public class DbPrinterParams
    {
        public long asynchMode;
        public long printerCharacterSet;
        public bool flagWhenIdle;
        public long mapMode;
        public long rotateSpecial;
        public bool letterQuality;
        public long linesChars;
        public long lineHeight;
        public long lineSpacing;
        public long retries;
    }
    
    public class DbSlipParams
    {
        public long insertionTimeout;
        public long removalTimeout;
    }

    public class DbPrinterManagerParams
    {
        public long beepErrorInterval;
        public long beepNewPaperInterval;

        /// <summary>
        /// These string fields default to null when unset.
        /// </summary>
        public string filter;
        public string folder;
        public string integrateFilter;
        /// <summary>
        /// The slip line count and offsets are held as strings rather than numbers, so any
        /// arithmetic on them needs parsing first.
        /// </summary>
        public string slipMaxLines;
        public string slipXOffset;
        public string slipYOffset;
    }
}
