/*
 * Pairs a partial-cancel type code with the name shown for it; the two are set independently, and
 * nothing checks that they match.
 */
namespace Entity
{
    public class CancelPartialTypeInfo
    {
        private int _TypeValue;
        /// <summary>
        /// 部分撤单类型数值
        /// </summary>
        public int TypeValue
        {
            set { _TypeValue = value; }
            get { return this._TypeValue; }
        }

        private string _TypeName;
        /// <summary>
        /// 部分撤单类型显示名称
        /// </summary>
        public string TypeName
        {
            set { _TypeName = value; }
            get { return this._TypeName; }
        }
    }

}
