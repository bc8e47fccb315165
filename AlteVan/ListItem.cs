/*
 * Holds a value and display text pair for list controls, plus a free Tag object for any extra
 * data. ToString returns Text, so a control that shows items through ToString displays the text
 * while Value carries the key. All three fields start as empty strings, so a new item never
 * returns null until a property is set to null.
 */
namespace AlteVan
{
    /// <summary>
    /// 列表项，为适应各种特殊变化增加了Tag属性
    /// </summary>
    public class ListItem
    {
        private string value = string.Empty;

        private string text = string.Empty;

        /// <summary>
        /// Tag starts as an empty string, not null, so code that checks a fresh item's Tag for null
        /// finds a value.
        /// </summary>
        private object tag = string.Empty;

        public ListItem()
        { }

        public ListItem(string value1, string text1)
        {
            value = value1;

            text = text1;
        }

        public override string ToString()
        {
            return text;
        }

        #region 属性

        /// <summary>
        /// 列表项的值
        /// </summary>
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// 列表项的文本
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 列表项的标记
        /// </summary>
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        #endregion
    }
}
