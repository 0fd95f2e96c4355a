using System;
using System.Collections;
using System.Xml;
using Telviro.Common.Base.Utils;
using Telviro.Common.CommonControls.Config;

namespace ControlConfigExample
{
	/// <summary>
	///		Example caller: reads the settings of an edit control and the main menu's visibility
	///		from an XML configuration file, as the controls of a GUI do.
	/// </summary>
	internal static class CProgram
	{
		/// <summary>
		/// Entry point.
		/// </summary>
		/// <param name="i_sarrArgs">Path of the XML configuration file.</param>
		private static int Main(string[] i_sarrArgs)
		{
			if (i_sarrArgs.Length != 1)
			{
				Console.Error.WriteLine("usage: mono ControlConfigExample.exe CONFIGURATION.xml");
				return 2;
			}
			XmlDocument oDoc = new XmlDocument();
			oDoc.Load(i_sarrArgs[0]);

			// The edit control passes its coded defaults; the configuration node overrides them.
			CXMLConfigEx oConfig = new CXMLConfigEx(oDoc.SelectSingleNode("configuration/control[@name='txtCustomer']"));
			CControlCfg_Edit oEdit = new CControlCfg_Edit(oConfig, true, true, 10, 10, 200, 24, "Name of the customer", "Customer", 80, false);

			Console.WriteLine("Settings of the control txtCustomer:");
			Console.WriteLine("  enabled:           {0}", oEdit.p_bEnabled);
			Console.WriteLine("  visible:           {0}", oEdit.p_bVisible);
			Console.WriteLine("  location:          {0}, {1}", oEdit.p_nLocationX, oEdit.p_nLocationY);
			Console.WriteLine("  size:              {0} x {1}", oEdit.p_nSizeW, oEdit.p_nSizeH);
			Console.WriteLine("  label:             {0} (width {1})", oEdit.p_sLabel, oEdit.p_nLabelWidth);
			Console.WriteLine("  description:       {0}", oEdit.p_sDescription);
			Console.WriteLine("  disabledictionary: {0}", oEdit.p_bDisableDictionary);

			Console.WriteLine();
			Console.WriteLine("Coded defaults of the control:");
			Console.WriteLine(oEdit.DumpConfigToString());

			// Every menu item is visible unless the configuration says otherwise.
			Hashtable htItems = new Hashtable();
			foreach (string sPath in new[] { "File/Open", "File/Exit", "Edit/Copy", "Help/About" })
			{
				htItems[sPath] = true;
			}
			CMenuCfg oMenu = new CMenuCfg(new CXMLConfigEx(oDoc.SelectSingleNode("configuration/" + CMenuCfg.def_sConfigName)), htItems);
			Hashtable htVisibility = oMenu.GetVisibility();
			ArrayList alPaths = new ArrayList(htVisibility.Keys);
			alPaths.Sort();

			Console.WriteLine();
			Console.WriteLine("Main menu visibility:");
			foreach (string sPath in alPaths)
			{
				Console.WriteLine("  {0,-12} {1}", sPath, htVisibility[sPath]);
			}
			return 0;
		}
	}
}
