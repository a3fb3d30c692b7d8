using System;
using System.IO;
using Connet;
using CYREZO.SemTag;

/// <summary>
/// The caller's side of the library: tags standard input and writes the result.
/// </summary>
public class Program : Analyzer
{
	public override TokenStream TokenStream(Domain dm,TextReader reader)
	{
		return new TokenStream(dm,reader);
	}

	public static void Main()
	{
		Console.Write(new Program().TokenStream(new Domain(),Console.In).result);
	}
}
