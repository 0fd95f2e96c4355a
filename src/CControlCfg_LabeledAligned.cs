using System.Drawing;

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
	public abstract class CControlCfg_LabeledAligned : CControlCfg_Labeled
	{
		#region Member variables	
		
		/// <summary>
		/// Alignment of label.
		/// </summary>
		private readonly ContentAlignment m_eLabelAlignment;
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
        /// <param name="i_eLabelAlignment">Label alignment on the control.</param>
        protected CControlCfg_LabeledAligned(string i_sName,
			bool i_bEnabled,
			bool i_bVisible,
			int i_nLocationX,
			int i_nLocationY,
			int i_nSizeW,
			int i_nSizeH,
			string i_sDescription,
			string i_sLabel,
            ContentAlignment i_eLabelAlignment) : base(i_sName,
								i_bEnabled,
								i_bVisible,
								i_nLocationX,
								i_nLocationY,
								i_nSizeW,
								i_nSizeH,
								i_sDescription,
                                i_sLabel)
		{
			m_eLabelAlignment = i_eLabelAlignment;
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
        /// <param name="i_eLabelAlignment">Label alignment on the control.</param>
		protected CControlCfg_LabeledAligned(
			CXMLConfigEx i_oConfig,
			bool i_bEnabled,
			bool i_bVisible,
            int i_nLocationX,
            int i_nLocationY,
            int i_nSizeW,
            int i_nSizeH,
            string i_sDescription,
            string i_sLabel,
            ContentAlignment i_eLabelAlignment) :
			base(i_oConfig, i_bEnabled, i_bVisible, 
				i_nLocationX, i_nLocationY, i_nSizeW, i_nSizeH,
				i_sDescription, i_sLabel)
		{
			m_eLabelAlignment = i_eLabelAlignment;
		}

		#endregion

		#region Property get/set

        /// <summary>
        /// Label alignment of the control.
        /// </summary>
		public ContentAlignment p_eLabelAlignment
		{
			get
			{
                // The configured text is matched against the enum names, so "MiddleCenter" is
                // accepted. The enum values are bit flags (TopLeft 1, TopCenter 2, TopRight 4), so
                // the position found is mapped to the value at that position; the coded alignment's
                // position is the fallback.
                System.Array aValues = System.Enum.GetValues(typeof (ContentAlignment));
                int i = m_oConfig.GetIndexFromList_Optional("label/@alignment", System.Enum.GetNames(typeof (ContentAlignment)), System.Array.IndexOf(aValues, m_eLabelAlignment));
                return (ContentAlignment) aValues.GetValue(i);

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
			// The path assumes the root element is named "control".
			XmlNode oLabel = oDoc.SelectSingleNode("control/label");
			
			// The label element is created by the labeled dump; this check only guards the case
			// where it is missing.
			if( oLabel != null )
			{
				AppendAttribute(oLabel, "alignment", m_eLabelAlignment.ToString());
			}

			return(oDoc);
		}
		#endregion
	}
}
