/*
 * Holds a flat table of animation IDs that play on a loop and answers whether a given ID is in it.
 */
using System;

namespace Game
{
    public  class AnimationLoopingInfo
    {
            /// <summary>
            /// Most entries are a base ID paired with the same ID plus 10000, and the last three
            /// stand alone. Order does not matter to the linear lookup.
            /// </summary>
            public static int[] animationIDs = new int[] {
                9, 10009,//跳舞
                10, 10010,//大笑

                11, 10011,

                66, 10066,
                67, 10067,
                68, 10068,
                69, 10069,
                80, 10080,//跪  腿着地

                81, 10081,//跪 腿直立

                87, 10087,
                88, 10088,
                89, 10089,
                90, 10090,
                91, 10091,
                92, 10092,//床上
                96, 10096,
                97, 10097,
                98, 10098,
                101, 10101,

                102, 10102,
                123, 10123,
                127, 10127,
                128, 10128,

                9000,//射门失败 --烟花  
                9001,//进球     --烟花
                9002,//点对点传球
            };

            public static bool IsLooping(int animationId)
            {     
                return System.Array.IndexOf(animationIDs, animationId) >= 0;
            }
    }
}
