using System;
using System.Runtime.Serialization;


namespace Framework.Utility
{
    #region 例外の基底クラスの定義
    /// <summary>
    /// 例外の基底クラスです.
    /// </summary>
    [Serializable]             //シリアライズを可能にする属性を設定
    public class StringWalkerException : Exception
    {
        #region コンストラクタの定義
        /// <summary>
        /// コンストラクタです.
        /// </summary>
        public StringWalkerException() : base(){ }                        //基底クラスのコンストラクタを呼び出す

        /// <summary>
        /// コンストラクタです.
        /// </summary>
        public StringWalkerException(string message) : base(message) { } //基底クラスのコンストラクタを呼び出す

        /// <summary>
        /// コンストラクタです.
        /// </summary>
        public StringWalkerException(string message, Exception innerException)
            : base(message, innerException) { }                                          //基底クラスのコンストラクタを呼び出す

        /// <summary>
        /// コンストラクタです.
        /// </summary>
        protected StringWalkerException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }         //基底クラスのコンストラクタを呼び出す
        #endregion
    }
}
#endregion
