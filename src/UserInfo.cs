/*
 * Holds a user's goal and energy counters, both zeroed on construction, plus a base info message.
 */
using message;

	public class UserInfo
	{
        public int Goals;
		public int Energy;
		
        public message.p_user_info baseinfo;

		public UserInfo(){
			Goals = Energy = 0;
		}
	}
