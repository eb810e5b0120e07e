/*
 * Describes grid columns. Each DataGridColumns fixes its caption, field, optional width, data type
 * and default sort at construction and stays read-only afterwards, and Format turns the data type
 * into a display pattern. The FieldType and OrderType enums carry many alias names that share
 * their few real values, so differently spelled members compare equal.
 */
namespace CommonCtrls
{
    /// <summary>列的数据类型（各窗体的多种写法是同一值的别名）</summary>
    public enum FieldType
    {
        String, DateTime, Date,
        /// <summary>
        /// These aliases take the value of DateTime, so FieldType.Time == FieldType.DateTime holds
        /// and Format treats them alike.
        /// </summary>
        DATETIME = DateTime, DateTimeType = DateTime, Datetime = DateTime, ftDateTime = DateTime,
        FTtime = DateTime, Time = DateTime, time = DateTime,
        DATE = Date, DateType = Date, RepositoryDateItem = Date
    }

    /// <summary>列的默认排序</summary>
    public enum OrderType
    {
        None, Asc, Desc,
        ASC = Asc, Ascending = Asc, AscType = Asc,
        DESC = Desc, desc = Desc, DescType = Desc, otDESC = Desc,
        /// <summary>
        /// LEFT maps to None, so a column given it gets no default sort.
        /// </summary>
        LEFT = None
    }

    /// <summary>UCDataGridView 的列定义</summary>
    public class DataGridColumns
    {
        public string Caption { get; private set; }
        public string FieldName { get; private set; }
        /// <summary>排序所用字段（默认同 FieldName）</summary>
        public string SortField { get; private set; }
        public int Width { get; private set; }
        public bool FixedWidth { get; private set; }
        public FieldType FieldType { get; private set; }
        public OrderType OrderType { get; private set; }

        public DataGridColumns(string caption, string fieldName)
        {
            Caption = caption;
            FieldName = fieldName;
            // Every other constructor chains here. SortField defaults to the field name unless the
            // sortField overload replaces it, and Width stays 0, FieldType String and OrderType
            // None unless an overload sets them.
            SortField = fieldName;
        }
        public DataGridColumns(string caption, string fieldName, int width) : this(caption, fieldName) { Width = width; }
        public DataGridColumns(string caption, string fieldName, int width, bool fixedWidth) : this(caption, fieldName, width) { FixedWidth = fixedWidth; }
        public DataGridColumns(string caption, string fieldName, int width, OrderType orderType) : this(caption, fieldName, width) { OrderType = orderType; }
        public DataGridColumns(string caption, string fieldName, FieldType fieldType) : this(caption, fieldName) { FieldType = fieldType; }
        public DataGridColumns(string caption, string fieldName, FieldType fieldType, OrderType orderType) : this(caption, fieldName, fieldType) { OrderType = orderType; }
        public DataGridColumns(string caption, string fieldName, OrderType orderType) : this(caption, fieldName) { OrderType = orderType; }
        public DataGridColumns(string caption, string fieldName, string sortField) : this(caption, fieldName) { SortField = sortField; }

        /// <summary>单元格显示格式</summary>
        public string Format
        {
            // Date gives a day-only pattern and DateTime adds the time of day. String gives null,
            // which leaves formatting to the grid.
            get { return FieldType == FieldType.Date ? "yyyy-MM-dd" : FieldType == FieldType.DateTime ? "yyyy-MM-dd HH:mm:ss" : null; }
        }
    }
}
