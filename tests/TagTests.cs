/*
 * Exercises the tagger end to end. Tag runs a TokenStream with a new Domain over a string, and
 * Nodes flattens its tokens so whole runs can be compared as one string. The facts check the node
 * lookup, how concepts span the following phrases, shared node lists, iteration with Next,
 * segmentation and prefix lookup in PublicModel.
 */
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
		// A token with no nodes still gives "concept=;", so an unmatched phrase such as 是 appears
		// as "是=;" in the expected strings.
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
		// The expected text fixes the exact shape of result, with \r\n line ends and " ;" after
		// each node, so any change to that format breaks this test.
		Assert.Equal("{\r\n  Concept Name is:网络;\r\n  NodeSerial are:网络[network] ;  \r\n }\r\n"
			+ "{\r\n  Concept Name is:技术;\r\n  NodeSerial are:技术[technology] ;  \r\n }\r\n",ts.result);
	}

	[Theory]
	[InlineData("计算机 网络 是 信息 技术。","计算机=计算机网络[computer network];网络=计算机网络[computer network];是=;信息=信息技术[information technology];技术=信息技术[information technology];")]
	[InlineData("数据 库 是 网络。","数据=数据库[database];库=数据库[database];是=;网络=网络[network];")]
	[InlineData("计算机 是 信息。","计算机=计算机[computer];是=;信息=信息[information];")]
	[InlineData("数据 网络","数据=;网络=网络[network];")]
	[InlineData("网络 信息 技术","网络=网络[network];信息=信息技术[information technology];技术=信息技术[information technology];")]
	public void AmendResolvesConceptsSpanningTheFollowingPhrases(string text,string expected)
	{
		// In "数据 网络", 数据 gets no node because its concept 数据库 needs the phrase 库 to follow it.
		Assert.Equal(expected,Nodes(Tag(text)));
	}

	[Fact]
	public void FollowersShareTheNodeListAndNextWalksEveryToken()
	{
		TokenStream ts = Tag("计算机 网络 是 信息 技术。");
		Assert.Same(((Token)ts.tokens[0]).NodeSerial,((Token)ts.tokens[1]).NodeSerial);
		Assert.Same(((Token)ts.tokens[3]).NodeSerial,((Token)ts.tokens[4]).NodeSerial);
		TokenStream lone = Tag("数据 库 是 网络。");
		Assert.Same(((Token)lone.tokens[0]).NodeSerial,((Token)lone.tokens[1]).NodeSerial);
		// Each call to Next must return the same object as tokens at that index, and the call
		// after the last token must return null.
		for(int i=0;i<ts.tokens.Count;i++)
		{
			Assert.Same(ts.tokens[i],ts.Next());
		}
		Assert.Null(ts.Next());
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
		// Only the start of each name is compared, so 信息技术 matches 信息 too, and results keep file
		// order.
		Assert.Equal(new object[] {"信息[information]","信息技术[information technology]"},model.FindKnowNodes("信息").ToArray());
		Assert.Equal(new object[] {"网络[network]"},model.FindKnowNodes("网络").ToArray());
		Assert.Empty(model.FindKnowNodes("是"));
	}
}
