using System.Collections;
using Telviro.Common.Base.BasicTypes;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using System.Xml;

namespace Telviro.Common.CommonControls.Config
{
	/// <summary>
	///		Configuration of a UFx data grid control.
	/// </summary>
	/// <remarks>
	///		Calling base constructor means that all parameters that are given in this constructor 
	///		must be set to their default values only. Other wise this means that the users demand of 
	///		setting parameters <italic>directly</italic> by this constructor would be nothing else than 
	///		just a welcome-peal! I implement this constructor only to be able to dump all configuration 
	///		values easily via XML.
	///		</para>
	///		<para>
	///		All other custom constructors <underline>must call</underline> the default constructor
	///		to get all memeber variables initialized to their default values. And then, are allowed to 
	///		overwrite some fields of the parameterization that is interpreted by the <seealso cref="CXMLConfigEx">BaSDK-configuration</seealso>; but it is 
	///		quit inefficient!!
	///		</para>  
	/// </remarks>
	/// <seealso cref="CXMLConfigEx">XML configuration file from BASDK.</seealso>
	public class CControlCfg_DataGrid : CControlCfg_Control
	{
		#region Member variables	
        
        /// <summary>
        /// Default sort expression will effect initial sorting of data if defined.
        /// </summary>
        private readonly string m_sSortExpression;

		/// <summary>
		/// List containing all columns of the datagrids data source.
		/// </summary>
		private readonly ArrayList m_alColumnList = new ArrayList();
				#endregion

        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="i_sName">Name of this control.</param>
        /// <param name="i_bEnabled">Enabled state of control.</param>
        /// <param name="i_bVisible">Visible state of control.</param>
        /// <param name="i_nLocationX">X-position of control on display.</param>
        /// <param name="i_nLocationY">Y-position of control on display.</param>
        /// <param name="i_nSizeW">Width of control on display.</param>
        /// <param name="i_nSizeH">Height of control on display.</param>
        /// <param name="i_sDescription">Description that relating this control to point-of-sale processes.</param>
        /// <param name="i_sSortExpression">Default sort expression will effect initial sorting of data if defined.</param>
        public CControlCfg_DataGrid(
			string i_sName,
			bool i_bEnabled,
			bool i_bVisible,
            int i_nLocationX,
            int i_nLocationY,
            int i_nSizeW,
            int i_nSizeH,
			string i_sDescription,
            string i_sSortExpression) : base(i_sName,
									i_bEnabled,
									i_bVisible,
									i_nLocationX,
									i_nLocationY,
									i_nSizeW,
									i_nSizeH,
									i_sDescription)
		{
			m_sSortExpression = i_sSortExpression;
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="i_oConfig">XML configuration file from BASDK.</param>
        /// <param name="i_bEnabled">Enabled state of control.</param>
        /// <param name="i_bVisible">Visible state of control.</param>
        /// <param name="i_nLocationX">X-position of control on display.</param>
        /// <param name="i_nLocationY">Y-position of control on display.</param>
        /// <param name="i_nSizeW">Width of control on display.</param>
        /// <param name="i_nSizeH">Height of control on display.</param>
        /// <param name="i_sDescription">Description that relating this control to point-of-sale processes.</param>
        /// <param name="i_sSortExpression">Default sort expression will effect initial sorting of data if defined.</param>
        public CControlCfg_DataGrid(
			CXMLConfigEx i_oConfig,
			bool i_bEnabled,
			bool i_bVisible,
            int i_nLocationX,
            int i_nLocationY,
            int i_nSizeW,
            int i_nSizeH,
            string i_sDescription,
            string i_sSortExpression) :
            base(i_oConfig, i_bEnabled, i_bVisible, 
                 i_nLocationX, i_nLocationY, i_nSizeW, i_nSizeH,
                 i_sDescription)
		{
			m_sSortExpression = i_sSortExpression;
		}

		#endregion

		#region Public methods

		public void AddColumn(CControlCfg_DataGridColumn i_oColumn)
		{
			// Columns are dumped in the order they were added here, and that order sets their
			// index.
			m_alColumnList.Add(i_oColumn);
		}

		public CControlCfg_DataGridColumn[] GetColumns()
		{
			return((CControlCfg_DataGridColumn[])m_alColumnList.ToArray(typeof(CControlCfg_DataGridColumn)));
		}
		#endregion

		#region Property get/set

        /// <summary>
        /// Default sort expression of the control.
        /// </summary>
        public string p_sSortExpression
		{
			get	
			{
				// The sort expression is an attribute of the control element, not a child.
				return(m_oConfig.GetString_Optional("@sortexpression", m_sSortExpression)); 
			}
		}
		#endregion		
		
		#region Public methods
		
		/// <summary>
		/// <see cref="CObjectXML.CreateXML()"/>
		/// </summary>
		protected override XmlDocument CreateXML()
		{
			XmlDocument  oDoc = base.CreateXML();
			XmlNode oRoot = GetRootNode(oDoc);
			CUfxAssert.IsNotNull(oRoot);

			// An empty sort expression is left out of the dump.
			if ( !CStringExt.IsNullOrEmpty(m_sSortExpression) )
			{
				AppendAttribute(oRoot, "sortexpression", m_sSortExpression);
			}			
			
			int nIndex = 0;
			foreach (CControlCfg_DataGridColumn oColumn in m_alColumnList)
			{
				XmlDocument oSrcXmlDoc = oColumn.DumpConfigToXml();
				
				// The column's own dump must have a "column" root element, otherwise the index
				// attribute has nowhere to go.
				XmlNode oColumnNode =oSrcXmlDoc.SelectSingleNode("column");

				// Indices start at 0 and follow the insertion order; for three columns they are 0,
				// 1 and 2.
				AppendAttribute(oColumnNode, "index", nIndex.ToString());
				
				// Columns are appended under "control", the root created by the base dump.
				CopyXmlNode(oSrcXmlDoc, "column", oDoc, "control");
				
				++nIndex;
			}

			return(oDoc);
		}
		#endregion
	}
}
