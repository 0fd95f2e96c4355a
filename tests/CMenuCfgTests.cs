/*
 * Tests that CMenuCfg dumps each menu item with its visibility and lays configured visibility over
 * the coded one. They also test that CDynamicMenuConfigSource asks each registered source for its
 * root menu and merges the results in registration order. CItemParam and CSource stand in for
 * caller-supplied parameters and sources, and Ids flattens a collection to its item ids in
 * enumeration order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Xunit;

namespace Telviro.Common.CommonControls.Config.Tests
{
	/// <summary>
	///		Main menu visibility and the dynamic menu collection.
	/// </summary>
	public class CMenuCfgTests
	{
		#region Helper classes

		/// <summary>
		/// Menu item parameters as a caller hands them in.
		/// </summary>
		private class CItemParam : CDynamicMenuItemParamBase
		{
			public CItemParam(int i_nMenuItemId) : base(i_nMenuItemId) { }

			public override object GetMenuItemSubId() { return p_nMenuItemId; }
		}

		/// <summary>
		/// Source that gives its items and remembers the root menu it is asked for.
		/// </summary>
		private class CSource : IDynamicMenuConfigSource
		{
			private readonly int[] m_narrIds;
			public string m_sAskedRootMenu;

			public CSource(params int[] i_narrIds) { m_narrIds = i_narrIds; }

			public CMenuDynamicConfig GetDynamicMenuConfig(string i_sRootMenu)
			{
				// Remembering the root lets a test check that each source is asked with the name
				// it was registered under.
				m_sAskedRootMenu = i_sRootMenu;
				CMenuDynamicConfig oConfig = new CMenuDynamicConfig();
				foreach (int nId in m_narrIds)
				{
					// Each route is the root plus "Item" and the id, e.g. {"File", "Item2"}.
					oConfig.Add(new[] { i_sRootMenu, "Item" + nId }, new CItemParam(nId));
				}
				return oConfig;
			}
		}

		private static List<int> Ids(CMenuDynamicConfig i_oConfig)
		{
			List<int> oIds = new List<int>();
			foreach (CMenuDynamicConfig.CNode oNode in i_oConfig)
			{
				oIds.Add(oNode.p_oParams.p_nMenuItemId);
			}
			return oIds;
		}

		private static Hashtable Items()
		{
			Hashtable htItems = new Hashtable();
			htItems["File/Open"] = true;
			htItems["File/Exit"] = true;
			htItems["Edit/Copy"] = false;
			return htItems;
		}

		#endregion

		[Fact]
		public void MainMenu_DumpsItsItemsAndGivesTheConfiguredVisibility()
		{
			XmlDocument oDoc = new CMenuCfg(Items()).DumpConfigToXml();
			// The dumped root element carries def_sConfigName as its name attribute.
			Assert.Equal(CMenuCfg.def_sConfigName, CControlCfgTests.Value(oDoc, "control/@name"));
			Assert.Equal(3, oDoc.SelectNodes("control/item").Count);
			Assert.Equal("False", CControlCfgTests.Value(oDoc, "control/item[@path='Edit/Copy']/@visible"));

			// File/Exit 'no' hides an item coded true, Edit/Copy 'yes' shows one coded false, and
			// File/Open is absent so it keeps true. The count stays 3.
			CMenuCfg oMenu = new CMenuCfg(
				CControlCfgTests.Config("<mainmenu><item path='File/Exit' visible='no'/><item path='Edit/Copy' visible='yes'/></mainmenu>"),
				Items());
			Hashtable htVisibility = oMenu.GetVisibility();
			Assert.Equal(3, htVisibility.Count);
			Assert.Equal(true, htVisibility["File/Open"]);
			Assert.Equal(false, htVisibility["File/Exit"]);
			Assert.Equal(true, htVisibility["Edit/Copy"]);
		}

		[Fact]
		public void DynamicMenu_MergesTheSourcesInOrderAndDropsANullSource()
		{
			CSource oFile = new CSource(1, 2);
			CSource oHelp = new CSource(3);
			CDynamicMenuConfigSource oSources = new CDynamicMenuConfigSource();
			oSources.AddSource("File", oFile);
			// A null source is expected to contribute nothing and not to throw, so the ids run 1,
			// 2, 3 across File and Help.
			oSources.AddSource("Tools", null);
			oSources.AddSource("Help", oHelp);

			Assert.Equal(new List<int> { 1, 2, 3 }, Ids(oSources.GetDynamicMenuConfig()));
			Assert.Equal("File", oFile.m_sAskedRootMenu);
			Assert.Equal("Help", oHelp.m_sAskedRootMenu);
		}

		[Fact]
		public void DynamicMenu_AddAllOfNullAddsNothingAndANodeKeepsItsOwnRoute()
		{
			CMenuDynamicConfig oConfig = new CMenuDynamicConfig();
			// AddAll of null is expected to leave the collection empty.
			oConfig.AddAll(null);
			Assert.Empty(Ids(oConfig));

			string[] sarrRoute = { "File", "Recent" };
			oConfig.Add(sarrRoute, new CItemParam(7));
			// Changing the caller's array after Add must not change the node's route, so Add is
			// expected to keep its own copy.
			sarrRoute[1] = "Changed";
			Assert.Equal(new List<int> { 7 }, Ids(oConfig));
			foreach (CMenuDynamicConfig.CNode oNode in oConfig)
			{
				Assert.Equal(new[] { "File", "Recent" }, oNode.p_sarrMenuItemRout);
			}
		}
	}
}
