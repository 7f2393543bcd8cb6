using System.Data;

namespace TorraBex.CncWood.Utils
{
    /// <summary>The list of files an export wrote, shown to the user afterwards.</summary>
    public static class LoggerByDataTable
    {
        public static DataTable Table { get; } = CreateTable();

        public static void Init() => Table.Rows.Clear();

        public static void WriteLine(string path) => Table.Rows.Add(path);

        private static DataTable CreateTable()
        {
            var table = new DataTable("ExportedFiles");
            table.Columns.Add("Path", typeof(string));
            return table;
        }
    }
}
