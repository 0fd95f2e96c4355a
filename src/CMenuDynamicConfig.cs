/*
 * Holds an ordered list of dynamic menu entries, each one a menu path plus a parameter object, and
 * exposes the list through enumeration. Entries come in one at a time through Add, or in bulk
 * through AddAll, which copies the entries of another instance into this one.
 */
using System.Collections;
using Telviro.Common.Base.CoreUtils;

namespace Telviro.Common.CommonControls.Config
{
    /// <summary>
    /// メニュー動的描画クラス
    /// </summary>
    public class CMenuDynamicConfig : IEnumerable
    {
        #region メンバ変数

        /// <summary>動的メニュー</summary>
        private readonly ArrayList m_alDynamicItems = new ArrayList(5);

        #endregion

        /// <summary>
        /// 列挙子の取得
        /// </summary>
        public IEnumerator GetEnumerator() { return m_alDynamicItems.GetEnumerator(); }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CMenuDynamicConfig() { }

        /// <summary>
        /// 動的メニューの追加
        /// </summary>
        /// <param name="i_sarrMenuItemRout"></param>
        /// <param name="i_oParams"></param>
        public void Add(string[] i_sarrMenuItemRout, CDynamicMenuItemParamBase i_oParams)
        {
            // The node copies the path array, so changing the caller's array afterwards leaves
            // this entry unaffected.
            var oNode = new CNode(i_sarrMenuItemRout, i_oParams);
            m_alDynamicItems.Add(oNode);
        }

        /// <summary>
        /// 動的メニュー全体の追加
        /// </summary>
        /// <param name="i_oMenuConfig"></param>
        public void AddAll(CMenuDynamicConfig i_oMenuConfig)
        {
            if (i_oMenuConfig == null)
            {
                // The assertion is reached only for null input, and the method then returns with
                // nothing added.
                CUfxAssert.IsNotNull(i_oMenuConfig);
                return;
            }
            // Entries are shared, not copied, so both instances then hold the same CNode objects.
            // Passing this same instance makes the loop add to the list it is enumerating, which
            // ArrayList's enumerator rejects with InvalidOperationException.
            foreach (CNode oNode in i_oMenuConfig)
            {
                m_alDynamicItems.Add(oNode);
            }
        }

        /// <summary>
        /// コンフィグ一欄のクラス
        /// </summary>
        public class CNode
        {
            /// <summary>メニュールート</summary>
            private readonly string[] m_sarrMenuItemRout;

            /// <summary>パラメータ</summary>
            private readonly CDynamicMenuItemParamBase m_oParams;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CNode(string[] i_sarrMenuItemRout, CDynamicMenuItemParamBase i_oParams)
            {
                CUfxAssert.IsNotNull(i_sarrMenuItemRout);
                CUfxAssert.IsNotNull(i_oParams);
                // Clone copies the array but not the strings, which are immutable anyway, and the
                // parameter object is kept by reference.
                m_sarrMenuItemRout = (string[])i_sarrMenuItemRout.Clone();
                m_oParams = i_oParams;
            }

            /// <summary>パラメータ取得</summary>
            public CDynamicMenuItemParamBase p_oParams { get { return m_oParams; } }

            /// <summary>メニュールート</summary>
            public string[] p_sarrMenuItemRout { get { return m_sarrMenuItemRout; } }
        }
    }

    /// <summary>
    /// メニューの動的コンフィグデータインタフェース
    /// </summary>
    public interface IDynamicMenuConfigSource
    {
        /// <summary>
        /// コンフィグ一覧取得
        /// </summary>
        /// <param name = "i_sRootMenu">ルートメニュー</param>
        CMenuDynamicConfig GetDynamicMenuConfig(string i_sRootMenu);
    }
}
