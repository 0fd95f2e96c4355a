using System.Diagnostics;
using System.Drawing;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using System.Xml;

namespace Telviro.Common.CommonControls.Config
{

	//*************************************************************************
	/// <summary>
	///		Configuration of a UFx GUI control.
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
	public abstract class CControlCfg_Common : CCoreCfg
	{
		#region Constants

		//	Background colors for controls in color configuration forms used in both, this BaSDK and all TOOL.
		//
    	static public Color sm_colControlVisible	= Color.FromArgb( 0, 120,   0);
    	static public Color sm_colControlHidden		= Color.FromArgb( 190,  0,   0);
        static public Color sm_colControlEnabled	= Color.FromArgb( 0,  0,   0);           
    	static public Color sm_colControlDisabled	= Color.FromArgb( 254, 203, 1);

        //	Buttons in control display forms.
        static public int  sp_nButtonConfigWidth		= 9;
		static public int  sp_nButtonConfigHeight		= 9;
		#endregion

		/// <summary>
		/// XML root node name for singular control type.
		/// </summary>
		protected string m_sRootNodeName;

		#region Member variables

		/// <summary>
		/// Name of the control.
		/// </summary>
		///	<remarks>Should be initialized in derived controls constructors</remarks>
		protected string m_sName;

		/// <summary>
		/// Enabled state of the control.
		/// </summary>
		///	<remarks>Should be initialized in derived controls constructors</remarks>
		protected bool m_bEnabled;
		
		/// <summary>
		/// Visible state of the control.
		/// </summary>
		///	<remarks>Should be initialized in derived controls constructors</remarks>
		protected bool m_bVisible;

		/// <summary>
		/// Description of the control delivered by control.
		/// </summary>
		///	<remarks>Should be initialized in derived controls constructors</remarks>
		protected string m_sDescription;

				#endregion

		#region Property member variables

		// Global member variable
		static private bool sm_bFormConfigActive= false;

		#endregion

		#region Construction

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="i_sName">Name of this control.</param>
		/// <param name="i_bEnabled">Enabled state of control.</param>
		/// <param name="i_bVisible">Visible state of control.</param>
		/// <param name="i_sDescription">Description that relating this control to point-of-sale processes.</param>
		protected CControlCfg_Common(
			string i_sName,
			bool i_bEnabled,
			bool i_bVisible,
			string i_sDescription)
		{
			// The name becomes the root's "name" attribute in the dump, so an empty name is
			// rejected here.
			CUfxAssert.StringNotEmpty(i_sName);
			m_sName = i_sName;
			m_bEnabled = i_bEnabled;
			m_bVisible = i_bVisible;
			m_sDescription = i_sDescription;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="i_oConfig">XML configuration file from BASDK.</param>
		/// <param name="i_bEnabled">Enabled state of control.</param>
		/// <param name="i_bVisible">Visible state of control.</param>
		/// <param name="i_sDescription">Description that relating this control to point-of-sale processes.</param>
		protected CControlCfg_Common(
			CXMLConfigEx i_oConfig,
			bool i_bEnabled,
			bool i_bVisible,
			string i_sDescription) : base(i_oConfig)
		{
			// The name is the configuration node's "name" attribute, as the dump writes it.
			m_sName = i_oConfig.GetString_Optional("@name", null);
			m_bEnabled = i_bEnabled;
			m_bVisible = i_bVisible;
			m_sDescription = i_sDescription;
		}

		#endregion

		#region Property get/set

		/// <summary>
		/// Switch form 'configuration activity flag'.
		/// </summary>
		public static bool sp_bFormConfigActive
		{
			// The flag is static, so setting it affects every control configuration in the
			// process.
			set	{sm_bFormConfigActive = value;}
			get	{return(sm_bFormConfigActive);}
		}

		/// <summary>
		/// Enabled state of the control.
		/// </summary>
		public bool p_bEnabled
		{
			get	
			{
				CUfxAssert.IsNotNull(m_oConfig);
				// A missing "@enabled" attribute falls back to the coded default given at
				// construction.
				return(m_oConfig.GetYesNo_Optional("@enabled", m_bEnabled )); 
			}
		}
		
		/// <summary>
		/// Visible state of the control.
		/// </summary>
		public bool p_bVisible
		{
			get	
			{
				CUfxAssert.IsNotNull(m_oConfig);
				// A missing "@visible" attribute falls back to the coded default given at
				// construction.
				return(m_oConfig.GetYesNo_Optional("@visible", m_bVisible ));
			}
		}
		
		/// <summary>
		/// Description of the control.
		/// </summary>
		public string p_sDescription
		{
			get	
			{
				CUfxAssert.IsNotNull(m_oConfig);
				// Unlike enabled and visible, the description is read from a "desc" child element,
				// not an attribute.
				return(m_oConfig.GetString_Optional("desc", m_sDescription)); 
			}
		}

		/// <summary>
		/// Configured name.
		/// </summary>
		public string p_sName
		{
			get	
			{
				return( m_sName); 
			}
		}
		#endregion

		#region Public methods
		
		/// <summary>
		/// <see cref="CObjectXML.CreateXML()"/>
		/// </summary>
		protected override XmlDocument CreateXML()
		{
			XmlDocument  oDoc = new XmlDocument();
			
			// The root name must be set before CreateRootNode and GetRootNode run, because both
			// use m_sRootNodeName.
			SetNodeName("control");
			XmlNode oRoot = CreateRootNode(oDoc);
			
			AppendAttribute(oRoot, "name", m_sName);
			// bool.ToString writes "True" or "False"; the dump keeps that spelling.
			AppendAttribute(oRoot, "enabled", m_bEnabled.ToString());
			AppendAttribute(oRoot, "visible", m_bVisible.ToString());
			
			return(oDoc);
		}
		#endregion

		#region Helper methods
		/// <summary>
		/// <see cref="CCoreCfg.CreateRootNode"/>
		/// </summary>
		protected override XmlNode CreateRootNode(XmlDocument i_oDocument)
		{	
			CUfxAssert.IsNotNull(i_oDocument);

			// AppendChild returns the element just added, so this is the new root. A second root
			// on the same document would throw.
			XmlNode oRoot = i_oDocument.AppendChild(i_oDocument.CreateElement(m_sRootNodeName));

			return(oRoot);
		}

		/// <summary>
		/// Gets the root node.
		/// </summary>
		/// <param name="i_oDocument">Document to get the root node from.</param>
		protected XmlNode GetRootNode(XmlDocument i_oDocument)
		{
			CUfxAssert.IsNotNull(i_oDocument);

			// The lookup is relative to the document, so it finds only a top-level element with
			// the current root name, or null.
			XmlNode oRootElement = i_oDocument.SelectSingleNode(m_sRootNodeName);

			return oRootElement;
		}

		/// <summary>
		/// Sets the root node name. 
		/// </summary>
		/// <param name="i_sRootNodeName">String containing the node name.</param>
		protected void SetNodeName(string i_sRootNodeName)
		{
			CUfxAssert.StringNotEmpty(i_sRootNodeName);
			m_sRootNodeName = i_sRootNodeName;
		}

		/// <summary>
		/// Appends a XmlNode to the xml document of control.
		/// </summary>
		/// <returns>XmlNode</returns>
		///	<exception cref="CUfxAssert">Program-flow interruption if assertion fails.</exception>
		protected virtual XmlNode AppendNode(
			XmlNode i_oParentNode,				// parent node of new node
			string i_sName)						// new node node
		{
			CUfxAssert.IsNotNull(i_oParentNode);

			// The element is created through the owner document so it can be appended to that same
			// tree.
			XmlElement oNode = i_oParentNode.OwnerDocument.CreateElement(i_sName);
			i_oParentNode.AppendChild(oNode);

			return (oNode);
		}

		/// <summary>
		/// Appends a XmlNode with value to the xml document of control.
		/// </summary>
		/// <returns>XmlNode</returns>
		/// <exception cref="CUfxAssert">Program-flow interruption if assertion fails.</exception>
		protected virtual XmlNode AppendNode(
			XmlNode i_oParentNode,				// parent node of new node
			string i_sNode,						// new node node
			string i_sValue)					// value of new node
		{
			CUfxAssert.StringNotEmpty(i_sNode);
			CUfxAssert.IsNotNull(i_oParentNode);

			XmlElement oNode = i_oParentNode.OwnerDocument.CreateElement(i_sNode);
			oNode.InnerText = i_sValue;
			i_oParentNode.AppendChild(oNode);

			return (oNode);
		}

		/// <summary>
		/// Appends a XmlAttribute with value to given xml document node.
		/// </summary>
		/// <returns>XmlNode</returns>
		/// <exception cref="CUfxAssert">Program-flow interruption if assertion fails.</exception>
		protected virtual XmlNode AppendAttribute(
			XmlNode i_oNode,					// xml node thats attribute to modify
			string i_sAttribute,				// name of attribute
			string i_sValue)					// value for the attribute
		{
			CUfxAssert.IsNotNull(i_oNode);
			CUfxAssert.StringNotEmpty(i_sAttribute);

			// Append attribute
			i_oNode.Attributes.Append(
				i_oNode.OwnerDocument.CreateAttribute(i_sAttribute));

			// An existing attribute with the same name is replaced by Append, so the value always
			// lands on the single attribute of that name.
			i_oNode.Attributes[i_sAttribute].Value = i_sValue;

			return(i_oNode);
		}
		#endregion
	}
}
