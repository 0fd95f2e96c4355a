/*
 * Tests that control configuration classes dump their coded defaults as XML, and that, when built
 * from a CXMLConfigEx node, they take the configured values and fall back to the coded ones. Load,
 * Config and Value are shared helpers: they parse XML, wrap the root element the way a caller
 * does, and read single values back by XPath. CMenuCfgTests uses them as well.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Telviro.Common.Base.Utils;
using Xunit;

namespace Telviro.Common.CommonControls.Config.Tests
{
	/// <summary>
	///		Control configurations: the dump of the coded defaults and the settings read from a
	///		configuration node.
	/// </summary>
	public class CControlCfgTests
	{
		#region Helper methods

		/// <summary>
		/// Loads the given XML.
		/// </summary>
		internal static XmlDocument Load(string i_sXml)
		{
			XmlDocument oDoc = new XmlDocument();
			oDoc.LoadXml(i_sXml);
			return oDoc;
		}

		/// <summary>
		/// Wraps the root element of the given XML as a caller does.
		/// </summary>
		internal static CXMLConfigEx Config(string i_sXml)
		{
			// Wrapping DocumentElement makes every getter path relative to the root element, so a
			// configuration reads "location/@x" and not "control/location/@x".
			return new CXMLConfigEx(Load(i_sXml).DocumentElement);
		}

		/// <summary>
		/// Text of the node at the given path, or null.
		/// </summary>
		internal static string Value(XmlNode i_oNode, string i_sPath)
		{
			// Returning null rather than an empty string when nothing matches lets a test tell an
			// absent attribute from an empty one.
			XmlNode oFound = i_oNode.SelectSingleNode(i_sPath);
			return oFound == null ? null : oFound.InnerText;
		}

		#endregion

		[Fact]
		public void Dump_WritesTheCodedDefaults()
		{
			// The constructor that takes a name instead of a CXMLConfigEx holds only coded
			// defaults. The dump is expected to spell booleans as True and False, which
			// GetYesNo_Optional also accepts when the file is read back.
			XmlDocument oEdit = new CControlCfg_Edit("txtName", true, false, 10, 20, 200, 24, "Customer name", "Name", 80, true).DumpConfigToXml();
			Assert.Equal("control", oEdit.DocumentElement.Name);
			Assert.Equal("txtName", Value(oEdit, "control/@name"));
			Assert.Equal("True", Value(oEdit, "control/@enabled"));
			Assert.Equal("False", Value(oEdit, "control/@visible"));
			Assert.Equal("10", Value(oEdit, "control/location/@x"));
			Assert.Equal("20", Value(oEdit, "control/location/@y"));
			Assert.Equal("200", Value(oEdit, "control/size/@w"));
			Assert.Equal("24", Value(oEdit, "control/size/@h"));
			Assert.Equal("Name", Value(oEdit, "control/label"));
			Assert.Equal("80", Value(oEdit, "control/label/@width"));
			Assert.Equal("True", Value(oEdit, "control/disabledictionary"));

			// The string dump is parsed again by Load, so it must be well-formed XML with the same
			// shape as DumpConfigToXml.
			string sCheckBox = new CControlCfg_CheckBox("chkActive", true, true, 0, 0, 50, 20, "", "Active", ContentAlignment.MiddleRight).DumpConfigToString();
			Assert.Equal("MiddleRight", Value(Load(sCheckBox), "control/label/@alignment"));

			XmlDocument oTabPage = new CControlCfg_TabPage("tabAddress", true, true, 0, 0, 300, 200, "", "Address", 3).DumpConfigToXml();
			Assert.Equal("3", Value(oTabPage, "control/@index"));
		}

		[Fact]
		public void Read_ConfiguredValuesWinAndMissingOnesFallBackToTheCodedDefaults()
		{
			// The node sets only the name, enabled, location x, the label width and text, and
			// disabledictionary. enabled='no' reads as false under the yes/no rule. Visible, y,
			// size and description are absent, so the coded true, 20, 200 x 24 and "Coded
			// description" are expected.
			CXMLConfigEx oConfig = Config(
				"<control name='txtConfigured' enabled='no'><location x='5'/><label width='90'>Configured</label><disabledictionary>True</disabledictionary></control>");
			CControlCfg_Edit oEdit = new CControlCfg_Edit(oConfig, true, true, 10, 20, 200, 24, "Coded description", "Coded", 80, false);

			Assert.Equal("txtConfigured", oEdit.p_sName);
			Assert.False(oEdit.p_bEnabled);
			Assert.True(oEdit.p_bVisible);
			Assert.Equal(5, oEdit.p_nLocationX);
			Assert.Equal(20, oEdit.p_nLocationY);
			Assert.Equal(200, oEdit.p_nSizeW);
			Assert.Equal(24, oEdit.p_nSizeH);
			Assert.Equal("Configured", oEdit.p_sLabel);
			Assert.Equal(90, oEdit.p_nLabelWidth);
			Assert.Equal("Coded description", oEdit.p_sDescription);
			Assert.True(oEdit.p_bDisableDictionary);

			// The dump stays that of the coded defaults.
			Assert.Equal("80", Value(oEdit.DumpConfigToXml(), "control/label/@width"));
			// The name in the dump comes from the configuration node, while the label width is
			// still the coded 80.
			Assert.Equal("txtConfigured", Value(oEdit.DumpConfigToXml(), "control/@name"));
		}

		[Fact]
		public void LabelAlignment_IsReadByNameWithTheCodedAlignmentAsFallback()
		{
			// The alignment is read by its enum name. A missing attribute keeps the coded
			// BottomRight, and an unknown name such as 'Sideways' keeps the coded TopCenter.
			CControlCfg_CheckBox oCheckBox = new CControlCfg_CheckBox(Config("<control><label alignment='MiddleCenter'/></control>"),
				true, true, 0, 0, 50, 20, "", "Active", ContentAlignment.BottomRight);
			Assert.Equal(ContentAlignment.MiddleCenter, oCheckBox.p_eLabelAlignment);

			CControlCfg_RadioButton oMissing = new CControlCfg_RadioButton(Config("<control/>"),
				true, true, 0, 0, 50, 20, "", "Yes", ContentAlignment.BottomRight);
			Assert.Equal(ContentAlignment.BottomRight, oMissing.p_eLabelAlignment);

			CControlCfg_RadioButton oUnknown = new CControlCfg_RadioButton(Config("<control><label alignment='Sideways'/></control>"),
				true, true, 0, 0, 50, 20, "", "No", ContentAlignment.TopCenter);
			Assert.Equal(ContentAlignment.TopCenter, oUnknown.p_eLabelAlignment);
		}

		[Fact]
		public void DataGrid_DumpsItsColumnsInOrderAndAColumnReadsBackFromItsNode()
		{
			// Every column is given 0 as its coded index, yet the dump is expected to number them
			// 0, 1, 2 in the order AddColumn received them.
			CControlCfg_DataGrid oGrid = new CControlCfg_DataGrid("grdOrders", true, true, 0, 0, 400, 300, "", "Date DESC");
			oGrid.AddColumn(new CControlCfg_DataGridColumn("colDate", true, true, 80, "", "-", 0, HorizontalAlignment.Left, "Date", false));
			oGrid.AddColumn(new CControlCfg_DataGridColumn("colAmount", false, true, 70, "", "n/a", 0, HorizontalAlignment.Right, "Amount...", false));
			oGrid.AddColumn(new CControlCfg_DataGridColumn("colNote", true, false, 120, "", "", 0, HorizontalAlignment.Center, "Note", false));

			XmlDocument oDoc = oGrid.DumpConfigToXml();
			Assert.Equal("Date DESC", Value(oDoc, "control/@sortexpression"));
			XmlNodeList oColumns = oDoc.SelectNodes("control/column");
			Assert.Equal(3, oColumns.Count);
			string[] sarrNames = { "colDate", "colAmount", "colNote" };
			for (int i = 0; i < oColumns.Count; i++)
			{
				Assert.Equal(sarrNames[i], Value(oColumns[i], "@name"));
				Assert.Equal(i.ToString(), Value(oColumns[i], "@index"));
			}
			// The coded label "Amount..." is expected to appear in the dump as "Amount".
			Assert.Equal("Amount", Value(oColumns[1], "label"));
			Assert.Equal("False", Value(oColumns[1], "@enabled"));

			// Reading back from the second dumped column: the configured index 1, enabled False,
			// width 70, null text "n/a", label "Amount" and alignment Right win over the coded 9,
			// true, 10, "", "Coded" and Left. Visible comes out true even though false is coded.
			CControlCfg_DataGridColumn oColumn = new CControlCfg_DataGridColumn(
				new CXMLConfigEx(oColumns[1]), true, false, 10, "", "", 9, HorizontalAlignment.Left, "Coded", false);
			Assert.Equal(1, oColumn.p_nIndex);
			Assert.False(oColumn.p_bEnabled);
			Assert.True(oColumn.p_bVisible);
			Assert.Equal(70, oColumn.p_nSizeW);
			Assert.Equal("n/a", oColumn.p_sNullText);
			Assert.Equal("Amount", oColumn.p_sLabel);
			Assert.Equal(HorizontalAlignment.Right, oColumn.p_eColumnAlign);

			// An empty sort expression is expected to leave out the sortexpression attribute, so
			// Value returns null.
			XmlDocument oUnsorted = new CControlCfg_DataGrid("grdPlain", true, true, 0, 0, 1, 1, "", "").DumpConfigToXml();
			Assert.Null(Value(oUnsorted, "control/@sortexpression"));
		}

		[Fact]
		public void Form_DumpsUnderConfigurationAndReadsColoursByName()
		{
			// A form is expected to dump as a form element carrying an id attribute, with its
			// settings nested under a configuration child and colours written by name.
			XmlDocument oDoc = new CControlCfg_Form("frmMain", true, 0, 0, 800, 600, "", false,
				Color.Red, Color.Green, Color.Yellow, "Main", "pnlCoded", false).DumpConfigToXml();
			Assert.Equal("frmMain", Value(oDoc, "form/@id"));
			Assert.Equal("True", Value(oDoc, "form/configuration/@visible"));
			Assert.Equal("800", Value(oDoc, "form/configuration/size/@w"));
			Assert.Equal("pnlCoded", Value(oDoc, "form/configuration/resizablepanel"));
			Assert.Equal("Red", Value(oDoc, "form/configuration/advcontrolfocusmode/@fore"));

			// fore='Blue' is parsed by name. back='' and select='NoSuchColour' fall back to the
			// coded Green and Yellow, and enable='yes' reads as true.
			CXMLConfigEx oConfig = Config(
				"<configuration><resizablepanel>pnlMain</resizablepanel><advcontrolfocusmode enable='yes' fore='Blue' back='' select='NoSuchColour'/></configuration>");
			CControlCfg_Form oForm = new CControlCfg_Form(oConfig, true, 0, 0, 800, 600, "", false,
				Color.Red, Color.Green, Color.Yellow, "Main", "pnlCoded", false);
			Assert.Equal("pnlMain", oForm.p_sResizablePanel);
			Assert.True(oForm.p_bEnableAdvControlFocusMode);
			Assert.Equal(Color.Blue, oForm.p_oAdvControlFocusMode_ForeColor);
			Assert.Equal(Color.Green, oForm.p_oAdvControlFocusMode_BackColor);
			Assert.Equal(Color.Yellow, oForm.p_oAdvControlFocusMode_SelectionColor);
			// Nothing configures the tab page control, so the coded false is expected.
			Assert.False(oForm.p_bShowTabPageControl);
		}
	}
}
