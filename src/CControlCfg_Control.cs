using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using System.Xml;

namespace Telviro.Common.CommonControls.Config
{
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
	public class CControlCfg_Control : CControlCfg_Common
	{
		#region Member variables

        /// <summary>
        /// X-position of the control.
        /// </summary> 
		protected int m_nLocationX;

        /// <summary>
        /// Y-position of the control.
        /// </summary> 
        protected int m_nLocationY;

        /// <summary>
        /// Width of the control.
        /// </summary> 
        protected int m_nSizeW;

        /// <summary>
        /// Height of the control.
        /// </summary> 
        protected int m_nSizeH;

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
		public CControlCfg_Control(string i_sName,
			bool i_bEnabled,
			bool i_bVisible,
            int i_nLocationX,
            int i_nLocationY,
            int i_nSizeW,
            int i_nSizeH,
			string i_sDescription) : base(i_sName, i_bEnabled, i_bVisible, i_sDescription)
		{
			m_nLocationX = i_nLocationX;
			m_nLocationY = i_nLocationY;
			m_nSizeW = i_nSizeW;
			m_nSizeH = i_nSizeH;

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
        public CControlCfg_Control(
			CXMLConfigEx i_oConfig,
			bool i_bEnabled,
			bool i_bVisible,
            int i_nLocationX,
            int i_nLocationY,
            int i_nSizeW,
            int i_nSizeH,
            string i_sDescription) : base(i_oConfig, i_bEnabled, i_bVisible, i_sDescription)
		{
            m_nLocationX = i_nLocationX;
            m_nLocationY = i_nLocationY;
            m_nSizeW = i_nSizeW;
            m_nSizeH = i_nSizeH;
		}

		#endregion

		#region Property get/set

        /// <summary>
        /// X-Position of the control.
        /// </summary>
        public int p_nLocationX
        {
            get	
			{
				// Each property reads the configuration again on every access, and the coded value
				// is used only when the path is missing.
				return(m_oConfig.GetInt_Optional("location/@x", m_nLocationX ));
			}
        }

        /// <summary>
        /// Y-Position of the control.
        /// </summary>
        public int p_nLocationY
		{
			get	
			{
				return(m_oConfig.GetInt_Optional("location/@y", m_nLocationY));
			}
		}
        
		/// <summary>
        /// Width of the control.
		/// </summary>
        public int p_nSizeW
		{
			get	
			{
				// Width and height are attributes of a "size" child element, for example size
				// w="120" h="30".
				return(m_oConfig.GetInt_Optional("size/@w", m_nSizeW ));
			}
		}
		
		/// <summary>
        /// Height of the control.
		/// </summary>
        public int p_nSizeH
		{
			get	
			{
				return(m_oConfig.GetInt_Optional("size/@h", m_nSizeH));
			}
        }
		#endregion
		
		#region Public methods
		
		/// <summary>
		/// <see cref="CObjectXML.CreateXML()"/>
		/// </summary>
		protected override XmlDocument CreateXML()
		{
			// The base call must run first, since it creates the "control" root that GetRootNode
			// looks up here.
			XmlDocument  oDoc = base.CreateXML();
			XmlNode oRoot = GetRootNode(oDoc);
			CUfxAssert.IsNotNull(oRoot);
			XmlNode oLocation = AppendNode(oRoot, "location");
			AppendAttribute(oLocation, "x", m_nLocationX.ToString());
			AppendAttribute(oLocation, "y", m_nLocationY.ToString());
			XmlNode oSize = AppendNode(oRoot, "size");
			// h is written before w; readers go by attribute name, so the order has no effect on
			// lookup.
			AppendAttribute(oSize, "h", m_nSizeH.ToString());
			AppendAttribute(oSize, "w", m_nSizeW.ToString());
			
			return(oDoc);
		}
		#endregion
	}
}
