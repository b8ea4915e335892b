/*
 * Maps a build's tool to its brand and file type. GetTool returns one fixed ENTool value, and
 * GetCompanyIconType and GetToolType each switch on that value to derive the brand icon and the
 * spreadsheet format. Every ENTool member sits in exactly one brand group and one format group. A
 * new member therefore needs a case in both switches, or it falls through to the KERNEL and EXCEL
 * defaults. GetToolName returns a display string that is not derived from GetTool, so the two must
 * be edited together.
 */
namespace LicenseDll
{
    // enums --------------------------------------------------
    public enum ENCompanyIcon { KERNEL, JALRATIA, OBVEZA }
    public enum ENExcelAndCSV { CSV, EXCEL }
    /// <summary>
    /// Members take the implicit values 0 to 11 in declaration order, so inserting or reordering
    /// members shifts the number of every later member.
    /// </summary>
    public enum ENTool
    {
        // Kernel Tools
        KERNEL_EXCEL_SPLITTER,
        KERNEL_EXCEL_MERGE,
        KERNEL_CSV_MERGE,
        KERNEL_CSV_SPLITTER,

        // Basic Tools

        EXCEL_SPLITTER_TOOL,
        CSV_SPLITTER_TOOL,
        EXCEL_MERGE_TOOL,
        CSV_MERGE_TOOL,

        // ObveZa 
        OBVEZA_EXCEL_MERGE,
        OBVEZA_CSV_MERGE,
        OBVEZA_EXCEL_SPLITTER,
        OBVEZA_CSV_SPLITTER

     
    }

    public class CProjectAttribute
    {
        /// <summary>
        /// Groups the four tools of each brand, so with the current GetTool this returns KERNEL.
        /// </summary>
        public static ENCompanyIcon GetCompanyIconType()
        {
            switch (GetTool())
            {
                case ENTool.KERNEL_EXCEL_SPLITTER:
                case ENTool.KERNEL_CSV_SPLITTER:
                case ENTool.KERNEL_EXCEL_MERGE:
                case ENTool.KERNEL_CSV_MERGE:
                    return ENCompanyIcon.KERNEL;
                case ENTool.EXCEL_SPLITTER_TOOL:
                case ENTool.EXCEL_MERGE_TOOL:
                case ENTool.CSV_SPLITTER_TOOL:
                case ENTool.CSV_MERGE_TOOL:
                    return ENCompanyIcon.JALRATIA;
                case ENTool.OBVEZA_EXCEL_MERGE:
                case ENTool.OBVEZA_CSV_MERGE:
                case ENTool.OBVEZA_EXCEL_SPLITTER:
                case ENTool.OBVEZA_CSV_SPLITTER:
                    return ENCompanyIcon.OBVEZA;

            }
            // Reached only for an ENTool value outside the declared members, such as an integer
            // cast to the enum.
            return ENCompanyIcon.KERNEL;
        }

        /// <summary>
        /// Splits tools by format: every EXCEL member gives EXCEL and every CSV member gives CSV,
        /// across all three brands.
        /// </summary>
        public static ENExcelAndCSV GetToolType()
        {

            switch (GetTool())
            {
                case ENTool.KERNEL_EXCEL_SPLITTER:
                case ENTool.KERNEL_EXCEL_MERGE:
                case ENTool.EXCEL_SPLITTER_TOOL:
                case ENTool.EXCEL_MERGE_TOOL:
                case ENTool.OBVEZA_EXCEL_SPLITTER:
                case ENTool.OBVEZA_EXCEL_MERGE:
                    return ENExcelAndCSV.EXCEL;
                case ENTool.KERNEL_CSV_SPLITTER:
                case ENTool.KERNEL_CSV_MERGE:
                case ENTool.CSV_SPLITTER_TOOL:
                case ENTool.CSV_MERGE_TOOL:
                case ENTool.OBVEZA_CSV_SPLITTER:
                case ENTool.OBVEZA_CSV_MERGE:
                    return ENExcelAndCSV.CSV;

            }
            // Same fallback as the icon lookup, for values outside the declared members.
            return ENExcelAndCSV.EXCEL;
        }

        /// <summary>
        /// Every other method in this class derives its answer from this single hard-coded value.
        /// </summary>
        public static ENTool GetTool()
        {
            return ENTool.KERNEL_EXCEL_MERGE;
        }

        public static string GetToolName()
        {
            return "Kernel Excel Merge";
        }
    }
}
