using System.Diagnostics;

using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using System.Xml;

namespace Telviro.Common.CommonControls.Config
{

	//*************************************************************************
	/// <summary>
	///		Base of 
	///		<seealso cref="CControlCfg_Common">control configurations.</seealso>
	/// <seealso cref="CMenuCfg">Menu visibility configuration.</seealso>
	/// <seealso cref="CXMLConfigEx">XML configuration file from BASDK.</seealso>
	/// </summary>
	public abstract class CCoreCfg
	{
		#region Member variables

		/// <summary>
		/// XML configuration file from BASDK.
		/// </summary>
		///	<remarks>
		///	No documentation or constistency checks are available because XML files
		///	are configured manually!!
		///	</remarks>
		protected CXMLConfigEx m_oConfig;

		#endregion

		/// <summary>
		/// Create a documents root node in the provided document.
		/// </summary>
		/// <param name="i_oDocument">Document to create a root node in.</param>
		/// <returns>Created root node of document.</returns>
		protected abstract XmlNode CreateRootNode(XmlDocument i_oDocument);
	
		#region Construction

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="i_oConfig">XML configuration file from BASDK.</param>
		protected CCoreCfg(CXMLConfigEx i_oConfig)
		{
			// The name-only constructor in CControlCfg_Common never calls this one, so m_oConfig
			// stays null there and every property that reads it depends on this assignment.
			CUfxAssert.IsNotNull(i_oConfig);
			m_oConfig = i_oConfig;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		protected CCoreCfg()
		{
		}
		#endregion

		/// <summary>
		/// <see cref="CObjectXML.DumpConfigToString()"/>
		/// </summary>
		public string DumpConfigToString()
		{
			// Each call builds a fresh document from the coded defaults, so nothing read from the
			// configuration file appears in the dump.
			return (CreateXML().OuterXml);
		}

		/// <summary>
		/// <see cref="CObjectXML.DumpConfigToXml()"/>
		/// </summary>
		public XmlDocument DumpConfigToXml( )
		{
			// The returned document is new on every call, so a caller may change it without
			// affecting later dumps.
			return(CreateXML());
		}

		/// <summary>
		/// <see cref="CObjectXML.CreateXML()"/>
		/// </summary>
		protected virtual XmlDocument CreateXML()
		{
			// The base dump is an empty document; derived classes either build on it or replace it
			// with their own.
			XmlDocument oDoc = new XmlDocument();

			return(oDoc);
		}

		/// <summary>
		///	Copys a whole XmlNode and all its attributes from one document to another.
		/// </summary>
		/// <param name="i_oSrcXmlDoc">Source document to copy from.</param>
		/// <param name="i_sSrcNode">Name of node to copy in source document.</param>
		/// <param name="i_oDstXmlDoc">Destioantion document to copy to.</param>
		/// <param name="i_sDstNode">Name of parent node in the destination document to copy the XmlNode to.</param>
		protected static void CopyXmlNode(
			XmlDocument i_oSrcXmlDoc,
			string i_sSrcNode,
			XmlDocument i_oDstXmlDoc,
			string i_sDstNode)
		{			
			Debug.Assert(i_oSrcXmlDoc != null);
			Debug.Assert(i_sSrcNode != null);
			Debug.Assert(i_oDstXmlDoc != null);
			Debug.Assert(i_sDstNode != null);
			
			// Get the source node.
			XmlNode oSrcNode = i_oSrcXmlDoc.SelectSingleNode(i_sSrcNode);
			
			// The copy is created in the destination document because a node from one XmlDocument
			// cannot be appended to another.
			XmlNode oDstNode = i_oDstXmlDoc.CreateNode(
				oSrcNode.NodeType,
				oSrcNode.Prefix,
				oSrcNode.Name,
				oSrcNode.NamespaceURI);
			// Children are carried over as serialized markup; attributes of the node itself are
			// not part of InnerXml and are copied below.
			oDstNode.InnerXml = oSrcNode.InnerXml;

			// Copy attributes.
			for (int i = 0 ; i < oSrcNode.Attributes.Count ; i++)
			{
				// Attributes are appended in source order, so index i of the new node matches
				// index i of the source when the value is set.
				oDstNode.Attributes.Append(oDstNode.OwnerDocument.CreateAttribute(
					oSrcNode.Attributes[i].Prefix,
					oSrcNode.Attributes[i].LocalName,
					oSrcNode.Attributes[i].NamespaceURI));
			
				oDstNode.Attributes[i].Value = oSrcNode.Attributes[i].Value;
			}
			
			// Copy the node to the destination.
			XmlNode oDest = i_oDstXmlDoc.SelectSingleNode(i_sDstNode);
			// The node is appended as the last child of the first match of i_sDstNode, so repeated
			// calls keep the order of the calls.
			oDest.AppendChild(oDstNode);		
		}

	}
}
