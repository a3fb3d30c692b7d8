using System.IO;
using Connet;
using CYREZO.SemTag;
using CYREZO.Utility;
using Xunit;

public class TagTests
{
	static TokenStream Tag(string text)
	{
		return new TokenStream(new Domain(),new StringReader(text));
	}

	/// <summary>
	/// Each token in order as concept=node,node;
	/// </summary>
	static string Nodes(TokenStream ts)
	{
		string str = "";
		foreach(Token token in ts.tokens)
		{
			str += token.Concept + "=" + string.Join(",",token.NodeSerial.ToArray()) + ";";
		}
		return str;
	}

	[Fact]
	public void TagsEachPhraseWithItsNodesAndShowsThemInResult()
	{
		TokenStream ts = Tag("网络 技术。");
		Assert.Equal("网络=网络[network];技术=技术[technology];",Nodes(ts));
		Assert.Equal("{\r\n  Concept Name is:网络;\r\n  NodeSerial are:网络[network] ;  \r\n }\r\n"
			+ "{\r\n  Concept Name is:技术;\r\n  NodeSerial are:技术[technology] ;  \r\n }\r\n",ts.result);
	}

	[Fact]
	public void SegmentKeepsPhrasesNotPunctuationAndNeedsADomain()
	{
		TextSegmenter seg = new TextSegmenter(new Domain());
		Assert.Equal("段 ：\r\n句群：\r\n句子：   网络  技术  。",seg.Segment("网络 技术。"));
		Assert.Equal(new object[] {"网络","技术"},seg.arr_string.ToArray());
		TextSegmenter none = new TextSegmenter();
		Assert.Equal("",none.Segment("网络 技术。"));
		Assert.Empty(none.arr_string);
	}

	[Fact]
	public void FindKnowNodesMatchesNamesBeginningWithThePhrase()
	{
		PublicModel model = new PublicModel();
		Assert.Equal(new object[] {"信息[information]","信息技术[information technology]"},model.FindKnowNodes("信息").ToArray());
		Assert.Equal(new object[] {"网络[network]"},model.FindKnowNodes("网络").ToArray());
		Assert.Empty(model.FindKnowNodes("是"));
	}
}
