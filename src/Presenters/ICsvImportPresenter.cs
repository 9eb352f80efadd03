using System.Collections.Generic;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A CSV import as the import wizard runs it: the file's columns, reading a file with its
    /// errors and warnings, how many rows it would import, and the import itself.
    /// </summary>
    public interface ICsvImportPresenter
    {
        IEnumerable<string> ColumnNames { get; }

        IList<string> Messages { get; }

        int NumPending { get; }

        void ReadFile(string path);

        int Import();
    }
}
