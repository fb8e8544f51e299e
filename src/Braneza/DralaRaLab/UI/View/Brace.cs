/*
 * Looks up matching brace codes in two tables, one for left braces and one for right, which
 * SetBraces supplies; until it is called, both tables are empty.
 */
using System.Collections.Generic;
namespace Braneza.DralaRaLab.UI.View
{
	public class Brace
	{
		private IDictionary<int, int> LeftBraces { get; set; }

		private IDictionary<int, int> RightBraces { get; set; }

		public Brace()
		{
			LeftBraces = new Dictionary<int, int>();
			RightBraces = new Dictionary<int, int>();
		}

		/// <summary>
		/// A null argument leaves that table as it was; any other dictionary is kept by reference,
		/// not copied.
		/// </summary>
		public void SetBraces(IDictionary<int, int> leftBraces, IDictionary<int, int> rightBraces)
		{
			if (leftBraces != null)
			{
				LeftBraces = leftBraces;
			}
			if (rightBraces != null)
			{
				RightBraces = rightBraces;
			}
		}

		public bool IsLeftBrace(int brace)
		{
			return LeftBraces.ContainsKey(brace);
		}

		public bool IsRightBrace(int brace)
		{
			return RightBraces.ContainsKey(brace);
		}

		public bool IsBrace(int brace)
		{
			if (!IsLeftBrace(brace))
			{
				return IsRightBrace(brace);
			}
			return true;
		}

		/// <summary>
		/// The left table is checked first, so it wins if a code is in both tables; an unknown code
		/// gives 0, the same as a stored match of 0.
		/// </summary>
		public int GetMatchBrace(int brace)
		{
			if (IsLeftBrace(brace))
			{
				return LeftBraces[brace];
			}
			if (IsRightBrace(brace))
			{
				return RightBraces[brace];
			}
			return 0;
		}
	}
}
