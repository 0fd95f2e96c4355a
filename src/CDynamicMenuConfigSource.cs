/*
 * Keeps a list of menu sources, each paired with the root menu it serves, and merges what they
 * produce into one CMenuDynamicConfig on request. Nothing is fetched when a source is added, and
 * each GetDynamicMenuConfig call asks every source again.
 */
using System.Collections;
using Telviro.Common.Base.CoreUtils;

namespace Telviro.Common.CommonControls.Config
{
    /// <summary>
    /// メニュー動的描画クラス
    /// </summary>
    public class CDynamicMenuConfigSource
    {
        #region メンバ変数

        /// <summary>動的メニューの追加データ</summary>
        private readonly ArrayList m_alDynamicMenuConfigSources = new ArrayList(2);

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDynamicMenuConfigSource() { }


        /// <summary>
        /// 動的メニューの追加
        /// </summary>
        public void AddSource(string i_sRootMenu, IDynamicMenuConfigSource i_oSource)
        {
            CUfxAssert.IsNotNull(i_oSource);
            // If execution continues past the assertion, a null source is dropped rather than
            // stored.
            if (i_oSource == null) { return; }
            var oNewSource = new CElement(i_sRootMenu, i_oSource);
            // Duplicates are not checked, so the same source or root menu can be added more than
            // once and is then queried each time.
            m_alDynamicMenuConfigSources.Add(oNewSource);
        }

        /// <summary>
        /// 動的メニューの取得
        /// </summary>
        public CMenuDynamicConfig GetDynamicMenuConfig()
        {
            var oMenu = new CMenuDynamicConfig();
            foreach (CElement oElem in m_alDynamicMenuConfigSources)
            {
                // Results are appended in the order the sources were added, and AddAll asserts and
                // skips a null result.
                oMenu.AddAll(oElem.GetDynamicMenuConfig());
            }
            return oMenu;
        }

        /// <summary>
        /// コンフィグのクラス
        /// </summary>
        private class CElement
        {
            /// <summary>ルートメニュー</summary>
            private readonly string m_sRootMenu;

            /// <summary>ソース</summary>
            private readonly IDynamicMenuConfigSource m_oSource;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="i_sRootMenu">ルートメニュー</param>
            /// <param name="i_oSource">コンフィグソース</param>
            public CElement(string i_sRootMenu, IDynamicMenuConfigSource i_oSource)
            {
                CUfxAssert.IsNotNull(i_oSource);
                m_sRootMenu = i_sRootMenu;
                m_oSource = i_oSource;
            }

            /// <summary>コンフィグ取得</summary>
            public CMenuDynamicConfig GetDynamicMenuConfig()
            {
                // The root menu given at registration is passed through unchanged.
                return m_oSource.GetDynamicMenuConfig(m_sRootMenu);
            }
        }
    }
}
