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
	public abstract class CControlCfg_Labeled : CControlCfg_Control
	{

		#region Member variables

        /// <summary>
        /// Label of control.
        /// </summary>
        protected string m_sLabel;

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
        /// <param name="i_sLabel">Label of control.</param>
        protected CControlCfg_Labeled(string i_sName,
							bool i_bEnabled,
							bool i_bVisible,
							int i_nLocationX,
							int i_nLocationY,
							int i_nSizeW,
							int i_nSizeH,
							string i_sDescription,
                            string i_sLabel) : base(i_sName,
													i_bEnabled,
													i_bVisible,
													i_nLocationX,
													i_nLocationY,
													i_nSizeW,
													i_nSizeH,
													i_sDescription)
		{
			m_sLabel = i_sLabel;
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
        /// <param name="i_sLabel">Label of control.</param>
        protected CControlCfg_Labeled(
			CXMLConfigEx i_oConfig,
			bool i_bEnabled,
			bool i_bVisible,
            int i_nLocationX,
            int i_nLocationY,
            int i_nSizeW,
            int i_nSizeH,
			string i_sDescription,
            string i_sLabel) :
            base(i_oConfig, i_bEnabled, i_bVisible, 
                 i_nLocationX, i_nLocationY, i_nSizeW, i_nSizeH,
                 i_sDescription)
		{
			m_sLabel = i_sLabel;
		}

		#endregion

		#region Property get/set

        /// <summary>
        /// Label of the control.
        /// </summary>
        public string p_sLabel
		{
			get	
			{
				// The label is read from a "label" child element, and the coded label is used when
				// it is missing.
				return(m_oConfig.GetString_Optional("label", m_sLabel));
			}
		}
		#endregion
		
		#region Public methods
		
		/// <summary>
		/// <see cref="CObjectXML.CreateXML()"/>
		/// </summary>
		protected override XmlDocument CreateXML()
		{
			// The base dump already holds location and size, so the label is appended after them.
			XmlDocument  oDoc = base.CreateXML();
			XmlNode oRoot = GetRootNode(oDoc);
			CUfxAssert.IsNotNull(oRoot);
			// A null label gives an empty "label" element, which still lets derived dumps attach
			// alignment or width to it.
			AppendNode(oRoot, "label", m_sLabel);

			return(oDoc);
		}
		#endregion
	}
}
