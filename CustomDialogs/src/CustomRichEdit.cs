using System;
using System.Windows.Forms;

namespace CustomDialogs
{
	/// <summary>
	/// Rich text box that About hands to callers for the info area text
	/// </summary>
	public class CustomRichEdit : RichTextBox
	{
	}
}
