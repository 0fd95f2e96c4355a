using Telviro.Common.Base.Utils;

namespace Telviro.Common.CommonControls.Config
{
    /// <summary>
    /// グループボックス用コントロール
    /// </summary>
    public class CControlCfg_GroupBox : CControlCfg_Labeled
    {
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
        public CControlCfg_GroupBox(string i_sName, bool i_bEnabled, bool i_bVisible,
                                    int i_nLocationX, int i_nLocationY, int i_nSizeW, int i_nSizeH,
                                    string i_sDescription, string i_sLabel)
            : base(i_sName, i_bEnabled, i_bVisible,
                   i_nLocationX, i_nLocationY, i_nSizeW, i_nSizeH,
                   i_sDescription, i_sLabel)
        {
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
        public CControlCfg_GroupBox(CXMLConfigEx i_oConfig, bool i_bEnabled, bool i_bVisible,
                                    int i_nLocationX, int i_nLocationY, int i_nSizeW, int i_nSizeH,
                                    string i_sDescription, string i_sLabel)
            : base(i_oConfig, i_bEnabled, i_bVisible,
                   i_nLocationX, i_nLocationY, i_nSizeW, i_nSizeH,
                   i_sDescription, i_sLabel)
        {
        }
    }
}
