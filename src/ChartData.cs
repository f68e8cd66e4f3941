/*
 * Holds one chart point: a category name, a subgroup name, a value label and a decimal value, each
 * readable and settable through properties. The string constants name those properties so chart
 * mappings can refer to them by path, and a read-only property joins the subgroup name and value
 * label into one caption.
 */
namespace GroupingExample
{
    public class ChartData
    {
        /// <summary>
        /// Each constant must match its property name letter for letter, because the chart looks
        /// members up by these strings; VALUELABEL therefore holds "ValueLable" to match that
        /// property.
        /// </summary>
        public const string GROUPBYDISPLAY = "GroupByDisplay";
        public const string SUBGROUPBYDISPLAY = "SubGroupByDisplay";

        public const string VALUE = "Value";
        public const string VALUELABEL = "ValueLable";
        public const string SUBGROUPVALUELABEL = "SubGroupValueLabel";

        private string m_strGroupByDisplay = string.Empty;
        private string m_strSubGroupByDisplay = string.Empty;
        private decimal m_nValue = 0;
        private string m_strValueLable = string.Empty;

        public ChartData(string strGroupBy, string strSubGroupBy, string strValueLabel, decimal dValue)
        {
            m_strGroupByDisplay = strGroupBy;
            m_strSubGroupByDisplay = strSubGroupBy;
            m_strValueLable = strValueLabel;
            m_nValue = dValue;
        }

        public string GroupByDisplay
        {
            get
            {
                return m_strGroupByDisplay;
            }
            set
            {
                m_strGroupByDisplay = value;
            }
        }

        public string SubGroupByDisplay
        {
            get
            {
                return m_strSubGroupByDisplay;
            }
            set
            {
                m_strSubGroupByDisplay = value;
            }
        }

        public decimal Value
        {
            get
            {
                return m_nValue;
            }
            set
            {
                m_nValue = value;
            }
        }

        public string ValueLable
        {
            get
            {
                return m_strValueLable;
            }
            set
            {
                m_strValueLable = value;
            }
        }

        /// <summary>
        /// Joins with a single space, so a subgroup "Value" and a label "First" give "Value First".
        /// </summary>
        public string SubGroupValueLabel
        {
            get
            {
                return SubGroupByDisplay + " " + ValueLable;
            }
        }
    }
}
