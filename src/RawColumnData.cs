namespace EVSABEX
{
    public static class RawColumnData
    {
        /// <summary>
        /// The DataColumn.DataType numbers: 0 Number, 1 Date/Time in format 1, 2 Date/Time in
        /// format 2, 4 Number (file date mmssff). 3 is Dummy and has no member here.
        /// </summary>
        public enum DataTypes
        {
            doard = 0,
            timeArray = 1,
            count = 2,
            filedatemmssff = 4
        }
    }
}
