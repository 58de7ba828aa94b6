using System;

namespace Entity
{
    /// <summary>
    /// One exchange API account: the platform it belongs to and the keys that sign its requests.
    /// </summary>
    public class CoinsAccountInfo
    {
        private long _ID;
        /// <summary>
        /// ID
        /// </summary>
        public long ID
        {
            set { _ID = value; }
            get { return this._ID; }
        }
        private string _AccountName;
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName
        {
            set { _AccountName = value; }
            get { return this._AccountName; }
        }
        private string _ApiCode;
        /// <summary>
        /// 平台编码
        /// </summary>
        public string ApiCode
        {
            set { _ApiCode = value; }
            get { return this._ApiCode; }
        }
        private string _ApiName;
        /// <summary>
        /// 平台名称
        /// </summary>
        public string ApiName
        {
            set { _ApiName = value; }
            get { return this._ApiName; }
        }
        private string _ApiKey;
        /// <summary>
        /// API Key
        /// </summary>
        public string ApiKey
        {
            set { _ApiKey = value; }
            get { return this._ApiKey; }
        }
        private string _ApiSecret;
        /// <summary>
        /// API Secret
        /// </summary>
        public string ApiSecret
        {
            set { _ApiSecret = value; }
            get { return this._ApiSecret; }
        }
        /// <summary>
        /// 列表显示用的 Secret: 只露出前4位, 其余以*代替
        /// </summary>
        public string DisplayApiSecret
        {
            get { return string.IsNullOrEmpty(_ApiSecret) ? "" : (_ApiSecret.Length <= 4 ? "****" : _ApiSecret.Substring(0, 4) + new string('*', _ApiSecret.Length - 4)); }
        }
        private string _PublicKey;
        /// <summary>
        /// 公钥(部分平台的第三个凭据, 如 passphrase)
        /// </summary>
        public string PublicKey
        {
            set { _PublicKey = value; }
            get { return this._PublicKey; }
        }
        private string _PrivateKey;
        /// <summary>
        /// 私钥(部分平台签名用)
        /// </summary>
        public string PrivateKey
        {
            set { _PrivateKey = value; }
            get { return this._PrivateKey; }
        }
        private DateTime _CreateTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _CreateTime = value; }
            get { return this._CreateTime; }
        }
    }
}
