// Stand-in for the maker's SDK (Telviro.Common.Base), which cannot be had here: only the members
// that the configuration library calls.
using System;
using System.Globalization;
using System.Xml;
using Telviro.Common.Base.CoreUtils;

namespace Telviro.Common.Base.Utils
{
	/// <summary>
	///		XML configuration of one item (a control, a form, the main menu): wraps the node that
	///		holds it. Every getter evaluates its path as XPath relative to that node, takes the
	///		value of the attribute or the text of the element found, and returns the given
	///		fallback when nothing matches.
	/// </summary>
	public class CXMLConfigEx
	{
		#region Member variables

		/// <summary>
		/// Node that holds the configuration.
		/// </summary>
		private readonly XmlNode m_oNode;

		#endregion

		#region Construction

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="i_oNode">Node that holds the configuration.</param>
		public CXMLConfigEx(XmlNode i_oNode)
		{
			CUfxAssert.IsNotNull(i_oNode);
			m_oNode = i_oNode;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Reads a string.
		/// </summary>
		/// <param name="i_sPath">XPath relative to the configuration node.</param>
		/// <param name="i_sDefault">Value returned when the path matches nothing.</param>
		public string GetString_Optional(string i_sPath, string i_sDefault)
		{
			XmlNode oFound = m_oNode.SelectSingleNode(i_sPath);

			return (oFound == null ? i_sDefault : oFound.InnerText);
		}

		/// <summary>
		/// Reads a yes/no value: <c>yes</c>, <c>no</c>, <c>true</c> or <c>false</c>, in any case.
		/// </summary>
		/// <param name="i_sPath">XPath relative to the configuration node.</param>
		/// <param name="i_bDefault">Value returned when the path matches nothing or holds another text.</param>
		public bool GetYesNo_Optional(string i_sPath, bool i_bDefault)
		{
			string sValue = GetString_Optional(i_sPath, "").Trim();

			if (sValue.Equals("yes", StringComparison.OrdinalIgnoreCase) || sValue.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
			if (sValue.Equals("no", StringComparison.OrdinalIgnoreCase) || sValue.Equals(bool.FalseString, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			return i_bDefault;
		}

		/// <summary>
		/// Reads a yes/no value into <paramref name="o_bValue"/>.
		/// </summary>
		/// <param name="i_sPath">XPath relative to the configuration node.</param>
		/// <param name="o_bValue">The value read, or the fallback.</param>
		/// <param name="i_bDefault">Value given when the path matches nothing or holds another text.</param>
		public void GetYesNo_Optional(string i_sPath, out bool o_bValue, bool i_bDefault)
		{
			o_bValue = GetYesNo_Optional(i_sPath, i_bDefault);
		}

		/// <summary>
		/// Reads a whole number.
		/// </summary>
		/// <param name="i_sPath">XPath relative to the configuration node.</param>
		/// <param name="i_nDefault">Value returned when the path matches nothing or holds no number.</param>
		public int GetInt_Optional(string i_sPath, int i_nDefault)
		{
			int nValue;

			return (int.TryParse(GetString_Optional(i_sPath, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue) ? nValue : i_nDefault);
		}

		/// <summary>
		/// Reads a text and gives its position in a list.
		/// </summary>
		/// <param name="i_sPath">XPath relative to the configuration node.</param>
		/// <param name="i_sarrList">Texts allowed.</param>
		/// <param name="i_nDefault">Value returned when the path matches nothing or a text not in the list.</param>
		public int GetIndexFromList_Optional(string i_sPath, string[] i_sarrList, int i_nDefault)
		{
			int nIndex = Array.IndexOf(i_sarrList, GetString_Optional(i_sPath, null));

			return (nIndex < 0 ? i_nDefault : nIndex);
		}

		/// <summary>
		/// Checks that the configuration node has the given name.
		/// </summary>
		/// <param name="i_sNodeName">Name that the node must have.</param>
		public void AssertNodeName(string i_sNodeName)
		{
			if (m_oNode.Name != i_sNodeName)
			{
				CUfxAssert.Fail(string.Format("configuration node '{0}' found where '{1}' is expected", m_oNode.Name, i_sNodeName));
			}
		}

		#endregion
	}
}
