using System;
using System.Collections;
using System.IO;
namespace CYREZO.Utility
{
	/// <summary>
	/// Looks up the known concept nodes, written name[gloss] one a line in KnowNodes.txt beside the
	/// assembly.
	/// </summary>
	public class PublicModel
	{
		private static string[] _nodes = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(PublicModel).Assembly.Location),"KnowNodes.txt"));

		public PublicModel()
		{
		}

		/// <summary>
		/// The nodes whose name, the text before '[', begins with con, in file order.
		/// </summary>
		public ArrayList FindKnowNodes(string con)
		{
			ArrayList nodes = new ArrayList();
			foreach(string node in _nodes)
			{
				string name = node.Remove(node.IndexOf('['));
				if (name.StartsWith(con,StringComparison.Ordinal)) nodes.Add(node);
			}
			return nodes;
		}
	}
}
