/*
 * Configures a labeled, sized edit box and adds one setting to what the base class holds: whether
 * the entry may be registered in the dictionary, where true forbids it. Both constructors pass
 * layout and label values straight to the base and keep the flag for two uses. It is the default
 * that p_bDisableDictionary hands to the config reader under "disabledictionary", and it is the
 * value CreateXML appends under that same key after the base has built its document.
 */
using System.Xml;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;

namespace Telviro.Common.CommonControls.Config
{
    /// <summary>
    /// 編集ボックス用コントロール
    /// </summary>
    public class CControlCfg_Edit : CControlCfg_LabeledSized
    {
        /// <summary>辞書登録設定。true=登録禁止、false=登録可</summary>
        private readonly bool m_bDisableDictionary;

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
        /// <param name="i_nLabelWidth">ラベルの幅</param>
        /// <param name="i_bDisableDictionary">辞書登録設定。true=登録禁止、false=登録可</param>
        public CControlCfg_Edit(string i_sName, bool i_bEnabled, bool i_bVisible,
                                int i_nLocationX, int i_nLocationY, int i_nSizeW, int i_nSizeH,
                                string i_sDescription, string i_sLabel, int i_nLabelWidth, bool i_bDisableDictionary)
            : base(i_sName, i_bEnabled, i_bVisible,
                   i_nLocationX, i_nLocationY, i_nSizeW, i_nSizeH,
                   i_sDescription, i_sLabel, i_nLabelWidth)
        {
            // Only the flag is kept here, and every other argument goes to the base.
            m_bDisableDictionary = i_bDisableDictionary;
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
        /// <param name="i_nLabelWidth">ラベルの幅</param>
        /// <param name="i_bDisableDictionary">辞書登録設定。true=登録禁止、false=登録可</param>
        public CControlCfg_Edit(CXMLConfigEx i_oConfig, bool i_bEnabled, bool i_bVisible,
                                int i_nLocationX, int i_nLocationY, int i_nSizeW, int i_nSizeH,
                                string i_sDescription, string i_sLabel, int i_nLabelWidth, bool i_bDisableDictionary)
            : base(i_oConfig, i_bEnabled, i_bVisible,
                   i_nLocationX, i_nLocationY, i_nSizeW, i_nSizeH,
                   i_sDescription, i_sLabel, i_nLabelWidth)
        {
            // Works the same as the other constructor, and the config node itself is handled by
            // the base.
            m_bDisableDictionary = i_bDisableDictionary;
        }

        #region プロパティ(コンフィグリスト)

        /// <summary>辞書登録設定。true=登録禁止、false=登録可</summary>
        public bool p_bDisableDictionary { get { return m_oConfig.GetYesNo_Optional("disabledictionary", m_bDisableDictionary); } }

        #endregion

        /// <summary>
        /// ノードリスト作成
        /// </summary>
        protected override XmlDocument CreateXML()
        {
            // The base builds the document first, so this override only extends it, and the base's
            // nodes come before the new one.
            XmlDocument doc = base.CreateXML();
            XmlNode rootNode = GetRootNode(doc);
            // The root must already exist in the base-built document, because the append below
            // needs it as a parent.
            CUfxAssert.IsNotNull(rootNode);

            // Written with bool.ToString, so the value is "True" or "False", placed next to the
            // base's child nodes.
            AppendNode(rootNode, "disabledictionary", m_bDisableDictionary.ToString());

            // Returns the same document object, now carrying the extra node.
            return doc;
        }
    }
}
