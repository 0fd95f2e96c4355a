/*
 * Configures a labeled tab page and adds a page number to the base settings. CreateXML writes the
 * number given to either constructor as an "index" attribute on the root. p_nIndex reads it back
 * through the "@index" key, passing the stored number as the default.
 */
using System.Xml;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;

namespace Telviro.Common.CommonControls.Config
{
    /// <summary>
    /// タブページ用コントロール
    /// </summary>
    public class CControlCfg_TabPage : CControlCfg_Labeled
    {
        /// <summary>ページ番号</summary>
        private readonly int m_nIndex;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="i_sName">名称</param>
        /// <param name="i_bEnabled">使用可(SetEnableとは別物)</param>
        /// <param name="i_bVisible">表示するか</param>
        /// <param name="i_nLocationX">配置位置X</param>
        /// <param name="i_nLocationY">配置位置Y</param>
        /// <param name="i_nSizeW">幅</param>
        /// <param name="i_nSizeH">高さ</param>
        /// <param name="i_sDescription">ヘルプ表示用の文字列</param>
        /// <param name="i_sLabel">ラベル</param>
        /// <param name="i_nIndex">ページ番号</param>
        public CControlCfg_TabPage(string i_sName, bool i_bEnabled, bool i_bVisible,
                                   int i_nLocationX, int i_nLocationY, int i_nSizeW, int i_nSizeH,
                                   string i_sDescription, string i_sLabel, int i_nIndex)
            : base(i_sName, i_bEnabled, i_bVisible,
                   i_nLocationX, i_nLocationY, i_nSizeW, i_nSizeH,
                   i_sDescription, i_sLabel)
        {
            // The number is stored as given with no range check, so zero or a negative number is
            // kept and written unchanged.
            m_nIndex = i_nIndex;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="i_oConfig">コンフィグデータ</param>
        /// <param name="i_bEnabled">使用可(SetEnableとは別物)</param>
        /// <param name="i_bVisible">表示するか</param>
        /// <param name="i_nLocationX">配置位置X</param>
        /// <param name="i_nLocationY">配置位置Y</param>
        /// <param name="i_nSizeW">幅</param>
        /// <param name="i_nSizeH">高さ</param>
        /// <param name="i_sDescription">ヘルプ表示用の文字列</param>
        /// <param name="i_sLabel">ラベル</param>
        /// <param name="i_nIndex">ページ番号</param>
        public CControlCfg_TabPage(CXMLConfigEx i_oConfig, bool i_bEnabled, bool i_bVisible,
                                   int i_nLocationX, int i_nLocationY, int i_nSizeW, int i_nSizeH,
                                   string i_sDescription, string i_sLabel, int i_nIndex)
            : base(i_oConfig, i_bEnabled, i_bVisible,
                   i_nLocationX, i_nLocationY, i_nSizeW, i_nSizeH,
                   i_sDescription, i_sLabel)
        {
            // Same handling as the other constructor, and only the page number is kept locally.
            m_nIndex = i_nIndex;
        }

        #region プロパティ(コンフィグリスト)

        /// <summary>ページ番号</summary>
        public int p_nIndex { get { return m_oConfig.GetInt_Optional("@index", m_nIndex); } }

        #endregion

        /// <summary>
        /// ノードリスト作成
        /// </summary>
        protected override XmlDocument CreateXML()
        {
            // Starts from the base document, so the attribute is added on top of whatever the base
            // has already written.
            XmlDocument doc = base.CreateXML();
            XmlNode rootNode = GetRootNode(doc);

            // Asserts that the base produced a root element, since the attribute needs one to
            // attach to.
            CUfxAssert.IsNotNull(rootNode);
            // The index is an attribute, not a child node, which is why the property reads it with
            // the "@" prefix. For example, page 3 gives index="3" on the root.
            AppendAttribute(rootNode, "index", m_nIndex.ToString());
            return doc;
        }
    }
}
