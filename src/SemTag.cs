/*
 * Turns a text into tagged tokens. TextSegmenter splits the text into phrases, each phrase gets
 * its candidate nodes from PublicModel, and amend then settles which candidate each token keeps. A
 * candidate whose name spans several consecutive phrases is matched by joining those phrases, and
 * the covered tokens then share that token's node list. The cursor index drives both amend and
 * Next, and result holds the joined show output of every token.
 */
using System;
using System.Collections;
using System.IO;
using CYREZO.Utility;
using Connet;
namespace CYREZO.SemTag
{	
	public class TokenStream
	{
		private int _index;
		private Domain _domain=null;
		/// <summary>
		/// Filled in phrase order by tag; amend may later point several tokens at the same
		/// ArrayList object.
		/// </summary>
		public ArrayList tokens = new ArrayList();
		private string _result=null;

		public TokenStream(Domain dm,TextReader reader)
		{
			index = 0;
			_domain = dm;
			tag(dm ,reader);
		}

		public string result
		{
			get{return _result;}
		}
		public int index
		{
			get{return _index;}
			set{_index = value;}
		}
		
		private void tag(Domain dm,TextReader reader)
		{
			string _Content = reader.ReadToEnd();
			Token token;
			TextSegmenter _seg= new TextSegmenter(dm);
			_seg.Segment(_Content);
			for(int i=0;i<_seg.arr_string.Count;i++)
			{
				string con=_seg.arr_string[i].ToString();
				PublicModel info= new PublicModel();
				ArrayList node =info.FindKnowNodes(con);
				token=new Token(con,false,node);
				tokens.Add(token);
			}
			amend();
			index = 0;
			for(int i=0;i<tokens.Count;i++)
			{
				// Stays null when no phrase was found, because the loop then never appends.
				_result+=((Token)tokens[i]).show();
			}
		}

		private void amend()
		{
			// After Next, index points just past the current token, so temp_index below marks
			// where the following phrases start.
			while(index<tokens.Count)
			{
				Token token = Next();
				// A phrase with no candidate nodes is passed over.
				if (token.isempty()) continue;
				if (!token.ismore())
				{
					// A single candidate named exactly as the phrase resolves this token.
					if(token.samename()) continue;
					string LongestCon = token.Concept;
					string LongestName = token.getname(0);
					string tempCon =LongestCon;
					int temp_index =index;
					// Example: phrase "ab" with one candidate named "abcd", followed by phrases
					// "c" and "d", grows tempCon to "abc" and then to "abcd", stopping at length
					// 4.
					while((tempCon.Length < LongestName.Length)&&(index<tokens.Count))
					{
						tempCon +=Next().Concept;
					}
					if (LongestName.Equals(tempCon))
					{
						// The swap puts index at the first following phrase and temp_index past
						// the last joined one. The loop below then gives each joined token the
						// same list and leaves index there, so later passes skip those tokens.
						int i = temp_index;
						temp_index = index;
						index = i;
						ArrayList node = token.NodeSerial;
						for(int j= index;j<temp_index;j++)
						{
							Next().NodeSerial = node ;
						}
					}
					else
					{
						index = temp_index;
						// On a mismatch the lone candidate is dropped and index goes back to the
						// phrase after this one.
						token.NodeSerial.RemoveAt(0);
					}
				}
				else
				{
					// Longest names are tried first. On each mismatch index goes back and the
					// front candidate is dropped, so the list may end up empty.
					token.sort();
					string LongestCon = token.Concept;
					int temp_index =index;
					while(token.NodeSerial.Count != 0 )
					{
						string tempCon =LongestCon;
						string LongestName = token.getname(0);
						while((tempCon.Length < LongestName.Length)&&(index<tokens.Count))
						{
							tempCon +=Next().Concept;
						}
						if (LongestName.Equals(tempCon))
						{
							int i = temp_index;
							temp_index = index;
							index = i;
							// Keeps only the matched candidate, at position 0, before the list is
							// shared.
							for(int j=token.NodeSerial.Count-1;j>=1;j--)
							{
								token.NodeSerial.RemoveAt(j);
							}
							ArrayList node = token.NodeSerial;
							for(int j= index;j<temp_index;j++)
							{
								Next().NodeSerial = node ;
							}
							break;
						}
						else
						{
							index = temp_index;
							token.NodeSerial.RemoveAt(0);
						}
					}
								
				}
			}
		}

		/// <summary>
		/// Returns null once index reaches the end; amend checks index first, so it never receives
		/// null.
		/// </summary>
		public Token Next()
		{
			if (index<tokens.Count)
			{
				return ((Token)tokens[index++]);
			}
			return null;
		}
	}

	public abstract class Analyzer
	{
		public abstract TokenStream TokenStream(Domain dm,TextReader reader);
	}
}
