/*
 * Walks the parsed text from paragraph to sentence group to sentence. It builds an outline string
 * with a header for each level and collects the text of each Phrase, in order, into arr_string,
 * which TokenStream reads.
 */
using System.Collections;
using Connet;
namespace CYREZO.SemTag
{	
	public class TextSegmenter
	{
		private Domain _Domain=null;
		private Text _Text=null;
		private string strSeg="";
		/// <summary>
		/// Segment does not clear arr_string or num, so both keep growing across calls on one
		/// instance.
		/// </summary>
		public ArrayList arr_string = new ArrayList();
		public int num=0;
		public TextSegmenter()
		{
		}

		public TextSegmenter(Domain domain)
		{
			_Domain = domain;
			// Sets the domain on the Text type itself, before Segment creates any Text.
			Text.Domain = domain;
		}

		public string Segment(string str)
		{
			strSeg="";
			//如果Domain为空，则该类的所有操作都将没有效果
			if (_Domain == null)
				return strSeg;
			_Text = new Text();
			_Text.Parsing(str);        
			foreach(Paragraph para in _Text.Member)
			{
				SegmentParagraph(para);
			}
			
			return strSeg;
		}

		private void SegmentParagraph(Paragraph Para)
		{
			strSeg+="段 ：\r\n";
			foreach(SentGroup sg in Para.Member)
			{
				SegmentSentGroup(sg);
			}
		}
		private void SegmentSentGroup(SentGroup sg)
		{
			strSeg+="句群：\r\n";
			foreach(object sent in sg.Member)
			{
				if(sent is SentGroup)
				{
					// Nested groups are handled recursively and are followed by a blank line in
					// the outline.
					SegmentSentGroup((SentGroup)sent);
					strSeg +="\r\n";
				}
				else
				{
					SegmentSentence((Sentence)sent);
				}
			}
		}
		private void SegmentSentence(Sentence snt)
		{
			SubjectCount subjectCount = new SubjectCount();
			// The copy is consumed from the front, leaving the sentence's own list unchanged. Only
			// Phrase items reach arr_string; other items go only into the outline.
			ArrayList lstObject = (ArrayList)snt.Member.Clone();
			strSeg +="句子： ";
			while(lstObject.Count > 0)
			{
				if(lstObject[0] is Phrase)
				{
					Phrase ph =(Phrase)lstObject[0];
					lstObject.RemoveAt(0);
					strSeg=strSeg+"  " + ph.Phrase;
					arr_string.Add(ph.Phrase);
					num++;
				}
				else
				{
					strSeg=strSeg+"  " + lstObject[0].ToString();
					lstObject.RemoveAt(0);
				}
			}
		}
	}
}
