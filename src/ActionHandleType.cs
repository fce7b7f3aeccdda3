/*
 * Maps each player action to an integer code, from None at 0 up to Dash at 10, held in public
 * static fields.
 */
using UnityEngine;

	public sealed class ActionHandleType
	{
		public static int None = 0;
		public static int Shoot = 1;
		public static int Pass = 2;
		public static int Catch = 3;
		public static int Dribble = 4;
		public static int Past = 5;
		public static int Steal = 6;
		public static int Save = 7;
		public static int Fall = 8;
		public static int Tackle = 9;
		public static int Dash = 10;
	}
