/*
 * Describes one DataGrid column's settings and turns them into a "column" XML node. Each setting
 * is held twice: once as a constructor value in a field, and once as a property that asks the
 * shared config object for the matching key, passing the field as the default argument. CreateXML
 * writes the field values out as attributes and child nodes under the same keys the properties
 * read. GetColumnNode hands that document to internal callers.
 */
using System.Windows.Forms;
using System.Xml;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;

namespace Telviro.Common.CommonControls.Config
{
    /// <summary>
    /// DataGrid用のカラムデータ
    /// </summary>
    public class CControlCfg_DataGridColumn : CControlCfg_Common
    {
        #region メンバ変数

        /// <summary>カラムの並び方</summary>
        private readonly HorizontalAlignment m_eColumnAlign;

        /// <summary>カラムの幅</summary>
        private readonly int m_nSizeW;

        /// <summary>VariableDataの値がNULLの時に表示するメッセージ</summary>
        private readonly string m_sNullText;

        /// <summary>ページ番号</summary>
        private readonly int m_nIndex;

        /// <summary>ラベル</summary>
        private string m_sLabel;

        /// <summary>辞書登録設定。true=登録禁止、false=登録可</summary>
        private readonly bool m_bDisableDictionary;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="i_sName">名称</param>
        /// <param name="i_bEnabled">使用可(SetEnableとは別物)</param>
        /// <param name="i_bVisible">表示するか</param>
        /// <param name="i_nSizeW">幅</param>
        /// <param name="i_sDescription">ヘルプ表示用の文字列</param>
        /// <param name="i_sNullText">VariableDataの値がNULLの時に表示するメッセージ</param>
        /// <param name="i_nIndex">ページ番号</param>
        /// <param name="i_eColumnAlign">カラムの並び方</param>
        /// <param name="i_sLabel">ラベル</param>
        /// <param name="i_bDisableDictionary">辞書登録設定。true=登録禁止、false=登録可</param>
        public CControlCfg_DataGridColumn(string i_sName, bool i_bEnabled, bool i_bVisible,
                                          int i_nSizeW, string i_sDescription, string i_sNullText, int i_nIndex,
                                          HorizontalAlignment i_eColumnAlign, string i_sLabel, bool i_bDisableDictionary)
            : base(i_sName, i_bEnabled, i_bVisible, i_sDescription)
        {
            // Both constructors store the same six values. The base takes name, enabled, visible
            // and description, and this class keeps the column-specific ones as property defaults
            // and as the values for CreateXML.
            m_nSizeW = i_nSizeW;
            m_sNullText = i_sNullText;
            m_nIndex = i_nIndex;
            m_eColumnAlign = i_eColumnAlign;
            // m_sLabel is the only field here that is not readonly, because CreateXML may rewrite
            // it.
            m_sLabel = i_sLabel;
            m_bDisableDictionary = i_bDisableDictionary;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="i_oConfig">コンフィグデータ</param>
        /// <param name="i_bEnabled">使用可(SetEnableとは別物)</param>
        /// <param name="i_bVisible">表示するか</param>
        /// <param name="i_nSizeW">幅</param>
        /// <param name="i_sDescription">ヘルプ表示用の文字列</param>
        /// <param name="i_sNullText">VariableDataの値がNULLの時に表示するメッセージ</param>
        /// <param name="i_nIndex">ページ番号</param>
        /// <param name="i_eColumnAlign">カラムの並び方</param>
        /// <param name="i_sLabel">ラベル</param>
        /// <param name="i_bDisableDictionary">辞書登録設定。true=登録禁止、false=登録可</param>
        public CControlCfg_DataGridColumn(CXMLConfigEx i_oConfig, bool i_bEnabled, bool i_bVisible,
                                          int i_nSizeW, string i_sDescription, string i_sNullText,
                                          int i_nIndex, HorizontalAlignment i_eColumnAlign, string i_sLabel,
                                          bool i_bDisableDictionary)
            : base(i_oConfig, i_bEnabled, i_bVisible, i_sDescription)
        {
            // Asserts that the node is named "column", so this constructor expects a node shaped
            // like what CreateXML produces.
            i_oConfig.AssertNodeName("column");
            m_nSizeW = i_nSizeW;
            m_sNullText = i_sNullText;
            m_nIndex = i_nIndex;
            m_eColumnAlign = i_eColumnAlign;
            m_sLabel = i_sLabel;
            m_bDisableDictionary = i_bDisableDictionary;
        }

        #region プロパティ(コンフィグリスト)

        /// <summary>VariableDataの値がNULLの時に表示するメッセージ</summary>
        public string p_sNullText { get { return m_oConfig.GetString_Optional("nulltext", m_sNullText); } }

        /// <summary>ページ番号</summary>
        public int p_nIndex { get { return m_oConfig.GetInt_Optional("@index", m_nIndex); } }
        
        /// <summary>カラムの並び方</summary>
        public HorizontalAlignment p_eColumnAlign
        {
            get
            {
                // The config value is looked up by its position in Enum.GetNames, which orders
                // names by value: Left, Right, Center for 0, 1, 2. The returned position is cast
                // straight back to the enum, so "Center" at position 2 gives
                // HorizontalAlignment.Center. The field is passed as the default position.
                return (HorizontalAlignment)m_oConfig.GetIndexFromList_Optional("columnalign",
                                                                                System.Enum.GetNames(typeof(HorizontalAlignment)),
                                                                                (int)m_eColumnAlign);
            }
        }

        /// <summary>コントロールの幅</summary>
        public int p_nSizeW { get { return m_oConfig.GetInt_Optional("sizew", m_nSizeW); } }

        /// <summary>辞書登録設定。true=登録禁止、false=登録可</summary>
        public bool p_bDisableDictionary { get { return m_oConfig.GetYesNo_Optional("disabledictionary", m_bDisableDictionary); } }

        /// <summary>ラベル</summary>
        public string p_sLabel { get { return m_oConfig.GetString_Optional("label", m_sLabel); } }

        #endregion

        /// <summary>
        /// ノードの取得
        /// </summary>
        /// <returns></returns>
        internal XmlNode GetColumnNode()
        {
            // XmlDocument is itself an XmlNode, so the whole document built by CreateXML is
            // returned, not just its root element, and each call builds a fresh document.
            return CreateXML();
        }

        /// <summary>
        /// ノードリスト作成
        /// </summary>
        protected override XmlDocument CreateXML()
        {
            // ノードのルート作成
            var doc = new XmlDocument();
            // This is the same name the config constructor asserts, so a column node written here
            // fits that constructor.
            SetNodeName("column");
            XmlNode rootNode = CreateRootNode(doc);

            //属性
            AppendAttribute(rootNode, "name", m_sName);
            // name, enabled and visible are attributes, as p_bEnabled and p_bVisible read them;
            // the other settings are child nodes.
            AppendAttribute(rootNode, "enabled", m_bEnabled.ToString());
            AppendAttribute(rootNode, "visible", m_bVisible.ToString());

            //テキストノード
            if (m_eColumnAlign == HorizontalAlignment.Right)
            {
                //右のものは、右寄せアライメントをつける為ラベルを前に詰める
                m_sLabel = m_sLabel.TrimEnd('.');
            }
            // When the column is right-aligned, the trim above has already overwritten the field,
            // so "Amount..." becomes "Amount". Later calls see the trimmed value, and p_sLabel's
            // default changes with it.
            AppendNode(rootNode, "label", m_sLabel);
            AppendNode(rootNode, "sizew", m_nSizeW.ToString());
            AppendNode(rootNode, "nulltext", m_sNullText);
            // The alignment is written as the enum name, which is the form p_eColumnAlign looks up
            // in Enum.GetNames.
            AppendNode(rootNode, "columnalign", m_eColumnAlign.ToString());
            // bool.ToString writes "True" or "False" here, the same as for enabled and visible
            // above.
            AppendNode(rootNode, "disabledictionary", m_bDisableDictionary.ToString());
            return doc;
        }
    }
}
