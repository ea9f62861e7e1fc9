using System.Collections.Generic;

namespace EVSABEX
{
    /// <summary>
    /// The data columns of the project, in the order of the fields in a log file line. The last
    /// four are the results of the proximity tool.
    /// </summary>
    public static class ListOfColumns
    {
        public static List<DataColumn> ColumnList = new List<DataColumn>();
    }
}
