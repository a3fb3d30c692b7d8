' Stand-in for the Connet text parser, which cannot be had here. It holds only what CYREZO.SemTag
' calls, with a plain parsing of its own: a paragraph for each line that is not blank, one sentence
' group to a paragraph, a sentence ending after 。！？.!?, each run of letters and digits a Phrase,
' white space only a separator, and any other character a one-character string member.
Imports System.Collections

Namespace Connet
	Public Class Domain
	End Class

	Public Class SubjectCount
	End Class

	Public Class Phrase
		Public Phrase As String

		Public Sub New(ByVal text As String)
			Phrase = text
		End Sub
	End Class

	Public Class Sentence
		Public Member As New ArrayList()
	End Class

	Public Class SentGroup
		Public Member As New ArrayList()
	End Class

	Public Class Paragraph
		Public Member As New ArrayList()
	End Class

	Public Class Text
		Public Shared Domain As Domain
		Public Member As New ArrayList()

		Public Sub Parsing(ByVal str As String)
			For Each line As String In str.Split(ControlChars.Lf)
				If line.Trim().Length = 0 Then Continue For
				Dim group As New SentGroup()
				Dim snt As New Sentence()
				Dim word As String = ""
				For Each c As Char In line
					If Char.IsLetterOrDigit(c) Then
						word &= c
						Continue For
					End If
					If word.Length > 0 Then snt.Member.Add(New Phrase(word))
					word = ""
					If Char.IsWhiteSpace(c) Then Continue For
					snt.Member.Add(c.ToString())
					If "。！？.!?".IndexOf(c) >= 0 Then
						group.Member.Add(snt)
						snt = New Sentence()
					End If
				Next
				If word.Length > 0 Then snt.Member.Add(New Phrase(word))
				If snt.Member.Count > 0 Then group.Member.Add(snt)
				Dim para As New Paragraph()
				para.Member.Add(group)
				Member.Add(para)
			Next
		End Sub
	End Class
End Namespace
