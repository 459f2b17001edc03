using System.Globalization;

namespace wr_Lib1.Numeric
{
	/// <summary>
	/// Val : the number that a string holds, 0 when it holds none
	/// </summary>
	class Val
	{
		private string cVal;

		public Val(string cVal)
		{
			this.cVal = cVal;
		}
		public double getDouble()
		{
			double nR;
			// Invariant culture, so "1.5" reads alike everywhere; null or unparsable text gives 0.
			if(!double.TryParse(cVal, NumberStyles.Float, CultureInfo.InvariantCulture, out nR))
			{
				nR = 0;
			}
			return nR;
		}
	}
}
