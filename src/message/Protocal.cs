using UnityEngine;

namespace message
{
	public class Protocal
	{
		private const float F32TOINT_FACTOR = 100.0f;

		public Protocal()
		{

		}

		/// <summary>
		/// Int to float.
		/// </summary>
		/// <returns>The to float.</returns>
		/// <param name="v">V.</param>
		public static float Int2Float(int v)
		{
			// Fixed point with two decimals: 1234 becomes 12.34.
			return v / F32TOINT_FACTOR;
		}

		/// <summary>
		/// Int to position.
		/// </summary>
		/// <returns>The to position.</returns>
		/// <param name="v">V.</param>
		public static Vector3 Int2Position(int v)
		{
			// x comes from the digits above the last four and z from the last four, so 12345678
			// gives (12.34, 0, 56.78).
			return new Vector3(Int2Float((int)(v / 10000)), 0.0f, Int2Float(v % 10000) );
		}
	}
}
