/*
 * Holds one phrase with its list of candidate nodes. A candidate's name is its text before the
 * first '[', and the helpers test, rank and print candidates by that name.
 */
using System;
using System.Collections;
namespace CYREZO.SemTag
{
	public class Token
  {
    private string _Concept ;
    private bool _Ispunctuation;
	private ArrayList _NodeSerial=new ArrayList();        


		public Token()
		{
		}

	public string Concept
	{
		get{return _Concept;}
		set{_Concept = value;}
	}
			

	public bool Ispunctuation
	{
		get{return _Ispunctuation;}
		set{_Ispunctuation = value;}
	}
	public ArrayList NodeSerial
	{
		get{return _NodeSerial;}
		set{_NodeSerial = value;}
	}
	public Token(string  concept ,bool ispunctuation,ArrayList node)
	{
		Concept =concept;
		Ispunctuation = ispunctuation;
		NodeSerial = node ;
	}
	public bool samename()
	{
		if (Concept.Equals(getname(0))) return true;
		return false;
	}
	public bool isempty()
	{
		// A null list counts as neither empty nor as having several candidates.
		if(NodeSerial == null) return false ;
		if (NodeSerial.Count == 0 ) return true;
		return false;
	}
	public bool ismore()
	{
		if(NodeSerial == null) return false ;
		if (NodeSerial.Count > 1 ) return true;
		return false;
	}

	public string getname(int i)
	{
		// Expects the candidate text to contain '['; for example "ab[x]" gives "ab".
		string node = NodeSerial[i].ToString();
		int index = node.IndexOf('[');
		return node.Remove(index,node.Length-index);
	}

	public void sort()
	{
		// Orders candidates by name length, longest first: lengths 2,4,3 become 4,2,3 after i=0,
		// and then 4,3,2.
		for (int i= 0;i<NodeSerial.Count;i++)
		{
			for (int j = i ;j<NodeSerial.Count;j++)
			{
				if(getname(i).Length<getname(j).Length)
				{
					object temp = NodeSerial[i];
					NodeSerial[i]= NodeSerial[j];
					NodeSerial[j] =temp;
				}
			}
		}
	}


		public string show()
		{
			string str =null;
			// Punctuation tokens print nothing, which adds no text when TokenStream joins the
			// results.
			if (Ispunctuation) return str;
			str+="{\r\n  Concept Name is:";
			str+=Concept;
			str+=";\r\n  NodeSerial are:";
			for(int i =0;i<NodeSerial.Count;i++)
			{
				str+= NodeSerial[i].ToString();
				str +=" ;  ";
			}
			str+="\r\n }\r\n";
			return str;
		}
	}
}
