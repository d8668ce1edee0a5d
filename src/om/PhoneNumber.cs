using System.Text.RegularExpressions;

namespace om
{
	/// <summary>
	/// A North American (NANP) phone number as typed: 10 digits, or 11 with a leading 1, where
	/// the area code and the exchange start with 2-9; separators are spaces, dots, dashes and
	/// brackets, and an extension may follow ("x 12" or "ext. 12").
	/// </summary>
	public class PhoneNumber
	{
		private static Regex rxNanp = new Regex(
			@"^(\+?1[\s.-]*)?\(?([2-9]\d\d)\)?[\s.-]*([2-9]\d\d)[\s.-]*(\d{4})\s*((x|ext\.?)\s*(\d+))?$",
			RegexOptions.IgnoreCase);

		private string strNumber;
		private bool bNanpValid;

		/// <summary>
		/// bKeepExtension keeps a typed extension in the formatted number.
		/// </summary>
		public PhoneNumber(string strText, bool bKeepExtension)
		{
			strNumber = strText;
			Match mNumber = rxNanp.Match(strText.Trim());
			bNanpValid = mNumber.Success;
			if (bNanpValid)
			{
				// For example "1-800.555 0199 ext 7" gives "(800) 555-0199 x7".
				strNumber = "(" + mNumber.Groups[2].Value + ") " + mNumber.Groups[3].Value + "-" +
					mNumber.Groups[4].Value;
				if (bKeepExtension && mNumber.Groups[7].Success)
					strNumber += " x" + mNumber.Groups[7].Value;
			}
		}

		public bool IsNanpValid
		{
			get { return bNanpValid; }
		}

		/// <summary>
		/// The formatted number, or the text as typed when it is not a valid number.
		/// </summary>
		public override string ToString()
		{
			return strNumber;
		}
	}
}
