using System.Collections;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using System.Xml;

namespace Telviro.Common.CommonControls.Config
{
	/// <summary>
	///		Parameterization of GUI menu item visiblility.
	/// </summary>
	/// <remarks>
	///		Settings are available via configuration settings of BaSDK.
	///		However, the settings are not in the default configuration file;
	///		they will be read from the XML configuration file only.
	///		<br/>
	///		There are ne sanity checks available for this configuration!
	/// </remarks>
	public class CMenuCfg : CCoreCfg
	{
		/// <summary>
		/// XML configuration node for this configuration item.
		/// </summary>
		///	<remarks>
		///	To allow different configuration of different TOOLS (only one DynaSDK able to run per TOOL
		///	the TOOL-name may be used as configuration node on top of this node
		///	</remarks>
		public const string def_sConfigName = "mainmenu";
		
		/// <summary>
		///		Hash table containing all menu item texts and their default visibility.
		/// </summary>
		readonly private Hashtable m_htItems;
		
		/// <summary>
		///	Creates a default object with every item set to visible.
		/// </summary>
		/// <param name="i_htItems">Hash table containing menu item texts and their default visibility state.</param>
		public CMenuCfg(Hashtable i_htItems)
		{
			
			CUfxAssert.IsNotNull(i_htItems);
			
			m_htItems = i_htItems;
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="i_oConfig">XML configuration settings of BASDK.</param>
		/// <param name="i_oItems">Hash table containing menu item texts and their default visibility state.</param>
		public CMenuCfg(CXMLConfigEx i_oConfig, Hashtable i_oItems) : base(i_oConfig)
		{
			CUfxAssert.IsNotNull(i_oItems);
			m_htItems = i_oItems;
		}

		/// <summary>
		/// Returns hash tabel of all menu items with configured visibility states.
		/// </summary>
		public Hashtable GetVisibility()
		{
			// Keys are copied from m_htItems, so the result has the same items with their
			// configured visibility.
			Hashtable htVisibleItems = new Hashtable();
			
			foreach(DictionaryEntry oItem in m_htItems)
			{				
				string sMenuPath = (string)oItem.Key;
				// A path missing from the configuration keeps its default from m_htItems.
				bool bVisible = IsVisible(sMenuPath);
				
				htVisibleItems[sMenuPath] = bVisible;
			}
			
			return htVisibleItems;
		}
		
		/// <summary>
		/// <see cref="CObjectXML.CreateXML()"/>
		/// </summary>
		protected override XmlDocument CreateXML()
		{
			XmlDocument  oDoc = base.CreateXML();
			// The menu dump writes its own root element, so the CreateRootNode override is never
			// used here.
			XmlNode oRoot     = oDoc.AppendChild(oDoc.CreateElement("control"));			// root node
			oRoot.Attributes.Append(oDoc.CreateAttribute("name")).Value = def_sConfigName;
			GenerateItemNodes(oDoc);
			return(oDoc);
		}
		#region Helper methods
		/// <summary>
		/// <see cref="CCoreCfg.CreateRootNode"/>
		/// </summary>
		protected override XmlNode CreateRootNode(XmlDocument i_oDocument)
		{
			return(null);
		}
		
		/// <summary>
		/// Add available menu items to a given XmlDocument.
		/// </summary>
		/// <param name="io_oDocument">Document to add elements to.</param>
		private void GenerateItemNodes(XmlDocument io_oDocument)
		{		
			CUfxAssert.IsNotNull(io_oDocument);
			// The item elements go under the document element; the document itself is used only if
			// no root exists.
			XmlNode oParent = (XmlNode)io_oDocument.DocumentElement ?? io_oDocument;
			foreach(DictionaryEntry oItem in m_htItems)
			{
				//there is no control cfg item for menus > create it here
				XmlNode oRoot = oParent.AppendChild(io_oDocument.CreateElement("item"));
				oRoot.Attributes.Append(io_oDocument.CreateAttribute("path"));
				oRoot.Attributes["path"].Value=(string)oItem.Key;
				oRoot.Attributes.Append(io_oDocument.CreateAttribute("visible"));
				oRoot.Attributes["visible"].Value=((bool)oItem.Value).ToString();
			}
		}
		
		/// <summary>
		/// Returns visibility state for a menu item.
		/// </summary>
		/// <param name="i_sPath">String of valid path in hierarchy of menu items.</param>
		/// <returns><c>true</c> if item is visible, otherwise <c>false</c>.</returns>
		private bool IsVisible(string i_sPath)
		{
			CUfxAssert.StringNotEmpty(i_sPath);
			
			// The path is quoted with the quote it does not hold, so a path such as "Help/What's new"
			// gives item[@path="Help/What's new"]/@visible.
			char cQuote = i_sPath.IndexOf('\'') < 0 ? '\'' : '"';
			return (m_oConfig.GetYesNo_Optional(string.Format("item[@path={1}{0}{1}]/@visible", i_sPath, cQuote), (bool)m_htItems[i_sPath]));
		}
		#endregion
	}
}
