using System.Drawing;

using Telviro.Common.Base.BasicTypes;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using System.Xml;


namespace Telviro.Common.CommonControls.Config
{
    /// <summary>
    /// Configuration of a UFx Form / application GUI.
    /// </summary>
    public class CControlCfg_Form : CControlCfg_Labeled
    {
        #region Member variables

        /// <summary>
        /// Resizable panel of the form.
        /// </summary>
        private readonly string m_sResizablePanel;

        /// <summary>
        /// <see cref="p_bEnableAdvControlFocusMode"/> 
        /// </summary>
        private readonly bool m_bEnableAdvControlFocusMode;

        /// <summary>
        /// <see cref="p_oAdvControlFocusMode_ForeColor"/>
        /// </summary>
        private Color m_oAdvControlFocusMode_ForeColor;

        /// <summary>
        /// <see cref="p_oAdvControlFocusMode_BackColor"/>
        /// </summary>
        private Color m_oAdvControlFocusMode_BackColor;

        /// <summary>
        /// <see cref="p_oAdvControlFocusMode_SelectionColor"/>
        /// </summary>
        private Color m_oAdvControlFocusMode_SelectionColor;

        /// <summary>
        /// <see cref="p_bShowTabPageControl"/>
        /// </summary>
        private bool m_bShowTabPageControl;
        #endregion

        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="i_sName">Name of this control.</param>
        /// <param name="i_bEnabled">Enabled state of control.</param>
        /// <param name="i_nLocationX">X-position of control on display.</param>
        /// <param name="i_nLocationY">Y-position of control on display.</param>
        /// <param name="i_nSizeW">Width of control on display.</param>
        /// <param name="i_nSizeH">Height of control on display.</param>
        /// <param name="i_sDescription">Description that relating this control to point-of-sale processes.</param>
        /// <param name="i_bEnableAdvControlFocusMode">A advanced control focus mode time is started on expire a normal focus graphical event will on timeout reconfigured on specified focus graphical event.</param>
        /// <param name="i_oAdvControlFocusMode_ForeColor">Advanced focus mode graphical properties that are started always on expiration of normal ('short-time') focus graphical properties.</param>
        /// <param name="i_oAdvControlFocusMode_BackColor">Advanced focus mode graphical properties that are started always on expiration of normal ('short-time') focus graphical properties.</param>
        /// <param name="i_oAdvControlFocusMode_SelectionColor">Advanced focus mode graphical properties that are started always on expiration of normal ('short-time') focus graphical properties.</param>
        /// <param name="i_sLabel">Label of control.</param>
        /// <param name="i_sResizablePanel">Defines the name of the first level subordinated panel containig all child controls resizable by TOOL (mainly CCtrl_Main).</param>
        /// <param name="i_bShowTabPageControl">If set to <c>true</c> a page tab control is shown on top of each page/program.</param>
		public CControlCfg_Form(string i_sName,
							bool i_bEnabled,
							int i_nLocationX,
							int i_nLocationY,
							int i_nSizeW,
							int i_nSizeH,
							string i_sDescription,
							bool i_bEnableAdvControlFocusMode,
							Color i_oAdvControlFocusMode_ForeColor,
							Color i_oAdvControlFocusMode_BackColor,
							Color i_oAdvControlFocusMode_SelectionColor,
                            string i_sLabel,
							string i_sResizablePanel,
							bool i_bShowTabPageControl) : 
			base(
				i_sName,
				i_bEnabled,
				true,							// always visible !
				i_nLocationX,
				i_nLocationY,
				i_nSizeW,
				i_nSizeH,
				i_sDescription,
				i_sLabel)
		{
			// The form passes true for visible to the base class, so only the enabled state comes
			// from the caller.
			m_sResizablePanel = i_sResizablePanel;
			m_bEnableAdvControlFocusMode = 	i_bEnableAdvControlFocusMode;			
			m_oAdvControlFocusMode_ForeColor = 	i_oAdvControlFocusMode_ForeColor;			
			m_oAdvControlFocusMode_BackColor = 	i_oAdvControlFocusMode_BackColor;			
			m_oAdvControlFocusMode_SelectionColor = 	i_oAdvControlFocusMode_SelectionColor;
			m_bShowTabPageControl=i_bShowTabPageControl;
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="i_oConfig">XML configuration file from BASDK.</param>
        /// <param name="i_bEnabled">Enabled state of control.</param>
        /// <param name="i_nLocationX">X-position of control on display.</param>
        /// <param name="i_nLocationY">Y-position of control on display.</param>
        /// <param name="i_nSizeW">Width of control on display.</param>
        /// <param name="i_nSizeH">Height of control on display.</param>
        /// <param name="i_sDescription">Description that relating this control to point-of-sale processes.</param>
        /// <param name="i_bEnableAdvControlFocusMode">A advanced control focus mode time is started on expire a normal focus graphical event will on timeout reconfigured on specified focus graphical event.</param>
        /// <param name="i_oAdvControlFocusMode_ForeColor">Advanced focus mode graphical properties that are started always on expiration of normal ('short-time') focus graphical properties.</param>
        /// <param name="i_oAdvControlFocusMode_BackColor">Advanced focus mode graphical properties that are started always on expiration of normal ('short-time') focus graphical properties.</param>
        /// <param name="i_oAdvControlFocusMode_SelectionColor">Advanced focus mode graphical properties that are started always on expiration of normal ('short-time') focus graphical properties.</param>
        /// <param name="i_sLabel">Label of control.</param>
        /// <param name="i_sResizablePanel">Defines the name of the first level subordinated panel containig all child controls resizable by TOOL (mainly CCtrl_Main).</param>
        /// <param name="i_bShowTabPageControl">If set to <c>true</c> a page tab control is shown on top of each page/program.</param>
        public CControlCfg_Form(CXMLConfigEx i_oConfig,
							bool i_bEnabled,
							int i_nLocationX,
							int i_nLocationY,
							int i_nSizeW,
							int i_nSizeH,
							string i_sDescription,
							bool i_bEnableAdvControlFocusMode,
							Color i_oAdvControlFocusMode_ForeColor,
							Color i_oAdvControlFocusMode_BackColor,
							Color i_oAdvControlFocusMode_SelectionColor,
							string i_sLabel,
							string i_sResizablePanel,
							bool i_bShowTabPageControl) : base(i_oConfig,
																i_bEnabled,
																true,		// always visible !
																i_nLocationX,
																i_nLocationY,
																i_nSizeW,
																i_nSizeH,
																i_sDescription,
																i_sLabel)
		{
			m_sResizablePanel = i_sResizablePanel;
			m_bEnableAdvControlFocusMode = i_bEnableAdvControlFocusMode;			
			m_oAdvControlFocusMode_ForeColor = i_oAdvControlFocusMode_ForeColor;			
			m_oAdvControlFocusMode_BackColor = i_oAdvControlFocusMode_BackColor;			
			m_oAdvControlFocusMode_SelectionColor = i_oAdvControlFocusMode_SelectionColor;
			m_bShowTabPageControl=i_bShowTabPageControl;
		}

		#endregion

		#region Property get/set

		/// <summary>
		/// Defines the name of the first level subordinated panel containig
		/// all child controls resizable by TOOL (mainly CCtrl_Main)
		/// </summary>
		public string p_sResizablePanel
		{
			get
			{
				return(m_oConfig.GetString_Optional("resizablepanel", m_sResizablePanel)); 
			}
		}

		/// <summary>
		/// A advanced control focus mode time is started on expire a normal focus graphical
		/// event will on timeout reconfigured on specified
		/// focus graphical event.
		/// </summary>
		public bool p_bEnableAdvControlFocusMode
		{
			get
			{
				return(m_oConfig.GetYesNo_Optional("advcontrolfocusmode/@enable", m_bEnableAdvControlFocusMode));
			}
		}

		/// <summary>
		/// Advanced focus mode graphical properties that are started always
		/// on expiration of normal ('short-time') focus graphical properties.
		/// </summary>
		public Color p_oAdvControlFocusMode_ForeColor 
		{
			get
			{
				// The field is overwritten when the configuration holds a known colour name, so
				// the value read there sticks for later calls as well.
				ConfigureColor( "advcontrolfocusmode/@fore", ref m_oAdvControlFocusMode_ForeColor);
				return(m_oAdvControlFocusMode_ForeColor);
			}
		}

		/// <summary>
		/// Advanced focus mode graphical properties that are started always
		/// on expiration of normal ('short-time') focus graphical properties.
		/// </summary>
		public Color p_oAdvControlFocusMode_BackColor
		{
			get	
			{
				ConfigureColor( "advcontrolfocusmode/@back", ref m_oAdvControlFocusMode_BackColor);
				return(m_oAdvControlFocusMode_BackColor);
			}
		}

		/// <summary>
		/// Advanced focus mode graphical properties that are started always
		/// on expiration of normal ('short-time') focus graphical properties.
		/// </summary>
		public Color p_oAdvControlFocusMode_SelectionColor
		{
			get
			{
				ConfigureColor( "advcontrolfocusmode/@select", ref m_oAdvControlFocusMode_SelectionColor);
				return(m_oAdvControlFocusMode_SelectionColor);
			}
		}

		/// <summary>
		/// If set to <c>true</c> a page tab control is shown on top of each page/program.
		/// </summary>
		public bool p_bShowTabPageControl
		{
			get
			{
				// This overload writes through an out parameter, replacing the stored default on
				// each read; the coded value is passed as the fallback value.
				m_oConfig.GetYesNo_Optional("showtabpagecontrol", out m_bShowTabPageControl, m_bShowTabPageControl);  
			    return(m_bShowTabPageControl);
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// <see cref="CObjectXML.CreateXML()"/>
		/// </summary>
		protected override XmlDocument CreateXML()
		{
		    // The form builds its own document instead of using the base dump, because its layout
		    // nests everything under a "configuration" element.
		    XmlDocument oDoc = new XmlDocument();
		    
            SetNodeName("form");
            XmlNode oRoot = CreateRootNode(oDoc);
			
            AppendAttribute(oRoot, "id", m_sName);
			// The attribute is created with a null value.
			AppendAttribute(oRoot, "param", null);		    
		    
			XmlNode oConfiguration = AppendNode(oRoot, "configuration");
			AppendAttribute(oConfiguration, "enabled", m_bEnabled.ToString());
			// Visible is written as "True" because the form constructors always pass true.
			AppendAttribute(oConfiguration, "visible", bool.TrueString);
			
		    XmlNode oLocation = AppendNode(oConfiguration, "location");		
		    AppendAttribute(oLocation, "x", m_nLocationX.ToString());
		    AppendAttribute(oLocation, "y", m_nLocationY.ToString());

			XmlNode oSize = AppendNode(oConfiguration, "size");
		    AppendAttribute(oSize, "h", m_nSizeH.ToString());
		    AppendAttribute(oSize, "w", m_nSizeW.ToString());
			
		    AppendNode(oConfiguration, "label", m_sLabel);
			AppendNode(oConfiguration, "desc", m_sDescription);		

		    AppendNode(oConfiguration, "resizablepanel", m_sResizablePanel);		
		    AppendNode(oConfiguration, "showtabpagecontrol", m_bShowTabPageControl.ToString());

            XmlNode oAdvControlFocusMode = AppendNode(oConfiguration, "advcontrolfocusmode");
            AppendAttribute(oAdvControlFocusMode, "enable", m_bEnableAdvControlFocusMode.ToString());
            // Color.Name gives a known name such as "Red", or a hex ARGB string for colours that
            // are not named.
            AppendAttribute(oAdvControlFocusMode, "fore", m_oAdvControlFocusMode_ForeColor.Name);
            AppendAttribute(oAdvControlFocusMode, "back", m_oAdvControlFocusMode_BackColor.Name);
            AppendAttribute(oAdvControlFocusMode, "select", m_oAdvControlFocusMode_SelectionColor.Name);
		
			return(oDoc);
		}
		#endregion
		
		#region Helper methods
		
		/// <summary>
		/// Parse a <see cref="Color"/> value from a given string value.
		/// </summary>
		/// <param name="i_sValue">Value in string format.</param>
		/// <param name="io_oColor">Value in <see cref="Color"/> format if this methood returns <c>true</c>.</param>
		/// <returns>Returns <c>true</c> if the colors named string has been converted successfully an
		/// <c>false</c> if the given value was <see cref="CStringExt.IsNullOrEmpty"/> or
		/// an <see cref="System.Exception"/> occured.</returns>
		private static bool ParseColor(string i_sValue, ref Color io_oColor)
		{
			if(CStringExt.IsNullOrEmpty(i_sValue))
			{
				return false;	
			}
			else
			{
				try
				{
					// Color.FromName returns a colour for any string, so IsKnownColor is what
					// separates a real name from an unknown one.
					io_oColor = Color.FromName(i_sValue); 
					return (io_oColor.IsKnownColor);
				}
					// Do not change the logged exception type because this method should be tryed and error should be ignored!
				catch(System.Exception x)
				{
					// Any failure is logged and treated as unparsed, so the caller keeps its
					// default colour.
					CExceptionSink.LogException(x);
					return false;	
				}
			}
		}

		/// <summary>
		/// Configure a colors value for the configuration.
		/// </summary>
		/// <param name="i_sConfigNode">Name of the configuration node to check for a colors string value.</param>
		/// <param name="io_oColor">Colors value that should be changed to configured value if
		/// the given configuration node is defined. Otherwise the given default value 'io_oColor'
		/// will be returned unchanged.</param>
		private void ConfigureColor(string i_sConfigNode, ref Color io_oColor)
		{
			// White is only a placeholder here; it is copied out only when parsing succeeds.
			Color oConfigColor = Color.White;
			// Passing null as the fallback lets ParseColor treat a missing entry the same as an
			// empty one.
			string sConfigColor = m_oConfig.GetString_Optional(i_sConfigNode, null);
			bool bParsedColor = ParseColor(sConfigColor, ref oConfigColor);
			
			if(bParsedColor)
			{
				io_oColor = oConfigColor;	
			}
		}
		#endregion
	}
}
